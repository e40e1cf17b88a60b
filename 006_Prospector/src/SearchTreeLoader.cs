/*
 * Loads search page definitions from an XML file and reconciles them with a SearchTreeView and its
 * BrowserTabControl. LoadTree optionally clears the tree and trailing tabs, then hands each page
 * element to the Parse methods, which build a fresh model of pages, groups and typed searches
 * using helpers that throw on missing or blank required elements. Each parsed page is matched by
 * name against the existing tree, and the Merge overloads add copies of new items or copy changed
 * values into the objects the tree already holds. LoadTree stores tv and tc in fields that the
 * Merge overloads use, so it must be the entry point. Parse errors are logged and rethrown.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using eBay.Service.Core.Soap;
using ZalvoTra;

partial class SearchTreeLoader : BaseHandler
{
    /// <summary>
    /// Set on each LoadTree call and used by the Merge overloads for node lookups, additions and
    /// image updates; it is null until LoadTree has run.
    /// </summary>
    SearchTreeView tv;
    /// <summary>
    /// Set by LoadTree; the page parsers add tabs to it and the bookmark Merge navigates tabs
    /// through it.
    /// </summary>
    BrowserTabControl tc;
    /// <summary>
    /// Checked before each child in the page and group merges; once true, the remaining children of
    /// that level are skipped.
    /// </summary>
    bool cancel_merge;

    public SearchTreeLoader()
    {
    }

    /// <summary>
    /// 指定ファイルから検索ページを読み込んで検索ページツリーを再構築する
    /// </summary>
    /// <param name="filepath">読み込むファイルのパス</param>
    /// <param name="tv">TreeView</param>
    /// <param name="tc">TabControl</param>
    /// <param name="merge">false:ツリーとタブをクリアしてから読み込む</param>
    /// <returns>ツリーに変更あり:true</returns>
    public bool LoadTree(string filepath, SearchTreeView tv, BrowserTabControl tc, EventHandler selectedIndexChanged, int save_tbc_selected, bool merge)
    {
        // Kept in fields because the Merge overloads reach the tree and tabs through tv and tc
        // rather than through parameters.
        this.tv = tv;
        this.tc = tc;
        bool treeview_changed = false;
        // Replace mode: clearing first means no parsed page finds an existing node, so every page
        // in the file is added fresh; the flag is set because the clearing alone already changed
        // the tree.
        if (!merge)
        {
            tv.Nodes.Clear();
            tc.SuspendLayout();
            // The caller's handler is detached and auto navigation switched off only while tabs
            // are removed, then both are restored in reverse order, so selection changes caused by
            // the removal do not reach the handler.
            tc.SelectedIndexChanged -= selectedIndexChanged;
            tc.SetAutoNavigate(false);
            // The range runs from save_tbc_selected up to the last index, Count - 1; with five
            // tabs and save_tbc_selected 2 the call receives 2 and 4, leaving tabs 0 and 1.
            tc.RemoveTabRange(save_tbc_selected, tc.TabPages.Count - 1);
            tc.SetAutoNavigate(true);
            tc.SelectedIndexChanged += selectedIndexChanged;
            tc.ResumeLayout();
            treeview_changed = true;
        }
        try
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources such as DTDs or entities are not fetched while
            // the file loads.
            doc.XmlResolver = null;
            doc.Load(filepath);
            XmlNodeList children = doc.ChildNodes;
            // Each top-level node must carry the expected root name; any other name throws, and
            // pages merged before that point stay in the tree.
            foreach (XmlNode child in children)
            {
                if (child.LocalName == StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒽᓛᓎᓎ"))
                {
                    // OR keeps the flag true once set, including when the clear step above already
                    // set it.
                    treeview_changed |= ParseSearchPages(child, tv,
                        tc);
                }
                else
                {
                    throw new Exception(StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗᒉᓎᓕᓎᓖᓎᓗᓝᒉ") + child.LocalName);
                }
            }
            // True when the tree was cleared or any page merge reported a change; false only for a
            // merge that found nothing to change.
            return treeview_changed;
        }
        catch (Exception ex)
        {
            // The message is logged and the same exception rethrown with its stack intact, so the
            // caller still sees the failure even though the tree may already be partly updated.
            Logger.LogError(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒽᓛᓎᓎᓁᓖᓕᒻᓎᓊᓍᓎᓛᒗ") + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Dispatches each child by local name to the search page or bookmark page parser; an
    /// unrecognized name throws, but pages parsed before it have already been merged.
    /// </summary>
    bool ParseSearchPages(XmlNode searchpages, SearchTreeView tv, BrowserTabControl tc)/*throw(Exception)*/
    {
        bool treeview_changed = false;
        foreach (XmlNode node in searchpages.ChildNodes)
        {
            if (node.LocalName == StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒹᓊᓐᓎ"))
            {
                treeview_changed |= ParseSearchPage(node, tv, tc);
            }
            else if (node.LocalName == StringDecoder.Decode("ᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎ"))
            {
                treeview_changed |= ParseBookmarkPage(node, tv, tc);
            }
            else
            {
                throw new Exception(StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗᒉᓎᓕᓎᓖᓎᓗᓝᒉ") + node.LocalName);
            }
        }
        return treeview_changed;
    }

    /// <summary>
    /// Builds a complete detached SearchPage from the element first and only then touches the tree,
    /// so a parse error in any child throws before this page is added or merged.
    /// </summary>
    bool ParseSearchPage(XmlNode searchgroup, SearchTreeView tv, BrowserTabControl tc)/*throw(Exception)*/
    {
        try
        {
            bool treeview_changed = false;
            // 子情報を完全に取得して新SearchPageを構築
            SearchPage root_sp_r = new SearchPage();
            {
                // The name is required and must be non-blank; it is also the key used to find the
                // existing root node below.
                root_sp_r.Name = XmlNodeValue(searchgroup, StringDecoder.Decode("ᓗᓊᓖᓎ"));
                // The enabled element is optional; when absent, the default returned is the same
                // value the next line compares against, so a missing element means enabled and any
                // other text means disabled.
                string enabled_str_r = XmlNode(searchgroup, StringDecoder.Decode("ᓎᓗᓊᓋᓕᓎᓍ"), StringDecoder.Decode("ᓢ"));
                root_sp_r.Enabled = string.Equals(enabled_str_r, StringDecoder.Decode("ᓢ"));
                // Price filter bounds, each optional with a default.
                ParseSB(searchgroup, root_sp_r);
                foreach (XmlNode node_r in searchgroup.ChildNodes)
                {
                    string local_name = node_r.LocalName;
                    // These four names are the page's own fields already read above, so they are
                    // skipped; every other child is treated as a group or a search.
                    if (local_name == StringDecoder.Decode("ᓗᓊᓖᓎ") ||
                        local_name == StringDecoder.Decode("ᓎᓗᓊᓋᓕᓎᓍ") ||
                        local_name == StringDecoder.Decode("ᓖᓒᓗᒹᓛᓒᓌᓎ") ||
                        local_name == StringDecoder.Decode("ᓖᓊᓡᒹᓛᓒᓌᓎ"))
                        continue;
                    if (local_name == StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙ"))
                    {
                        // A group element becomes a SearchGroup with its own searches; anything
                        // else must be one of the search types ParseSearch knows, or it throws.
                        SearchGroup sb_r = ParseSearchGroup(node_r);
                        root_sp_r.AddChild(sb_r);
                    }
                    else
                    {
                        Search s_r = ParseSearch(node_r);
                        root_sp_r.AddChild(s_r);
                    }
                }
            }
            // 旧SearchPageと比較して新規なら作成、そうでなければSearchGroup node以下の差違をマージ
            TreeNode searchpage_node = tv.FindRootNode(root_sp_r.Name);
            // Pages are matched by name only; when no root node has this name, a copy is added to
            // the tree and given its own tab.
            if (searchpage_node == null)
            {
                // The tree receives a copy while root_sp_r stays as the parsed reference for the
                // Merge below, which then adds any of its children not found under the new node.
                SearchPage articulated_sp_r = new SearchPage(root_sp_r); // 新規なので複製を作成
                searchpage_node = tv.AddPageNode(articulated_sp_r);
				TabPage tabpage = tc.AddTab(articulated_sp_r.Name, articulated_sp_r.StartPage);
				// Links the page to its tab; the bookmark Merge later reads this Tag back as a
				// TabPage to navigate it.
				articulated_sp_r.SetTag(tabpage);
                treeview_changed = true;
            }
            // The node's Tag holds the object the tree displays, either the copy just added or the
            // existing page, and it is the target the merge writes into.
            SearchPage ref_sp_r = (SearchPage)searchpage_node.Tag;
            treeview_changed |= Merge(searchpage_node, ref_sp_r, root_sp_r);
            return treeview_changed;
        }
        catch (Exception ex)
        {
            // Logged at this level too, so one failure can produce several log lines as it passes
            // up through the nested parsers.
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒼᓎᓊᓛᓌᓑᒹᓊᓐᓎᒣᒉ") + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Same add-or-merge flow as search pages, but a bookmark page has no children: only a required
    /// name and a required URL, both non-blank.
    /// </summary>
    bool ParseBookmarkPage(XmlNode bmpage, SearchTreeView tv, BrowserTabControl tc)/*throw(Exception)*/
    {
        try
        {
            bool treeview_changed = false;
            // 子情報を完全に取得して新BookmarkPageを構築
            string name_str = XmlNodeValue(bmpage, StringDecoder.Decode("ᓗᓊᓖᓎ"));
            string goto_url_str = XmlNodeValue(bmpage, StringDecoder.Decode("ᒾᒻᒵ"));
            BookmarkPage root_bp = new BookmarkPage(name_str, goto_url_str);
            // 旧BookmarkPageと比較して新規なら作成、そうでなければマージ
            TreeNode bookmarkpage_node = tv.FindRootNode((root_bp.Name));
            if (bookmarkpage_node == null)
            {
                BookmarkPage articulated_bp_r = new BookmarkPage(root_bp); // 新規なので複製を作成
                // The bookmark is added through the same page-node call as a search page, so the
                // tree handles both page kinds through one path.
                bookmarkpage_node = tv.AddPageNode(articulated_bp_r as SearchPage);
				TabPage tabpage = tc.AddTab(articulated_bp_r.Name, articulated_bp_r.StartPage);
				articulated_bp_r.SetTag(tabpage);
                treeview_changed = true;
            }
            // The Tag of a node found by name is cast to BookmarkPage, so a search page and a
            // bookmark page sharing a name would not be told apart by the lookup.
            BookmarkPage ref_bp = (BookmarkPage)bookmarkpage_node.Tag;
            treeview_changed |= Merge(bookmarkpage_node, ref_bp, root_bp);
            return treeview_changed;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎᒣᒉ") + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Unlike a page, a group holds only searches: every non-field child goes to ParseSearch, and a
    /// nested group element has no branch there, so it throws.
    /// </summary>
    SearchGroup ParseSearchGroup(XmlNode searchgroup)/*throw(Exception)*/
    {
        try
        {
            // Required and non-blank; the group is later matched by this name under its page node.
            string name_str = XmlNodeValue(searchgroup, StringDecoder.Decode("ᓗᓊᓖᓎ"));
            string enabled_str_r = XmlNode(searchgroup, StringDecoder.Decode("ᓎᓗᓊᓋᓕᓎᓍ"), StringDecoder.Decode("ᓢ"));
            bool enabled_r = string.Equals(enabled_str_r, StringDecoder.Decode("ᓢ"));
            SearchGroup search_group_r = new SearchGroup();
            search_group_r.Name = name_str;
            search_group_r.Enabled = enabled_r;
            ParseSB(searchgroup, search_group_r);
            foreach (XmlNode node_r in searchgroup.ChildNodes)
            {
                string local_name = node_r.LocalName;
                if (local_name == StringDecoder.Decode("ᓗᓊᓖᓎ") ||
                    local_name == StringDecoder.Decode("ᓎᓗᓊᓋᓕᓎᓍ") ||
                    local_name == StringDecoder.Decode("ᓖᓒᓗᒹᓛᓒᓌᓎ") ||
                    local_name == StringDecoder.Decode("ᓖᓊᓡᒹᓛᓒᓌᓎ"))
                    continue;
                Search s_r = ParseSearch(node_r);
                search_group_r.AddSearch(s_r);
            }
            return search_group_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙᒣᒉ") + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Picks one of ten typed parsers by the element's local name; an unrecognized name throws, so
    /// a returned value is never null.
    /// </summary>
    Search ParseSearch(XmlNode search)
    {
        Search s_r = null;
        try
        {
            string name_str = XmlNodeValue(search, StringDecoder.Decode("ᓗᓊᓖᓎ"));
            // Read before dispatch but applied after it, so every search type gets the enabled
            // flag set the same way on the object its parser returned.
            string enabled_str_r = XmlNode(search, StringDecoder.Decode("ᓎᓗᓊᓋᓕᓎᓍ"), StringDecoder.Decode("ᓢ"));
            string local_name = search.LocalName;
            if (local_name == StringDecoder.Decode("ᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseItemSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒼᓝᓘᓛᓎᓜᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseStoresSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒹᓛᓘᓍᓞᓌᓝᒲᓍᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseProductSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseSellerSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseBidderSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒬᓊᓙᓝᓞᓛᓎᓍᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseCapturedSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseCategorySearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseAmazonSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseHalfSearch(search, name_str);
            else if (local_name == StringDecoder.Decode("ᒻᓜᓜᒼᓎᓊᓛᓌᓑ"))
                s_r = ParseRssSearch(search, name_str);
            else
                throw new Exception(StringDecoder.Decode("ᒾᓗᓔᓗᓘᓠᓗᒉᓎᓕᓎᓖᓎᓗᓝᒉ") + search.LocalName);
            s_r.Enabled = string.Equals(enabled_str_r, StringDecoder.Decode("ᓢ"));
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
        return s_r;
    }

    /// <summary>
    /// Requires a non-blank query element; category and sort order are optional child elements.
    /// </summary>
    ItemSearch ParseItemSearch(XmlNode itemsearch, string name_str)
    {
        try
        {
            ItemSearch search_r = new ItemSearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            XmlNode sstr_node_r = XmlNode(itemsearch, StringDecoder.Decode("ᓚᓞᓎᓛᓢ"));
            // The query text is trimmed, so a query made only of whitespace counts as empty and
            // throws with the search name.
            string search_text_str = sstr_node_r.InnerText.Trim();
            if (search_text_str.Length == 0)
                throw new Exception(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉᓚᓞᓎᓛᓢᒉᓏᓘᓛᒉᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒉ") + name_str);
            search_r.SearchText = search_text_str;
            // The attribute is optional; its value, or the default when absent, turns on
            // title-and-description search only if it equals one of the two accepted values.
            string title_and_desc = XmlAttribute(sstr_node_r, StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒭᓎᓜᓌ"), StringDecoder.Decode("ᓗ"));
            search_r.SearchTitleAndDesc = string.Equals(title_and_desc, StringDecoder.Decode("ᓢ")) ||
                string.Equals(title_and_desc, StringDecoder.Decode("ᓢᓎᓜ"));
            // The indexer returns the first child element with this name, or null when there is
            // none, so a missing category leaves the property untouched.
            XmlNode category_node = itemsearch[StringDecoder.Decode("ᓌᓊᓝᓎᓐᓘᓛᓢ")];
            if (category_node != null)
            {
                string category_str_r = category_node.InnerText.Trim();
                search_r.Category = category_str_r;
            }
            // When the order element is present, text matching none of the three names falls back
            // to SortByEndDate; when it is absent, Order keeps whatever value ItemSearch starts
            // with.
            XmlNode order_node = itemsearch[StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒸᓛᓍᓎᓛ")];
            if (order_node != null)
            {
                string order_str_r = order_node.InnerText.Trim();
                if (order_str_r == StringDecoder.Decode("ᒼᓘᓛᓝᒫᓢᒵᓒᓜᓝᓒᓗᓐᒭᓊᓝᓎ"))
                    search_r.Order = SearchSortOrderCodeType.SortByListingDate;
                else if (order_str_r == StringDecoder.Decode("ᒼᓘᓛᓝᒫᓢᒬᓞᓛᓛᓎᓗᓝᒫᓒᓍᒪᓜᓌ"))
                    search_r.Order = SearchSortOrderCodeType.SortByCurrentBidAsc;
                else if (order_str_r == StringDecoder.Decode("ᒼᓘᓛᓝᒫᓢᒬᓞᓛᓛᓎᓗᓝᒫᓒᓍᒭᓎᓜᓌ"))
                    search_r.Order = SearchSortOrderCodeType.SortByCurrentBidDesc;
                else
                    search_r.Order = SearchSortOrderCodeType.SortByEndDate;
            }
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// The query, store name and store range elements are all required; the store name may be empty
    /// because it is read through XmlNode rather than XmlNodeValue.
    /// </summary>
    StoresSearch ParseStoresSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            StoresSearch stores_r = new StoresSearch();
            stores_r.Name = name_str;
            ParseSB(itemsearch, stores_r);
            XmlNode sstr_r = XmlNode(itemsearch, StringDecoder.Decode("ᓚᓞᓎᓛᓢ"));
            string search_text_str = sstr_r.InnerText.Trim();
            if (search_text_str.Length == 0)
                throw new Exception(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉᓚᓞᓎᓛᓢᒉᓏᓘᓛᒉᒼᓝᓘᓛᓎᓜᒼᓎᓊᓛᓌᓑᒉ") + name_str);
            stores_r.SearchText = search_text_str;
            XmlNode storename_r = XmlNode(itemsearch, StringDecoder.Decode("ᓜᓝᓘᓛᓎ"));
            stores_r.StoreName = storename_r.InnerText.Trim();
            XmlNode storerange_r = XmlNode(itemsearch, StringDecoder.Decode("ᓜᓝᓘᓛᓎᒻᓊᓗᓐᓎ"));
            string storerange_str_r = storerange_r.InnerText.Trim();
            // The range text must match one of four names exactly after trimming; unlike the item
            // sort order there is no fallback, and anything else throws.
            if (storerange_str_r == StringDecoder.Decode("ᒪᓕᓕᒲᓝᓎᓖᓜᒲᓗᒽᓑᓎᒼᓝᓘᓛᓎ"))
                stores_r.StoreRange = StoreSearchCodeType.AllItemsInTheStore;
            else if (storerange_str_r == StringDecoder.Decode("ᒪᓞᓌᓝᓒᓘᓗᒲᓝᓎᓖᓜᒲᓗᒽᓑᓎᒼᓝᓘᓛᓎ"))
                stores_r.StoreRange = StoreSearchCodeType.AuctionItemsInTheStore;
            else if (storerange_str_r == StringDecoder.Decode("ᒫᓞᓢᒲᓝᒷᓘᓠᒲᓝᓎᓖᓜᒲᓗᒪᓕᓕᒼᓝᓘᓛᓎᓜ"))
                stores_r.StoreRange = StoreSearchCodeType.BuyItNowItemsInAllStores;
            else if (storerange_str_r == StringDecoder.Decode("ᒫᓞᓢᒲᓝᒷᓘᓠᒲᓝᓎᓖᓜᒲᓗᒽᓑᓎᒼᓝᓘᓛᓎ"))
                stores_r.StoreRange = StoreSearchCodeType.BuyItNowItemsInTheStore;
            else
                throw new Exception(StringDecoder.Decode("ᒾᓗᓛᓎᓌᓘᓐᓗᓒᓣᓎᓍᒉᓜᓝᓘᓛᓎᒻᓊᓗᓐᓎᒉᓏᓘᓛᒉᒼᓝᓘᓛᓎᓜᒼᓎᓊᓛᓌᓑᒉ") + name_str);
            return stores_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒼᓝᓘᓛᓎᓜᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Requires a non-blank id and an id type naming one of three code types; any other type text
    /// throws rather than defaulting.
    /// </summary>
    ProductIdSearch ParseProductSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            ProductIdSearch product_r = new ProductIdSearch();
            product_r.Name = name_str;
            ParseSB(itemsearch, product_r);
            XmlNode search_text_r = XmlNode(itemsearch, StringDecoder.Decode("ᓒᓍ"));
            string search_text_str = search_text_r.InnerText.Trim();
            if (search_text_str.Length == 0)
                throw new Exception(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉᓒᓍᒉᓏᓘᓛᒉᒹᓛᓘᓍᓞᓌᓝᒲᓍᒼᓎᓊᓛᓌᓑᒉ") + name_str);
            product_r.ProductId = search_text_str;
            XmlNode product_type_r = XmlNode(itemsearch, StringDecoder.Decode("ᓒᓍᒽᓢᓙᓎ"));
            string product_type_str = product_type_r.InnerText.Trim();
            if (product_type_str == StringDecoder.Decode("ᒮᒪᒷ"))
                product_r.ProductIdType = ExternalProductCodeType.EAN;
            else if (product_type_str == StringDecoder.Decode("ᒲᒼᒫᒷ"))
                product_r.ProductIdType = ExternalProductCodeType.ISBN;
            else if (product_type_str == StringDecoder.Decode("ᒾᒹᒬ"))
                product_r.ProductIdType = ExternalProductCodeType.UPC;
            else
                throw new Exception(StringDecoder.Decode("ᒾᓗᓛᓎᓌᓘᓐᓗᓒᓣᓎᓍᒉᓒᓍᒽᓢᓙᓎᒉᓏᓘᓛᒉᒹᓛᓘᓍᓞᓌᓝᒲᓍᒼᓎᓊᓛᓌᓑᒉ") + name_str);
            return product_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒹᓛᓘᓍᓞᓌᓝᒲᓍᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// The bidder list text is stored as one trimmed string; a missing or blank element throws.
    /// </summary>
    BidderSearch ParseBidderSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            BidderSearch search_r = new BidderSearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            search_r.Bidders = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓋᓒᓍᓍᓎᓛᓜ"));
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒫᓒᓍᓍᓎᓛᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// Same shape as the bidder parser: the seller list is one required non-blank string.
    /// </summary>
    SellerSearch ParseSellerSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            SellerSearch search_r = new SellerSearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            search_r.Sellers = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓜᓎᓕᓕᓎᓛᓜ"));
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒼᓎᓕᓕᓎᓛᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// Stores the URL text as read; a missing or blank element throws.
    /// </summary>
    CapturedSearch ParseCapturedSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            CapturedSearch search_r = new CapturedSearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            search_r.Url = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓞᓛᓕ"));
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒬᓊᓙᓝᓞᓛᓎᓍᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// The category element is required here, unlike in the item search, and its text is stored
    /// unchanged apart from trimming.
    /// </summary>
    CategorySearch ParseCategorySearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            CategorySearch search_r = new CategorySearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            string category_ids = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓌᓊᓝᓎᓐᓘᓛᓢ"));
            search_r.Category = category_ids;
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒬᓊᓝᓎᓐᓘᓛᓢᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// Code type and site have fallbacks, ISBN and US, for unrecognized text; the product code and
    /// search index are required and must be non-blank.
    /// </summary>
    AmazonSearch ParseAmazonSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            AmazonSearch search_r = new AmazonSearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            string code_type = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓙᓛᓘᓍᓞᓌᓝᒬᓘᓍᓎᒽᓢᓙᓎ"));
            if (code_type == StringDecoder.Decode("ᒪᒼᒲᒷ"))
                search_r.ProductCodeType = AmazonSearch.eAmazonProductCodeType.ASIN;
            else if (code_type == StringDecoder.Decode("ᒮᒪᒷ"))
                search_r.ProductCodeType = AmazonSearch.eAmazonProductCodeType.EAN;
            else if (code_type == StringDecoder.Decode("ᒾᒹᒬ"))
                search_r.ProductCodeType = AmazonSearch.eAmazonProductCodeType.UPC;
            else
                search_r.ProductCodeType = AmazonSearch.eAmazonProductCodeType.ISBN;
            search_r.ProductCode = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓙᓛᓘᓍᓞᓌᓝᒬᓘᓍᓎ"));
            string as_site_r = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓜᓒᓝᓎ"));
            if (as_site_r == StringDecoder.Decode("ᒾᒼ"))
                search_r.Site = AmazonSearch.eAmazonSite.US;
            else if (as_site_r == StringDecoder.Decode("ᒬᒪ"))
                search_r.Site = AmazonSearch.eAmazonSite.CA;
            else if (as_site_r == StringDecoder.Decode("ᒯᒻ"))
                search_r.Site = AmazonSearch.eAmazonSite.FR;
            else if (as_site_r == StringDecoder.Decode("ᒭᒮ"))
                search_r.Site = AmazonSearch.eAmazonSite.DE;
            else if (as_site_r == StringDecoder.Decode("ᒳᒹ"))
                search_r.Site = AmazonSearch.eAmazonSite.JP;
            else if (as_site_r == StringDecoder.Decode("ᒾᒴ"))
                search_r.Site = AmazonSearch.eAmazonSite.UK;
            else
                search_r.Site = AmazonSearch.eAmazonSite.US;
            search_r.SearchIndex = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒲᓗᓍᓎᓡ"));
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// An unrecognized code type falls back to ISBN, matching the last branch; the code itself is
    /// required and non-blank.
    /// </summary>
    HalfSearch ParseHalfSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            HalfSearch search_r = new HalfSearch();
            search_r.Name = name_str;
            ParseSB(itemsearch, search_r);
            search_r.ProductCode = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓙᓛᓘᓍᓞᓌᓝᒬᓘᓍᓎ"));
            string code_type_str = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓙᓛᓘᓍᓞᓌᓝᒬᓘᓍᓎᒽᓢᓙᓎ"));
            if (code_type_str == StringDecoder.Decode("ᒮᒪᒷ"))
                search_r.ProductCodeType = HalfSearch.eProductCodeType.EAN;
            else if (code_type_str == StringDecoder.Decode("ᒾᒹᒬ"))
                search_r.ProductCodeType = HalfSearch.eProductCodeType.UPC;
            else
                search_r.ProductCodeType = HalfSearch.eProductCodeType.ISBN;
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }
    /// <summary>
    /// Reads only the required URL; unlike the other typed parsers it does not call ParseSB, so no
    /// price bounds are read for this type.
    /// </summary>
    RssSearch ParseRssSearch(XmlNode itemsearch, string name_str)/*throw(Exception)*/
    {
        try
        {
            RssSearch search_r = new RssSearch();
            search_r.Name = name_str;
            search_r.Url = XmlNodeValue(itemsearch, StringDecoder.Decode("ᓞᓛᓕ"));
            return search_r;
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᒻᓜᓜᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);
            throw;
        }
    }

    void ParseSB(XmlNode search, SearchFilter sb)/*throw(Exception)*/
    {
        string min_price_str = XmlNode(search, StringDecoder.Decode("ᓖᓒᓗᒹᓛᓒᓌᓎ"), StringDecoder.Decode("ᒙ"));
        // Parsing uses SiteContext's number format, so the decimal separator expected in the file
        // follows that format rather than the machine's culture.
        sb.MinPrice = Convert.ToDouble(min_price_str, SiteContext.NumberFormat());
        string max_price_str = XmlNode(search, StringDecoder.Decode("ᓖᓊᓡᒹᓛᓒᓌᓎ"), StringDecoder.Decode("ᒙ"));
        sb.MaxPrice = Convert.ToDouble(max_price_str, SiteContext.NumberFormat());
    }

    /// <summary>
    /// Two-argument form: the element is required, but its text may be empty; the indexer returns
    /// the first matching child element, and a miss throws naming both the element and its parent.
    /// </summary>
    XmlNode XmlNode(XmlNode node, string name)/*throw(Exception)*/
    {
        XmlNode node_cr = node[name];
        if (node_cr == null)
            throw new Exception(StringDecoder.Decode("ᒶᓒᓜᓜᓒᓗᓐᒉ") + name + StringDecoder.Decode("ᒉᓎᓕᓎᓖᓎᓗᓝᒉᓏᓘᓛᒉ") + node.LocalName);
        return node_cr;
    }
    /// <summary>
    /// Builds on the required lookup and also rejects text that is empty after trimming, so an
    /// element holding only whitespace throws.
    /// </summary>
    string XmlNodeValue(XmlNode node, string name)/*throw(Exception)*/
    {
        XmlNode node_cr = XmlNode(node, name);
        string value_str = node_cr.InnerText.Trim();
        if (value_str.Length == 0)
            throw new Exception(StringDecoder.Decode("ᒮᓖᓙᓝᓢᒉ") + name + StringDecoder.Decode("ᒉᓎᓕᓎᓖᓎᓗᓝᒉᓏᓘᓛᒉ") + node.LocalName);
        return value_str;
    }
    /// <summary>
    /// Three-argument form: never throws for a missing element; returns the trimmed text, or the
    /// given default unchanged when the element is absent.
    /// </summary>
    string XmlNode(XmlNode node, string name, string default_value_str)
    {
        XmlNode node_cr = node[name];
        if (node_cr != null)
            return node_cr.InnerText.Trim();
        else
            return default_value_str;
    }
    /// <summary>
    /// Returns the raw attribute value without trimming, or the default when the attribute is
    /// missing.
    /// </summary>
    string XmlAttribute(XmlNode node, string attribute_name, string default_value_str)
    {
        XmlAttributeCollection c = node.Attributes;
        XmlAttribute a = c[attribute_name];
        if (a != null)
            return a.Value;
        else
            return default_value_str;
    }

    // This Merge is specialized for searchpages.
    bool Merge(TreeNode pagenode, SearchPage ref_sp, SearchPage cur_sp)/*throw(Exception)*/
    {
        // Page values are copied into the tree's object only when ValueEquals reports a difference
        // and DispChanged also reports one; a difference DispChanged ignores leaves ref_sp
        // untouched.
        bool treeview_changed = false;
        if (!ref_sp.ValueEquals(cur_sp))
        {
            bool enabled_changed = DispChanged(ref_sp, cur_sp);
            if (enabled_changed)
            {
                ref_sp.CopyFrom(cur_sp);
                tv.UpdateNodeImage(pagenode);
                treeview_changed = true;
            }
        }
        // Children are matched by name under pagenode; children in the tree that the file no
        // longer lists are left in place, since this merge only adds and updates.
        foreach (ResultPage cur_rp in cur_sp.Children)
        {
            if (cancel_merge) break;
            TreeNode node = tv.FindChildNode(pagenode, cur_rp.Name);
            // A child not found by name is added as a copy, so the tree never holds the parsed
            // object itself.
            if (node == null) // 検索グループ/検索ノードが追加された場合
            {
                if (cur_rp is SearchGroup)
                {
                    ResultPage articulated_rp_r = new SearchGroup((SearchGroup)cur_rp);
                    node = tv.AddGroupNode(pagenode, (SearchGroup)articulated_rp_r);
                }
                else
                {
                    // Any search that is not one of the first four types is copied as a
                    // CapturedSearch.
                    ResultPage articulated_rp_r;
                    if (cur_rp is ItemSearch)
                        articulated_rp_r = new ItemSearch((ItemSearch)cur_rp);
                    else if (cur_rp is SellerSearch)
                        articulated_rp_r = new SellerSearch((SellerSearch)cur_rp);
                    else if (cur_rp is BidderSearch)
                        articulated_rp_r = new BidderSearch((BidderSearch)cur_rp);
					else if (cur_rp is CategorySearch)
						articulated_rp_r = new CategorySearch((CategorySearch)cur_rp);
					else
                        articulated_rp_r = new CapturedSearch((CapturedSearch)cur_rp);
                    node = tv.AddSearchNode(pagenode, (Search)articulated_rp_r);
                }
                treeview_changed = true;
            }
            // After an add, the node's Tag is the fresh copy, so the recursive merge compares it
            // with the parsed object it was copied from.
            if (cur_rp is SearchGroup)
            {
                ResultPage ref_rp_r = (SearchGroup)node.Tag;
                treeview_changed |= Merge(node, (SearchGroup)ref_rp_r, (SearchGroup)cur_rp);
            }
            else
            {
                ResultPage ref_rp_r = (Search)node.Tag;
                // The page-parented overload is used so a search whose type changed can be swapped
                // within the page's own child list.
                treeview_changed |= Merge(ref_sp, node, (Search)ref_rp_r, (Search)cur_rp);
            }
        }
        return treeview_changed;
    }
    /// <summary>
    /// A bookmark page has no children, so only its own values are compared; after copying, its tab
    /// is navigated to the new start page.
    /// </summary>
    bool Merge(TreeNode pagenode, BookmarkPage ref_bp, BookmarkPage cur_bp)/*throw(Exception)*/
    {
        bool treeview_changed = false;
        if (!ref_bp.ValueEquals(cur_bp))
        {
            bool enabled_changed = DispChanged(ref_bp, cur_bp);
            if (enabled_changed)
            {
                ref_bp.CopyFrom((SearchPage)cur_bp);
                tv.UpdateNodeImage(pagenode);
				// The tab comes from the Tag set when the page was first added to the tree.
				TabPage tabpage = ((SearchFilter)ref_bp).Tag as TabPage;
                string startpage = ref_bp.StartPage;
                // startpage is passed by reference, so NavigateTab may change it, but the changed
                // value is not stored back into the page.
                tc.NavigateTab(tabpage, ref startpage);
                treeview_changed = true;
            }
        }
        return treeview_changed;
    }

    /// <summary>
    /// Same pattern as the page merge one level down: update the group's own values, then add or
    /// merge each search by name; searches missing from the file stay.
    /// </summary>
    bool Merge(TreeNode groupnode, SearchGroup ref_sg, SearchGroup cur_sg)/*throw(Exception)*/
    {
        bool treeview_changed = false;
        if (!ref_sg.ValueEquals(cur_sg))
        {
            bool enabled_changed = DispChanged(ref_sg, cur_sg);
            if (enabled_changed)
            {
                ref_sg.CopyFrom(cur_sg);
                tv.UpdateNodeImage(groupnode);
                treeview_changed = true;
            }
        }
        // Iterates the parsed group's searches, so the order of additions follows the file.
        foreach (Search cur_s in cur_sg.Searches)
        {
            if (cancel_merge) break;
            TreeNode node = tv.FindChildNode(groupnode, cur_s.Name);
            if (node == null) // 検索ノードが追加された場合
            {
                ResultPage articulated_rp_r;
                if (cur_s is ItemSearch)
                    articulated_rp_r = new ItemSearch((ItemSearch)cur_s);
                else if (cur_s is SellerSearch)
                    articulated_rp_r = new SellerSearch((SellerSearch)cur_s);
                else if (cur_s is BidderSearch)
                    articulated_rp_r = new BidderSearch((BidderSearch)cur_s);
				else if (cur_s is CategorySearch)
					articulated_rp_r = new CategorySearch((CategorySearch)cur_s);
				else
                    articulated_rp_r = new CapturedSearch((CapturedSearch)cur_s);
                node = tv.AddSearchNode(groupnode, (Search)articulated_rp_r);
                treeview_changed = true;
            }
            ResultPage ref_rp_r = (Search)node.Tag;
            treeview_changed |= Merge(ref_sg, node, (Search)ref_rp_r, (Search)cur_s);
        }
        return treeview_changed;
    }

    /// <summary>
    /// For a search whose values differ in a way DispChanged reports, a same-type search is updated
    /// in place; a different type replaces the object in the page's child list.
    /// </summary>
    bool Merge(SearchPage searchpage, TreeNode searchnode, Search ref_s, Search cur_s)/*throw(Exception)*/
    {
        bool treeview_changed = false;
        if (!ref_s.ValueEquals(cur_s))
        {
            bool enabled_changed = DispChanged(ref_s, cur_s);
            if (enabled_changed)
            {
                // Exact runtime types are compared, so a subclass and its base count as different
                // and take the replacement path.
                if (cur_s.GetType() == ref_s.GetType())
                    ref_s.CopyFromSearch(cur_s);
                else
                { // 検索タイプに差違がある場合はノード差し替え
                    ResultPage articulated_rp_r;
                    if (cur_s is ItemSearch)
						articulated_rp_r = new ItemSearch((ItemSearch)cur_s);
                    else if (cur_s is SellerSearch)
						articulated_rp_r = new SellerSearch((SellerSearch)cur_s);
					else if (cur_s is BidderSearch)
						articulated_rp_r = new BidderSearch((BidderSearch)cur_s);
					else if (cur_s is CategorySearch)
						articulated_rp_r = new CategorySearch((CategorySearch)cur_s);
					else
						articulated_rp_r = new CapturedSearch((CapturedSearch)cur_s);
                    // Removing then adding keeps the page's children consistent with the node,
                    // whose Tag is switched to the new object on the next line.
                    searchpage.RemoveChild(ref_s);
                    searchpage.AddChild(articulated_rp_r);
                    // Reassigning the Tag makes later lookups through this node, including the
                    // next load's merge, reach the replacement rather than the removed object.
                    searchnode.Tag = articulated_rp_r;
                }
                tv.UpdateNodeImage(searchnode);
                treeview_changed = true;
            }
        }
        return treeview_changed;
    }
    /// <summary>
    /// Mirrors the page-parented search merge but edits the group's search list, so the replacement
    /// lives under the group that holds the node.
    /// </summary>
    bool Merge(SearchGroup searchgroup, TreeNode searchnode, Search ref_s, Search cur_s)/*throw(Exception)*/
    {
        bool treeview_changed = false;
        if (!ref_s.ValueEquals(cur_s))
        {
            bool enabled_changed = DispChanged(ref_s, cur_s);
            if (enabled_changed)
            {
                if (cur_s.GetType() == ref_s.GetType())
                    ref_s.CopyFromSearch(cur_s);
                else
                { // 検索タイプに差違がある場合はノード差し替え
                    Search articulated_rp_r;
                    if (cur_s is ItemSearch)
						articulated_rp_r = new ItemSearch((ItemSearch)cur_s);
                    else if (cur_s is SellerSearch)
						articulated_rp_r = new SellerSearch((SellerSearch)cur_s);
					else if (cur_s is BidderSearch)
						articulated_rp_r = new BidderSearch((BidderSearch)cur_s);
					else if (cur_s is CategorySearch)
						articulated_rp_r = new CategorySearch((CategorySearch)cur_s);
					else
                        articulated_rp_r = new CapturedSearch((CapturedSearch)cur_s);
                    searchgroup.RemoveSearch(ref_s);
                    searchgroup.AddSearch(articulated_rp_r);
                    // Without this, the node would still point at the search removed from the
                    // group, and later merges would write into an object the group no longer
                    // holds.
                    searchnode.Tag = articulated_rp_r;
                }
                tv.UpdateNodeImage(searchnode);
                treeview_changed = true;
            }
        }
        return treeview_changed;
    }
}
