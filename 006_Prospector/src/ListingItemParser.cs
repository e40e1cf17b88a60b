/// <summary>
/// Builds an eBay ItemType from one listing's XML node. The constructor walks the node's direct
/// children and copies chosen values into a StringDictionary under short keys. It then fills the
/// item's fields from that dictionary: id, title, fixed listing type, quantities, times, picture,
/// price and seller. Three helpers read it back: GetValue, AppendField and ParsePrice. A
/// description string and a seller summary go into the ListingRecord stored in Any. A node without
/// an item id makes the constructor throw.
/// </summary>
class ListingItemParser : global::eBay.Service.Core.Soap.ItemType
{
    public ListingItemParser(string title, string urlImage, System.Xml.XmlNode node)
    {
        // StringDictionary keys are case-insensitive, and Add throws on a duplicate key, so a
        // repeated child element of a recognised kind aborts the constructor.
        System.Collections.Specialized.StringDictionary summary = new global::System.Collections.Specialized.StringDictionary();
        // Only direct children are examined; unrecognised elements are ignored.
        foreach (System.Xml.XmlNode cur in node.ChildNodes)
        {
            string name = cur.Name;
            if (name == global::StringDecoder.Decode("ᒲᓝᓎᓖᒲᒭ"))
            {
                summary.Add(global::StringDecoder.Decode("ᒲᓝᓎᓖᒲᒭ"), cur.InnerText);
            }
            else if (name == global::StringDecoder.Decode("ᒿᓒᓎᓠᒲᓝᓎᓖᒾᒻᒵᒯᓘᓛᒷᓊᓝᓞᓛᓊᓕᒼᓎᓊᓛᓌᓑ"))
            {
                summary.Add(global::StringDecoder.Decode("ᒾᓛᓕ"), cur.InnerText);
            }
            else if (name == global::StringDecoder.Decode("ᒵᓘᓌᓊᓝᓒᓘᓗ"))
            {
                summary.Add(global::StringDecoder.Decode("ᒵᓘᓌ"), cur.InnerText);
            }
            else if (name == global::StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"))
            {
                // The value comes from a named grandchild; when that child is absent the element
                // adds nothing and the loop moves on.
                System.Xml.XmlNode nSeller = global::XmlHelper.GetChildNode(cur, global::StringDecoder.Decode("ᒯᓎᓎᓍᓋᓊᓌᓔᒼᓌᓘᓛᓎ"));
                if (nSeller == null)
                    continue;
                summary.Add(global::StringDecoder.Decode("ᒯᓍᓋᓔᒼᓌᓘᓛᓎ"), nSeller.InnerText);
            }
            else if (name == global::StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓝᒹᓛᓒᓌᓎ"))
            {
                summary.Add(global::StringDecoder.Decode("ᒹᓛᓒᓌᓎ"), cur.InnerText);
                {
                    System.Xml.XmlAttribute attCurrency = cur.Attributes[global::StringDecoder.Decode("ᓌᓞᓛᓛᓎᓗᓌᓢᒲᒭ")];
                    // If the price element lacks the currency attribute, a fixed fallback code is
                    // stored instead.
                    summary.Add(global::StringDecoder.Decode("ᒬᓞᓛ"), attCurrency != null ? attCurrency.InnerText : global::StringDecoder.Decode("ᒾᒼᒭ"));
                }
            }
            else if (name == global::StringDecoder.Decode("ᒼᓝᓘᓛᓎᓏᓛᓘᓗᓝ"))
            {
                System.Xml.XmlNode nFeedbackSiteURL = global::XmlHelper.GetChildNode(cur, global::StringDecoder.Decode("ᒼᓝᓘᓛᓎᒷᓊᓖᓎ"));
                if (nFeedbackSiteURL == null)
                    continue;
                summary.Add(global::StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"), nFeedbackSiteURL.InnerText);
            }
            else if (name == global::StringDecoder.Decode("ᒬᓘᓞᓗᓝᓛᓢ"))
            {
                summary.Add(global::StringDecoder.Decode("ᒬᓘᓞᓗᓝᓛᓢ"), cur.InnerText);
            }
            else if (name == global::StringDecoder.Decode("ᒱᓊᓕᓏᒲᓝᓎᓖᒬᓘᓗᓍᓒᓝᓒᓘᓗ"))
            {
                string active = global::StringDecoder.Decode("");
                string condition = cur.InnerText;
                // Three known condition values are mapped to display labels; any other value,
                // including an empty one, gets the fallback label.
                if (condition == global::StringDecoder.Decode("ᒫᓛᓊᓗᓍᒷᓎᓠ"))
                    active = global::StringDecoder.Decode("ᒫᓛᓊᓗᓍᒉᒷᓎᓠ");
                else if (condition == global::StringDecoder.Decode("ᒵᓒᓔᓎᒷᓎᓠ"))
                    active = global::StringDecoder.Decode("ᒵᓒᓔᓎᒉᒷᓎᓠ");
                else if (condition == global::StringDecoder.Decode("ᒿᓎᓛᓢᒰᓘᓘᓍ"))
                    active = global::StringDecoder.Decode("ᒿᓎᓛᓢᒉᒰᓘᓘᓍ");
                else
                    active = global::StringDecoder.Decode("ᒪᓌᓌᓎᓙᓝᓊᓋᓕᓎ");
                summary.Add(global::StringDecoder.Decode("ᒬᓘᓗᓍ"), active);
            }
            else if (name == global::StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒬᓘᓖᓖᓎᓗᓝᓜ"))
            {
                summary.Add(global::StringDecoder.Decode("ᒬᓘᓖᓖᓎᓗᓝᓜ"), cur.InnerText);
            }
        }

        base.ItemID = GetValue(summary, global::StringDecoder.Decode("ᒲᓝᓎᓖᒲᒭ"));
        // The item id is the only required field; when it is missing or empty, the exception text
        // carries the node's inner XML.
        if (base.ItemID.Length == 0)
            throw new global::System.Exception(global::StringDecoder.Decode("ᒶᓒᓜᓜᓒᓗᓐᒉᒲᓝᓎᓖᒲᒭᒉᓏᓘᓛᒉ") + node.InnerXml);

        base.Title = title;

        {
            System.Text.StringBuilder sbDescription = new global::System.Text.StringBuilder();
            // Fields appear in this order and only when present, so a listing with just the second
            // and third gives two entries joined by one separator.
            AppendField(summary, sbDescription, global::StringDecoder.Decode("ᒬᓘᓗᓍ"), global::StringDecoder.Decode("ᓌᓘᓗᓍᓒᓝᓒᓘᓗ"));
            AppendField(summary, sbDescription, global::StringDecoder.Decode("ᒬᓘᓖᓖᓎᓗᓝᓜ"), global::StringDecoder.Decode("ᓌᓘᓖᓖᓎᓗᓝᓜ"));
            AppendField(summary, sbDescription, global::StringDecoder.Decode("ᒵᓘᓌ"), global::StringDecoder.Decode("ᓜᓑᓒᓙᓜᒉᓏᓛᓘᓖ"));

            string sDescription = sbDescription.ToString();
            base.ListingType = global::eBay.Service.Core.Soap.ListingTypeCodeType.Shopping;
            base.ListingTypeSpecified = true;

            base.ListingDetails = new global::eBay.Service.Core.Soap.ListingDetailsType();
            base.ListingDetails.BuyItNowAvailable = base.ListingDetails.BuyItNowAvailableSpecified = true;
            global::eBay.Service.Core.Soap.ListingDetailsType detType = base.ListingDetails;

            // DateTime.MaxValue fills both start and end times, which are then marked as
            // specified.
            System.DateTime when = System.DateTime.MaxValue;
            base.ListingDetails.EndTime = when;
            detType.StartTime = when;
            base.ListingDetails.StartTimeSpecified = base.ListingDetails.EndTimeSpecified = true;

            // Each parsed listing is treated as a single available unit.
            base.Quantity = base.QuantityAvailable = 1;
            base.QuantitySpecified = base.QuantityAvailableSpecified = true;

            // A picture is attached only when an image URL was supplied; otherwise PictureDetails
            // stays unset.
            if (urlImage.Length > 0)
            {
                base.PictureDetails = new global::eBay.Service.Core.Soap.PictureDetailsType();
                base.PictureDetails.PictureURL = new global::eBay.Service.Core.Soap.StringCollection();
                base.PictureDetails.PictureURL.Add(urlImage);
            }

            ParsePrice(summary);
            // ParseSeller both sets base.Seller and returns the text stored in the ListingRecord
            // below.
            string sFeedbackDesc = ParseSeller(summary);

            base.Any = new global::ListingRecord(global::StringDecoder.Decode("ᒱᓊᓕᓏ"), sDescription, GetValue(summary, global::StringDecoder.Decode("ᒾᓛᓕ")), sFeedbackDesc).ToXmlElements();
        }
    }

    /// <summary>
    /// Turns a missing key into the decoded fallback string, so callers never get null from it.
    /// </summary>
    private string GetValue(global::System.Collections.Specialized.StringDictionary summary, string key)
    {
        if (summary[key] != null)
            return summary[key];
        return global::StringDecoder.Decode("");
    }

    private void AppendField(global::System.Collections.Specialized.StringDictionary summary, global::System.Text.StringBuilder sbDescription, string subject, string label)
    {
        if (summary[subject] == null)
            return;
        // A separator goes before every entry except the first.
        if (sbDescription.Length > 0)
            sbDescription.Append(global::StringDecoder.Decode("ᒕᒉ"));
        sbDescription.AppendFormat(global::StringDecoder.Decode("ᓤᒙᓦᒣᒉᓤᒚᓦ"), label, summary[subject]);
    }

    private void ParsePrice(global::System.Collections.Specialized.StringDictionary summary)
    {
        global::eBay.Service.Core.Soap.AmountType aPrice = new global::eBay.Service.Core.Soap.AmountType();
        string sCurrency = summary[global::StringDecoder.Decode("ᒬᓞᓛ")];
        string sPrice = summary[global::StringDecoder.Decode("ᒹᓛᓒᓌᓎ")];

        // Any failure, including Regex.Match throwing on a null price when the key is missing, is
        // swallowed. aPrice then keeps whatever had been set before the failure.
        try
        {
            aPrice.currencyID = global::XmlHelper.ParseCurrencyCode(sCurrency);

            global::System.Text.RegularExpressions.Match match = global::System.Text.RegularExpressions.Regex.Match(sPrice, global::StringDecoder.Decode("ᒑᓄᒙᒖᒢᒕᓅᒕᒕᓅᒗᓆᒔᒒ"));
            // The first capture group is converted with the site's format provider; a string that
            // does not match gives 0.0.
            aPrice.Value = match.Success ? aPrice.Value = global::System.Convert.ToDouble(match.Groups[1].Value, global::SiteContext.GetFormatProvider()) : 0.0;
        }

        catch
        {
        }

        // SellingStatus is always assigned, even when parsing failed.
        base.SellingStatus = new global::eBay.Service.Core.Soap.SellingStatusType();
        base.SellingStatus.CurrentPrice = aPrice;
    }

    private string ParseSeller(global::System.Collections.Specialized.StringDictionary summary)
    {
        string sSeller = GetValue(summary, global::StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"));
        string sFeedbackScore = GetValue(summary, global::StringDecoder.Decode("ᒯᓍᓋᓔᒼᓌᓘᓛᓎ"));

        global::eBay.Service.Core.Soap.UserType sAdmin = new global::eBay.Service.Core.Soap.UserType();
        try
        {
            // UserID is set before the conversion, so the seller name is kept even when the score
            // is not an integer.
            sAdmin.UserID = sSeller;

            sAdmin.FeedbackScore = global::System.Convert.ToInt32(sFeedbackScore);
            // Reached only when the score parsed, so an unparsable score leaves
            // FeedbackScoreSpecified unset.
            sAdmin.FeedbackScoreSpecified = true;
        }
        catch
        {
        }
        base.Seller = sAdmin;

        // Uses the raw strings, so the summary shows the score text even when it failed to parse.
        return global::System.String.Format(global::StringDecoder.Decode("ᓤᒙᓦᒉᒑᓤᒚᓦᒒ"), sSeller, sFeedbackScore);
    }
}
