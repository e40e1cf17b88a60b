/*
 * Requests one listing by id and parses the Item element. It then attaches any attribute sets and
 * product info found elsewhere in the response to that same item. Only properties whose setters
 * have run are written into the request, and the props table records which ones have run.
 */
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using eBay.SDK.Model;
using eBay.SDK.Model.Attributes;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetItem.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetItemCall : APICall, IGetItemCall
	{
		string itemId;

		/// <summary>
		/// Records which setters have run; only the presence of a key matters, never its stored
		/// value.
		/// </summary>
		Hashtable props = new Hashtable();
		/// <summary>
		/// Defaults to true, but it is sent only after DescFormat has been assigned explicitly.
		/// </summary>
		bool mDescFormat = true;


		public GetItemCall() :
			base()
		{
		}

		/// <summary>
		/// Use this constructor for standalone calls.
		/// </summary>
		/// <param name="mgr"></param>
		public GetItemCall(IApiSession mgr) :
			base(mgr)
		{
		}

		/// <summary>
		/// Cast to ApiCall
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		/// <summary>
		/// Required. The eBay generated item id to retrieve.
		/// </summary>
		public string ItemId
		{
			get { return itemId; }
			set
			{
				itemId = value;
				props["itemId"] = true;
			}
		}

		public bool DescFormat
		{
			get { return mDescFormat; }
			set
			{
				mDescFormat = value;
				props["DescFormat"] = true;
			}
		}

		public IItem GetItem()
		{
			Verb = "GetItem";

			XmlNode parent;
			XmlDocument xmlRequest = CreateRequestXml(out parent);

			// The key exists once ItemId has been assigned, even if the value assigned was null.
			if (props.ContainsKey("itemId"))
				XmlUtil.AddChild(xmlRequest, parent, "Id", itemId);

			if (props.ContainsKey("DescFormat"))
				XmlUtil.AddChild(xmlRequest, parent, "DescFormat", mDescFormat);

			XmlDocument xmlAckDoc = Execute(xmlRequest);
			XPathNavigator nav = xmlAckDoc.CreateNavigator();
			XPathNodeIterator iter = nav.Select("/eBay/Item");
			Item item = null;
			if (iter.MoveNext())
				item = Item.ParseXml(iter.Current);

			// Stays null when the response has no AttributeSet nodes, so the item's Attributes are
			// left as they are.
			IAttributeSetCollection collection = null;
			iter = nav.Select("/eBay/Attributes/AttributeSet");
			while (iter.MoveNext())
			{
				if (collection == null)
					collection = new AttributeSetCollection();
				IAttributeSet set = AttributeSet.FromXml(iter.Current);
				collection.Add(set);
			}

			if (collection != null)
			{
				// An Attributes container is created only when missing, so an existing one keeps
				// its other data and only AttributeSets is replaced.
				if (item.Attributes == null)
					item.Attributes = new Attributes();
				item.Attributes.AttributeSets = collection;
			}
			
			// Cleared first so that ProductInfo reflects only this response's ProductInfo node, or
			// stays null when there is none.
			item.ProductInfo = null;
			iter = nav.Select("/eBay/ProductInfo");
			if (iter.MoveNext())
			{
				item.ProductInfo = ProductInfo.ParseXml(iter.Current);
			}

			return item;
		}


	}
}
