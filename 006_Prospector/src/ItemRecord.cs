using System;
using System.Xml;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
    // An Amazon product as a listing record, read from Amazon's ItemLookup answer (AmazonSiteHelper.TryDownloadSearch).
    // Its Any elements mark it prospectorType=Amzn and carry the product page (link) and its offer summary (data = the AmazonDataTag).
    internal class ItemRecord : ItemType
    {
        private AmazonDataTag tag;

        internal ItemRecord(string name, AmazonSearch.eAmazonProductCodeType codeType, string code, AmazonSearch.eAmazonSite site, string searchIndex, string response)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(response);
            XmlNode item = Find(doc, "Items/Item");
            string error = Text(doc, "Items/Request/Errors/Error/Message");
            ItemID = item != null ? Text(item, "ASIN") : code;
            Title = item != null ? Text(item, "ItemAttributes/Title") : name + " (" + codeType + " " + code + ")";
            string[] kinds = { "New", "Used", "Collectible", "Refurbished" };
            double[] prices = new double[4];
            int[] counts = new int[4];
            CurrencyCodeType currency = CurrencyCodeType.USD;
            for (int i = 0; i < 4 && item != null; i++)
            {
                XmlNode price = Find(item, "OfferSummary/Lowest" + kinds[i] + "Price");
                if (price != null)
                {
                    prices[i] = XmlHelper.ParseInt(Text(price, "Amount")) / 100.0;
                    CurrencyCodeType c;
                    if (Enum.TryParse(Text(price, "CurrencyCode"), out c)) currency = c;
                }
                counts[i] = XmlHelper.ParseInt(Text(item, "OfferSummary/Total" + kinds[i]));
            }
            tag = item == null ? new AmazonDataTag(error.Length > 0 ? error : "no product", GetDefaultTagData())
                : new AmazonDataTag(currency, prices[0], prices[1], prices[2], prices[3], counts[0], counts[1], counts[2], counts[3], GetDefaultTagData());

            double lowest = 0;
            foreach (double p in prices)
                if (p > 0 && (lowest == 0 || p < lowest)) lowest = p;
            Currency = currency;
            CurrencySpecified = true;
            SellingStatus = new SellingStatusType();
            SellingStatus.CurrentPrice = new AmountType { currencyID = currency, Value = lowest };
            // a product on sale has no end: it stays running for a year from each look-up
            ListingDetails = new ListingDetailsType { StartTime = DateTime.UtcNow, StartTimeSpecified = true, EndTime = DateTime.UtcNow.AddYears(1), EndTimeSpecified = true };
            string image = item != null ? Text(item, "SmallImage/URL") : "";
            if (image.Length > 0)
            {
                PictureDetails = new PictureDetailsType();
                PictureDetails.PictureURL = new eBay.Service.Core.Soap.StringCollection();
                PictureDetails.PictureURL.Add(image);
            }

            Any = new XmlElementCollection();
            AddAny(doc, "prospectorType", "Amzn");
            AddAny(doc, "link", item != null ? Text(item, "DetailPageURL") : "");
            AddAny(doc, "data", tag.ToXml());
        }

        internal AmazonDataTag GetAmazonTag()
        {
            return tag;
        }

        // the time stamp of a look-up, as shown after "Access"
        internal static string GetDefaultTagData()
        {
            return DateTime.Now.ToString("g");
        }

        private void AddAny(XmlDocument doc, string name, string value)
        {
            XmlElement e = doc.CreateElement(name);
            e.InnerText = value;
            Any.Add(e);
        }

        // the answer's elements are in Amazon's namespace: match on local names
        private static XmlNode Find(XmlNode node, string path)
        {
            return node.SelectSingleNode(".//*[local-name()='" + path.Replace("/", "']/*[local-name()='") + "']");
        }

        private static string Text(XmlNode node, string path)
        {
            XmlNode n = Find(node, path);
            return n != null ? n.InnerText : "";
        }
    }
}
