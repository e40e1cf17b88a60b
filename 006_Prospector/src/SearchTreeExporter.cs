/// <summary>
/// Writes a tree of saved searches to an indented UTF-8 XML file under a Searches root element.
/// Save builds the tree from the view, opens the shared writer, and passes each top-level page
/// through overloaded Visit methods that dispatch on runtime type. Bookmarks become Bookmark
/// elements. Other pages become Search elements, and their children are search groups or individual
/// searches. Every search element starts with the common filter fields written by the SearchFilter
/// overload, then adds its own type-specific fields. The Visit methods write to the xml field, so
/// they only work during a Save call, after the writer is opened and before it is closed.
/// </summary>
class SearchTreeExporter : BaseHandler
{
    /// <summary>
    /// Assigned anew by each Save call and used by every Visit overload during that call.
    /// </summary>
    private System.Xml.XmlTextWriter xml;

    public SearchTreeExporter()
    {
    }

    public void Save(SearchTreeView mySearches, string fileName)
    {
        ZalvoTra.SearchTree t = mySearches.BuildSearchTree();
        // Passing false to UTF8Encoding omits the byte order mark, and the writer creates or
        // overwrites the file at fileName.
        xml = new System.Xml.XmlTextWriter(fileName, new System.Text.UTF8Encoding(false));
        xml.Formatting = System.Xml.Formatting.Indented;
        xml.WriteStartElement("Searches");

        foreach (ZalvoTra.SearchPage page in t.Pages)
        {
            this.Visit(page);
        }

        // Ending the root element before Close makes the document well formed, and Close flushes
        // the output and releases the file.
        xml.WriteEndElement();
        xml.Close();

    }

    private void Visit(ZalvoTra.SearchPage page)
    {
        // Bookmarks carry only a name and a start URL. Any other top-level page is cast to
        // SearchFilter, so a non-bookmark page that is not a SearchFilter makes the cast throw.
        if (page is ZalvoTra.BookmarkPage)
        {
            xml.WriteStartElement("Bookmark");
            xml.WriteStartElement("Name");
            xml.WriteString(page.Name);
            xml.WriteEndElement();
            xml.WriteStartElement("Url");
            xml.WriteString(page.StartPage);
            xml.WriteEndElement();
        }
        else
        {
            xml.WriteStartElement("Search");
            this.Visit((ZalvoTra.SearchFilter)page);
            // Each child of a search page is a ResultPage, which is either a group or a single
            // search.
            foreach (ZalvoTra.ResultPage rp in page.Children)
            {
                this.Visit(rp);
            }
        }
        // Closes whichever of Bookmark or Search was opened above.
        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.SearchFilter srp)
    {
        xml.WriteStartElement("Name");
        xml.WriteString(srp.Name);
        xml.WriteEndElement();

        // Enabled is written only as 0 for a disabled filter, so a missing Enabled element stands
        // for an enabled one.
        if (!srp.Enabled)
        {
            xml.WriteStartElement("Enabled");
            xml.WriteString("0");
            xml.WriteEndElement();
        }

        // Prices of zero or below are omitted entirely. Positive values are formatted with two
        // decimals through the site's format provider, so 12.5 is written as 12.50 using that
        // provider's decimal separator.
        if (srp.MinPrice > 0)
        {
            xml.WriteStartElement("MinPrice");
            xml.WriteString(string.Format(SiteContext.GetFormatProvider(), "{0:f2}", srp.MinPrice));
            xml.WriteEndElement();
        }
        if (srp.MaxPrice > 0)
        {
            xml.WriteStartElement("MaxPrice");
            xml.WriteString(string.Format(SiteContext.GetFormatProvider(), "{0:f2}", srp.MaxPrice));
            xml.WriteEndElement();
        }
    }

    private void Visit(ZalvoTra.ResultPage rp)
    {
        // Groups are checked first, and anything else is passed on as a Search, which is
        // dispatched further by its concrete type.
        if (rp is ZalvoTra.SearchGroup)
        {
            this.Visit(rp as ZalvoTra.SearchGroup);
        }
        else
        {
            this.Visit(rp as ZalvoTra.Search);
        }
    }

    private void Visit(ZalvoTra.SearchGroup grp)
    {
        xml.WriteStartElement("SearchGroup");
        // The group's own filter fields are written before its child searches, so its Name and any
        // Enabled or price elements come ahead of them.
        this.Visit((ZalvoTra.SearchFilter)grp);
        foreach (ZalvoTra.Search rp in grp.Searches)
        {
            this.Visit(rp);
        }
        xml.WriteEndElement();
    }

    /// <summary>
    /// Types are tested in the listed order and the first match wins, so a subtype of a listed type
    /// would have to be tested before its base. An unmatched type throws and aborts the save.
    /// </summary>
    private void Visit(ZalvoTra.Search s)
    {
        if (s is ZalvoTra.ItemSearch)
        {
            this.Visit(s as ZalvoTra.ItemSearch);
        }
        else if (s is ZalvoTra.StoresSearch)
        {
            this.Visit(s as ZalvoTra.StoresSearch);
        }
        else if (s is ZalvoTra.ProductIdSearch)
        {
            this.Visit(s as ZalvoTra.ProductIdSearch);
        }
        else if (s is ZalvoTra.BidderSearch)
        {
            this.Visit(s as ZalvoTra.BidderSearch);
        }
        else if (s is ZalvoTra.SellerSearch)
        {
            this.Visit(s as ZalvoTra.SellerSearch);
        }
        else if (s is ZalvoTra.CategorySearch)
        {
            this.Visit(s as ZalvoTra.CategorySearch);
        }
        else if (s is ZalvoTra.CapturedSearch)
        {
            this.Visit(s as ZalvoTra.CapturedSearch);
        }
        else if (s is ZalvoTra.AmazonSearch)
        {
            this.Visit(s as ZalvoTra.AmazonSearch);
        }
        else if (s is ZalvoTra.HalfSearch)
        {
            this.Visit(s as ZalvoTra.HalfSearch);
        }
        else if (s is ZalvoTra.RssSearch)
        {
            this.Visit(s as ZalvoTra.RssSearch);
        }
        else
        {
            throw new System.Exception("SearchSaveVisitor: Unknown search type. " + s.GetType().ToString());
        }
    }

    private void Visit(ZalvoTra.ItemSearch sp)
    {
        xml.WriteStartElement("ItemSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("SearchText");
        // The attribute value records SearchTitleAndDesc: preserve when true and default when
        // false.
        xml.WriteAttributeString("xml_x3A_space", sp.SearchTitleAndDesc ? "preserve" : "default");
        xml.WriteString(sp.SearchText);
        xml.WriteEndElement();
        xml.WriteStartElement("Category");
        xml.WriteString(sp.Category.ToString());
        xml.WriteEndElement();
        xml.WriteStartElement("ResultOrder");
        xml.WriteString(sp.Order.ToString());
        xml.WriteEndElement();

        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.StoresSearch sp)
    {
        xml.WriteStartElement("StoresSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("SearchText");
        xml.WriteString(sp.SearchText);
        xml.WriteEndElement();
        xml.WriteStartElement("StoreName");
        xml.WriteString(sp.StoreName);
        xml.WriteEndElement();
        xml.WriteStartElement("StoreNameRange");
        // StoreRange, like the other non-string values in these overloads, is written through
        // ToString.
        xml.WriteString(sp.StoreRange.ToString());
        xml.WriteEndElement();

        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.ProductIdSearch sp)
    {
        xml.WriteStartElement("ProductIdSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("Id");
        xml.WriteString(sp.ProductId);
        xml.WriteEndElement();
        xml.WriteStartElement("Type");
        xml.WriteString(sp.ProductIdType.ToString());
        xml.WriteEndElement();
        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.BidderSearch sp)
    {
        // The element names BiddersSearch and SellersSearch differ from the type names, and these
        // element names are what the file contains.
        xml.WriteStartElement("BiddersSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("Bidders");
        xml.WriteString(sp.Bidders);
        xml.WriteEndElement();

        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.SellerSearch sp)
    {
        xml.WriteStartElement("SellersSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("Sellers");
        xml.WriteString(sp.Sellers);
        xml.WriteEndElement();

        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.CapturedSearch sp)
    {
        xml.WriteStartElement("CapturedSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("Url");
        xml.WriteString(sp.Url);
        xml.WriteEndElement();

        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.CategorySearch sp)
    {
        xml.WriteStartElement("CategorySearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("Category");
        xml.WriteString(sp.Category.ToString());
        xml.WriteEndElement();

        xml.WriteEndElement();
    }

    private void Visit(ZalvoTra.AmazonSearch sp)
    {
        xml.WriteStartElement("AmazonSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        // AmazonSearch writes ProductCodeType before ProductCode, while HalfSearch writes the two
        // in the opposite order.
        xml.WriteStartElement("ProductCodeType");
        xml.WriteString(sp.ProductCodeType.ToString());
        xml.WriteEndElement();
        xml.WriteStartElement("ProductCode");
        xml.WriteString(sp.ProductCode);
        xml.WriteEndElement();
        xml.WriteStartElement("Site");
        xml.WriteString(sp.Site.ToString());
        xml.WriteEndElement();
        xml.WriteStartElement("SearchIndex");
        xml.WriteString(sp.SearchIndex);
        xml.WriteEndElement();

        xml.WriteEndElement();

    }

    private void Visit(ZalvoTra.HalfSearch sp)
    {
        xml.WriteStartElement("HalfSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("ProductCode");
        xml.WriteString(sp.ProductCode);
        xml.WriteEndElement();
        xml.WriteStartElement("ProductCodeType");
        xml.WriteString(sp.ProductCodeType.ToString());
        xml.WriteEndElement();


        xml.WriteEndElement();

    }

    private void Visit(ZalvoTra.RssSearch sp)
    {
        // Beyond the common filter fields, RSS searches store only a Url, the same as captured
        // searches.
        xml.WriteStartElement("RssSearch");
        this.Visit((ZalvoTra.SearchFilter)sp);
        xml.WriteStartElement("Url");
        xml.WriteString(sp.Url);
        xml.WriteEndElement();
        xml.WriteEndElement();
    }

}
