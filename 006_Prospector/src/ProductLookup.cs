using System;
using System.Xml;
using System.Collections.Generic;

// ProductLookup = item detail info for a given product code
internal class ProductLookup
{
    public ProductLookup(string prodCode, ZalvoTra.HalfSearch.eProductCodeType prodCodeType, string xml)
    {
        this.productCode = prodCode;
        this.productCodeType = prodCodeType;
        this.Parse(xml);
    }

    // parses the xml reply
    void Parse(string xml)
    {
        try
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // GetElementsByTagName matches at any depth, and only the first match's text is used.
            XmlNodeList titleNodes = doc.GetElementsByTagName( StringDecoder.Decode("ᒽᓒᓝᓕᓎ") );
            if (titleNodes != null && titleNodes.Count > 0)
                this.title = titleNodes[0].InnerText;

            XmlNodeList photoNodes = doc.GetElementsByTagName( StringDecoder.Decode("ᒼᓝᓘᓌᓔᒹᓑᓘᓝᓘᒾᒻᒵ") );
            if (photoNodes != null && photoNodes.Count > 0)
                this.stockPhotoUrl = photoNodes[0].InnerText;

            // Title and photo are read first because each item parser receives them.
            XmlNodeList itemNodes = doc.GetElementsByTagName( StringDecoder.Decode("ᒲᓝᓎᓖ") );
            if (itemNodes != null && itemNodes.Count > 0)
            {
                foreach (XmlNode node in itemNodes)
                {
                    try
                    {
                        items.Add(new ListingItemParser(this.title, this.stockPhotoUrl, node));
                    }
                    catch (Exception itemEx)
                    {
                        // A bad item node is logged and skipped, and the other items are still
                        // added.
                        Logger.LogError(StringDecoder.Decode("ᒱᓊᓕᓏᒻᓎᓜᓞᓕᓝᓜᒗᒹᓊᓛᓜᓎᓁᓖᓕᒗᓒᓝᓎᓖᒉᓌᓝᓘᓛᒣᒉ") + itemEx.ToString());
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Malformed XML is logged here rather than thrown. Title stays at its default and
            // Items stays empty.
            Logger.LogError(StringDecoder.Decode("ᒱᓊᓕᓏᒻᓎᓜᓞᓕᓝᓜᒗᒹᓊᓛᓜᓎᓁᓖᓕᒣᒉ") + ex.ToString());
        }
    }

    // getters
    string title = StringDecoder.Decode(""), stockPhotoUrl = StringDecoder.Decode("");
    List<ListingItemParser> items = new List<ListingItemParser>(new ListingItemParser[] {  });
    string productCode;
    ZalvoTra.HalfSearch.eProductCodeType productCodeType;
    public string Title
    {
        get { return this.title; }
    }
    /// <summary>
    /// Returns the internal list itself, so changes made by callers affect this object.
    /// </summary>
    public List<ListingItemParser> Items
    {
        get { return items; }
    }
}
