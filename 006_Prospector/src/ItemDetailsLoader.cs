/*
 * Fetches pricing data for one item ID over HTTP while the object is being constructed, then
 * parses the XML reply. The constructor runs TryDownload and then ParseResponse. ParseResponse
 * fills the best price, the lowest new price, their currencies and the item type from child nodes
 * of the response. A download or parse failure leaves the generic errorMessage, while a reply
 * without product data sets a more specific message but still counts as parsed.
 */
using ZalvoTra;
using eBay.Service.Core.Soap;
using System;
using System.IO;
using System.Net;
using System.Xml;

internal partial class ItemDetailsLoader
{
	private string itemId;

	private CurrencyCodeType bestPriceCurrency;

	private double bestPrice;

	private CurrencyCodeType lowestNewCurrency;

	private double lowestNewPrice;

	private string errorMessage;

	/// <summary>
	/// The network call runs synchronously inside the constructor. ErrorMessage stays null only
	/// when parsing found product data.
	/// </summary>
	public ItemDetailsLoader(string itemId)
	{
		this.itemId = itemId;
		bool flag = true;
		if (!TryDownload(itemId, out string via))
		{
			flag = false;
		}
		else if (!ParseResponse(via))
		{
			flag = false;
		}
		if (!flag)
		{
			errorMessage = "Amazon info not accessible via internet.";
		}
	}

	public string ErrorMessage
	{
		get
		{
			return errorMessage;
		}
	}

	/// <summary>
	/// Any exception is logged and gives false, leaving response as the empty string.
	/// </summary>
	private bool TryDownload(string itemId, out string response)
	{
		response = "";
		try
		{
			WebClient webClient = new WebClient();
			response = webClient.DownloadString(BuildRequest(itemId, eBayUser.UserSite, eBayUser.Platform));
			return true;
		}
		catch (Exception ex)
		{
			Logger.LogError(string.Format("eBayCall.GetAmazonProductInfoResponseV2: downloader.DownloadString(q:{0})\r\nThis exception was thrown:\r\n{1}", itemId, ex.Message));
			return false;
		}
	}

	private string BuildRequest(string itemId, CountryCodeType countryCode, string platform)
	{
		// The template uses {0} for both MinApiVersion and MaxApiVersion, so the single value 561
		// fills both.
		string requestFormat = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<request>\r\n  <RequestHeader>\r\n    <PlatformId>{4}</PlatformId>\r\n    <MinApiVersion>{0}</MinApiVersion>\r\n    <MaxApiVersion>{0}</MaxApiVersion>\r\n  </RequestHeader>\r\n  <RequestedItemIDs>{2}</RequestedItemIDs>\r\n</request>";
		return string.Format(requestFormat, 561, "YOUR_APP_ID", itemId, countryCode, platform);
	}

	/// <summary>
	/// Returns false for an Exception element or any parse error. Returns true with an explanatory
	/// message when ItemProductData is absent, and true after filling the fields otherwise.
	/// </summary>
	private bool ParseResponse(string responseText)
	{
		XmlDocument xmlDocument = new XmlDocument();
		// With no resolver, loading does not fetch external DTDs or entities named in the reply.
		xmlDocument.XmlResolver = null;
		StringReader stringReader = null;
		try
		{
			// NUL characters are not allowed in XML 1.0, so Load would throw on them; they become
			// spaces first.
			responseText = responseText.Replace('\0', ' ');
			stringReader = new StringReader(responseText);
			xmlDocument.Load(stringReader);
			XmlNode node = XmlHelper.GetChildNode(xmlDocument.DocumentElement, "Exception");
			if (node != null)
			{
				return false;
			}
			XmlNode xmlNode = XmlHelper.GetChildNode(xmlDocument.DocumentElement, "EbayResponse");
			XmlNode node2 = XmlHelper.GetChildNode(xmlNode, "ItemProductData");
			if (node2 == null)
			{
				errorMessage = "Amazon info not returned value. Reasons to consider: The Item was just listed and cache hasn't yet been updated, the item's category does have not have Amazon data.";
				return true;
			}
			// The ItemProductData node itself supplies the best price, through its inner text and
			// its currency attribute.
			SetBestPrice(node2);
			SetLowestNewPrice(XmlHelper.GetChildNode(xmlNode, "LowestNewItemPrice"));
			SetItemType(XmlHelper.GetChildText(xmlNode, "AmazonItemType"));
			FinishParsing();
			return true;
		}
		catch (Exception ex)
		{
			Logger.LogError(string.Format("AmazonInfo.parseResponseV2: Error while parsing this item: {0}\r\n   The error was: {1}", itemId, ex.Message));
			return false;
		}
		finally
		{
			if (stringReader != null)
			{
				stringReader.Close();
			}
		}
	}

	private void SetBestPrice(XmlNode bestLocalPriceNode)
	{
		// A missing node leaves the price and currency at their previous values, which are the
		// defaults on a fresh loader.
		if (bestLocalPriceNode != null)
		{
			bestPrice = ParsePrice(bestLocalPriceNode.InnerText);
			bestPriceCurrency = XmlHelper.ParseCurrencyCode(XmlHelper.GetAttribute(bestLocalPriceNode, "currency"));
		}
	}

	private void SetLowestNewPrice(XmlNode lowestNewItemPrice)
	{
		if (lowestNewItemPrice != null)
		{
			lowestNewPrice = ParsePrice(lowestNewItemPrice.InnerText);
			lowestNewCurrency = XmlHelper.ParseCurrencyCode(XmlHelper.GetAttribute(lowestNewItemPrice, "currency"));
		}
	}

	private void SetItemType(string strReturned)
	{
		// An unknown or null string matches no case and leaves itemType unchanged.
		switch (strReturned)
		{
		case "NewListing":
			itemType = AmazonItemType.NewListing;
			break;
		case "ListingWithRefurbishedInventory":
			itemType = AmazonItemType.UsedListingWithRefurbishedInventory;
			break;
		case "ListingWithUsedInventory":
			itemType = AmazonItemType.UsedListingWithUsedInventory;
			break;
		case "ListingWithCollectibleInventory":
			itemType = AmazonItemType.UsedListingWithCollectibleInventory;
			break;
		case "ListingWithUsedAndRefurbishedInventory":
			itemType = AmazonItemType.UsedListingWithUsedAndRefurbishedInventory;
			break;
		case "ListingWithUsedAndCollectibleInventory":
			itemType = AmazonItemType.UsedListingWithUsedAndCollectibleInventory;
			break;
		}
	}

	/// <summary>
	/// Parses with the site's number format, so the decimal separator follows the current site. A
	/// malformed value reads as 0.0, the same as a real zero price.
	/// </summary>
	private static double ParsePrice(string strValue)
	{
		double result = 0.0;
		try
		{
			result = Convert.ToDouble(strValue, SiteContext.GetNumberFormat());
		}
		catch
		{
		}
		return result;
	}
}
