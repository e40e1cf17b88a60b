/*
 * Merges a search tree loaded from a file into the live tree view and browser tabs. Synchronize
 * loads the stored tree and can first clear the view and tabs. It then walks the stored pages,
 * their groups and their searches, matching existing nodes by name at each level. Missing items
 * are copied in as new nodes, and each new page also gets a tab. Items whose values differ are
 * overwritten only when ShouldApplyChanges returns true. Each Sync method reports whether anything
 * changed, and the results are ORed up into Synchronize's return value.
 */
using System;
using System.Windows.Forms;

using ZalvoTra;

internal partial class SearchTreeSynchronizer : BaseHandler {
    /// <summary>
    /// Stored by Synchronize so that the Sync helpers can reach the view without it being passed
    /// down.
    /// </summary>
    private SearchTreeView treeView;
    private BrowserTabControl tabControl;
    /// <summary>
    /// Checked before each page, child and search, so setting it stops the walk partway and keeps
    /// whatever was merged so far. Synchronize does not clear it, so a later call also stops at its
    /// first check unless the flag is reset.
    /// </summary>
    private bool cancelRequested;

    public bool Synchronize(string path, SearchTreeView tree, BrowserTabControl tabs, EventHandler selectedIndexChanged, int firstTab, bool merge) {
        treeView = tree;
        tabControl = tabs;
        SearchTree storedTree = SearchTree.Load(2, path, true, true);
        bool changed = false;
        // Without merge, the view and the tabs from firstTab on are emptied first, so every stored
        // page is added anew. The result is then true even if the file matches what was shown.
        if (!merge) {
            tree.Nodes.Clear();
            tabs.SuspendLayout();
            // The selection handler is detached and auto-navigation is off while tabs are removed,
            // so removal raises no selection handling or navigation. Both are restored before
            // layout resumes.
            tabs.SelectedIndexChanged -= selectedIndexChanged;
            tabs.SetAutoNavigate(false);
            tabs.RemoveTabRange(firstTab, tabs.TabPages.Count - 1);
            tabs.SetAutoNavigate(true);
            tabs.SelectedIndexChanged += selectedIndexChanged;
            tabs.ResumeLayout();
            changed = true;
        }
        for (int index = 0; index < storedTree.Count; index++) {
            if (cancelRequested) {
                break;
            }
            SearchPage storedPage = storedTree[index];
            TreeNode node = tree.FindRootNode(storedPage.Name);
            // A page not yet shown gets a copy of the stored page, keeping BookmarkPage as its own
            // type, along with a root node and a new tab. The page records the tab through SetTag.
            if (node == null) {
                SearchPage newPage = storedPage is BookmarkPage ? new BookmarkPage((BookmarkPage)storedPage) : new SearchPage(storedPage);
                node = tree.AddPageNode(newPage);
                TabPage tabPage = tabs.AddTab(newPage.Name, newPage.StartPage);
                newPage.SetTag(tabPage);
                changed = true;
            }
            // Whether the node was found or just added, the live page comes from the node's Tag.
            // SyncPage therefore edits the object the view holds, never the loaded one.
            SearchPage page = (SearchPage)node.Tag;
            changed |= SyncPage(node, page, storedPage);
        }
        return changed;
    }
    /// <summary>
    /// First overwrites the page's own values if they differ and ShouldApplyChanges allows it. It
    /// then visits each stored child and looks up a node of the same name under this page's node. A
    /// missing child is copied by its concrete type: groups get a group node, and any other child
    /// gets a search node. In the type chain, anything not listed is treated as an AmazonSearch.
    /// </summary>
    private bool SyncPage(TreeNode node, SearchPage page, SearchPage storedPage) {
        bool changed = false;
        if (!page.ValueEquals(storedPage)) {
            bool apply = ShouldApplyChanges(page, storedPage);
            if (apply) {
                page.CopyFrom(storedPage);
                treeView.UpdateNodeImage(node);
                changed = true;
            }
        }
        foreach (ResultPage child in storedPage.Children) {
            if (cancelRequested) {
                break;
            }
            TreeNode childNode = treeView.FindChildNode(node, child.Name);
            ResultPage copy;
            if (childNode == null) {
                if (child is SearchGroup) {
                    copy = new SearchGroup((SearchGroup)child);
                    childNode = treeView.AddGroupNode(node, (SearchGroup)copy);
                } else {
                    if (child is ItemSearch) {
                        copy = new ItemSearch((ItemSearch)child);
                    }
                    else if (child is StoresSearch) {
                        copy = new StoresSearch((StoresSearch)child);
                    }
                    else if (child is ProductIdSearch) {
                        copy = new ProductIdSearch((ProductIdSearch)child);
                    }
                    else if (child is SellerSearch) {
                        copy = new SellerSearch((SellerSearch)child);
                    }
                    else if (child is BidderSearch) {
                        copy = new BidderSearch((BidderSearch)child);
                    }
                    else if (child is CategorySearch) {
                        copy = new CategorySearch((CategorySearch)child);
                    }
                    else if (child is CapturedSearch) {
                        copy = new CapturedSearch((CapturedSearch)child);
                    }
                    else if (child is HalfSearch) {
                        copy = new HalfSearch((HalfSearch)child);
                    }
                    else if (child is RssSearch) {
                        copy = new RssSearch((RssSearch)child);
                    }
                    else {
                        copy = new AmazonSearch((AmazonSearch)child);
                    }
                    childNode = treeView.AddSearchNode(node, (Search)copy);
                }
                // A child added here then goes through the same SyncGroup or SyncSearch call below
                // as one that was already present.
                changed = true;
            }
            // The branch follows the stored child's type, while the live object is always taken
            // from the matched node's Tag.
            if (child is SearchGroup) {
                copy = (SearchGroup)childNode.Tag;
                changed |= SyncGroup(childNode, (SearchGroup)copy, (SearchGroup)child);
            } else {
                copy = (Search)childNode.Tag;
                changed |= SyncSearch(page, childNode, (Search)copy, (Search)child);
            }
        }
        return changed;
    }
    /// <summary>
    /// Same pattern one level down. The group's own values are updated first, and then each stored
    /// search is matched by name among this group node's children and added as a typed copy if
    /// missing.
    /// </summary>
    private bool SyncGroup(TreeNode node, SearchGroup group, SearchGroup storedGroup) {
        bool changed = false;
        if (!group.ValueEquals(storedGroup)) {
            bool apply = ShouldApplyChanges(group, storedGroup);
            if (apply) {
                group.CopyFrom(storedGroup);
                treeView.UpdateNodeImage(node);
                changed = true;
            }
        }
        foreach (Search storedSearch in storedGroup.Searches) {
            if (cancelRequested) {
                break;
            }
            TreeNode searchNode = treeView.FindChildNode(node, storedSearch.Name);
            Search search;
            if (searchNode == null) {
                if (storedSearch is ItemSearch) {
                    search = new ItemSearch((ItemSearch)storedSearch);
                }
                else if (storedSearch is StoresSearch) {
                    search = new StoresSearch((StoresSearch)storedSearch);
                }
                else if (storedSearch is ProductIdSearch) {
                    search = new ProductIdSearch((ProductIdSearch)storedSearch);
                }
                else if (storedSearch is SellerSearch) {
                    search = new SellerSearch((SellerSearch)storedSearch);
                }
                else if (storedSearch is BidderSearch) {
                    search = new BidderSearch((BidderSearch)storedSearch);
                }
                else if (storedSearch is CategorySearch) {
                    search = new CategorySearch((CategorySearch)storedSearch);
                }
                else if (storedSearch is CapturedSearch) {
                    search = new CapturedSearch((CapturedSearch)storedSearch);
                }
                else if (storedSearch is HalfSearch) {
                    search = new HalfSearch((HalfSearch)storedSearch);
                }
                else if (storedSearch is RssSearch) {
                    search = new RssSearch((RssSearch)storedSearch);
                }
                else {
                    search = new AmazonSearch((AmazonSearch)storedSearch);
                }
                searchNode = treeView.AddSearchNode(node, search);
                changed = true;
            }
            search = (Search)searchNode.Tag;
            // The group overload of SyncSearch is chosen here, so any replacement lands in this
            // group's search list rather than in the page.
            changed |= SyncSearch(group, searchNode, search, storedSearch);
        }
        return changed;
    }
    /// <summary>
    /// Handles a search directly under a page. If the types match, values are copied in place. If
    /// the stored search now has another type, for example the live node holds an RssSearch but the
    /// stored one is an ItemSearch of the same name, a new ItemSearch copy replaces the old object
    /// in the page's children. The tree node itself is kept and only its Tag and image change.
    /// </summary>
    private bool SyncSearch(SearchPage page, TreeNode node, Search search, Search storedSearch) {
        bool changed = false;
        if (!search.ValueEquals(storedSearch)) {
            bool apply = ShouldApplyChanges(search, storedSearch);
            if (apply) {
                if (search.GetType() == storedSearch.GetType()) {
                    search.CopyFromSearch(storedSearch);
                }
                else {
                    Search replacement;
                    if (storedSearch is ItemSearch) {
                        replacement = new ItemSearch((ItemSearch)storedSearch);
                    }
                    else if (storedSearch is StoresSearch) {
                        replacement = new StoresSearch((StoresSearch)storedSearch);
                    }
                    else if (storedSearch is ProductIdSearch) {
                        replacement = new ProductIdSearch((ProductIdSearch)storedSearch);
                    }
                    else if (storedSearch is SellerSearch) {
                        replacement = new SellerSearch((SellerSearch)storedSearch);
                    }
                    else if (storedSearch is BidderSearch) {
                        replacement = new BidderSearch((BidderSearch)storedSearch);
                    }
                    else if (storedSearch is CategorySearch) {
                        replacement = new CategorySearch((CategorySearch)storedSearch);
                    }
                    else if (storedSearch is CapturedSearch) {
                        replacement = new CapturedSearch((CapturedSearch)storedSearch);
                    }
                    else if (storedSearch is HalfSearch) {
                        replacement = new HalfSearch((HalfSearch)storedSearch);
                    }
                    else if (storedSearch is RssSearch) {
                        replacement = new RssSearch((RssSearch)storedSearch);
                    }
                    else {
                        replacement = new AmazonSearch((AmazonSearch)storedSearch);
                    }
                    page.RemoveChild(search);
                    page.AddChild(replacement);
                    // The Tag must point at the replacement so that later lookups through this
                    // node, including the next Synchronize, see the new object.
                    node.Tag = replacement;
                }
                treeView.UpdateNodeImage(node);
                changed = true;
            }
        }
        return changed;
    }
    /// <summary>
    /// Same logic as the page overload, except that the replacement is swapped in through the
    /// group's RemoveSearch and AddSearch.
    /// </summary>
    private bool SyncSearch(SearchGroup group, TreeNode node, Search search, Search storedSearch) {
        bool changed = false;
        if (!search.ValueEquals(storedSearch)) {
            bool apply = ShouldApplyChanges(search, storedSearch);
            if (apply) {
                if (search.GetType() == storedSearch.GetType()) {
                    search.CopyFromSearch(storedSearch);
                }
                else {
                    Search replacement;
                    if (storedSearch is ItemSearch) {
                        replacement = new ItemSearch((ItemSearch)storedSearch);
                    }
                    else if (storedSearch is StoresSearch) {
                        replacement = new StoresSearch((StoresSearch)storedSearch);
                    }
                    else if (storedSearch is ProductIdSearch) {
                        replacement = new ProductIdSearch((ProductIdSearch)storedSearch);
                    }
                    else if (storedSearch is SellerSearch) {
                        replacement = new SellerSearch((SellerSearch)storedSearch);
                    }
                    else if (storedSearch is BidderSearch) {
                        replacement = new BidderSearch((BidderSearch)storedSearch);
                    }
                    else if (storedSearch is CategorySearch) {
                        replacement = new CategorySearch((CategorySearch)storedSearch);
                    }
                    else if (storedSearch is CapturedSearch) {
                        replacement = new CapturedSearch((CapturedSearch)storedSearch);
                    }
                    else if (storedSearch is HalfSearch) {
                        replacement = new HalfSearch((HalfSearch)storedSearch);
                    }
                    else if (storedSearch is RssSearch) {
                        replacement = new RssSearch((RssSearch)storedSearch);
                    }
                    else {
                        replacement = new AmazonSearch((AmazonSearch)storedSearch);
                    }
                    group.RemoveSearch(search);
                    group.AddSearch(replacement);
                    node.Tag = replacement;
                }
                treeView.UpdateNodeImage(node);
                changed = true;
            }
        }
        return changed;
    }
    /// <summary>
    /// Builds a SearchTree from the current view and writes it to path. It passes the same 2, true,
    /// true arguments that Synchronize passes to Load.
    /// </summary>
    public void RunSearch(SearchTreeView tree, string path) {
        SearchTree searchTree = tree.BuildSearchTree();
        searchTree.Save(2, path, true, true);
    }
}
