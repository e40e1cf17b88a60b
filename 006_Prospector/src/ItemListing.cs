using System;
using System.Windows.Forms;
using eBay.Service.Core.Soap;
using System.Xml.Serialization;

// ItemListing = our custom subclass of the ebay system.xml.serialization-generated itemtype
internal class ItemListing : ItemType
{
    internal string label, sku, currency, country, itemCode, startTimeText;
    internal void FillItem()
    {
        // startTimeText must not be null, because Length is read on it. An empty or unparsable
        // value leaves StartTime at DateTime.MaxValue.
        base.ItemID = XmlHelper.MakeItemId(itemCode);
        base.ListingType = ListingTypeCodeType.Shopping;
        // The Specified flags make XmlSerializer emit these value-type fields. Without them the
        // fields are left out.
        base.ListingTypeSpecified = true;
        base.ListingDetails = new ListingDetailsType();
        DateTime dt = DateTime.MaxValue;
        if (startTimeText.Length > 0)
        {
            try
            {
                dt = DateTime.Parse(startTimeText);
            }
            catch (Exception ee)
            {
                Logger.LogError(string.Format(StringDecoder.Decode("ᒻᓜᓜᒲᓝᓎᓖᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓌᓘᓗᓟᓎᓛᓝᒉᓤᒙᓦᒣᒉᓤᒚᓦ"), this.startTimeText, ee.Message));
            }
        }
        base.ListingDetails.StartTime = dt;
        base.ListingDetails.StartTimeSpecified = true;
        base.ListingDetails.EndTime = DateTime.MaxValue;
        base.ListingDetails.EndTimeSpecified = true;
        // attach the listing record
        ListingRecord record = new ListingRecord(StringDecoder.Decode("ᒻᓜᓜ"), this.currency, this.itemCode, "");
        // Any is replaced, not appended to, each time FillItem runs.
        base.Any = record.ToXmlElements();
    }
    public ItemListing() {}
}
