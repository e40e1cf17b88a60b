/*
 * Builds a listing record from a link and its loaded HTML page. The item id is parsed from the URL
 * and also returned through the out parameter, the title comes from the page, and the end time is
 * DateTime.MaxValue, so the listing never ends.
 */
using System;

using eBay.Service.Core.Soap;

internal class LinkItem: ItemType
{
	internal string Link;

	public LinkItem(string link, mshtml.HTMLDocument doc, out string itemId)
	{
		Link = link;
		itemId = ItemID = XmlHelper.ParseHalfItemIdFromUrl(Link);
		Title = ((mshtml.DispHTMLDocument)doc).title;
		ListingType = ListingTypeCodeType.Half;
		ListingTypeSpecified = true;
		ListingDetails = new ListingDetailsType();
		ListingDetails.StartTime = DateTime.Now;
		ListingDetails.StartTimeSpecified = true;
		ListingDetails.EndTime = DateTime.MaxValue;
		ListingDetails.EndTimeSpecified = true;
		ListingRecord rlt = new ListingRecord(StringDecoder.Decode("ᒵᓒᓗᓔ"), "", Link, "");
		Any = rlt.ToXmlElements();
	}
}
