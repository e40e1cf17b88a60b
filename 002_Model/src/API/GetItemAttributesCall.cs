using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;
using eBay.SDK.Model.Attributes;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetItemAttributesCall.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GetItemAttributesCall : APICall, eBay.SDK.API.IGetItemAttributesCall
	{
		private string mItemId;
		private IProductInfo mProductInfo = null;


		public GetItemAttributesCall() :
			base()
		{
		}

		/// <summary>
		/// Use this constructor for standalone calls.
		/// </summary>
		/// <param name="mgr"></param>
		public GetItemAttributesCall(IApiSession mgr):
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
		/// Required. eBay generated item id to retrieve.
		/// </summary>
		public string ItemId
		{
			get { return mItemId; }
			set
			{
				mItemId = value;
				ModifiedProperties.AddUnique("ItemId");
			}
		}

		/// <summary>
		/// Used to get product information for the listing 
		/// </summary>
		/// <returns>Return ProductInfo </returns>

		public IProductInfo ProductInfo
		{
			get { return mProductInfo; }
		}
		/// <summary>
		/// Executes the GetItemAttributesCall call.
		/// </summary>
		/// <returns></returns>
		public IAttributeSetCollection GetItemAttributes()
		{
			// Reuses the GetItem verb, and only the Attributes and ProductInfo parts of the
			// response are read. DetailLevel and CompatibilityLevel are fixed here, replacing any
			// values set before the call.
			Verb = "GetItem";
			DetailLevel = 16;
			CompatibilityLevel = 323;

			XmlNode parent;
			XmlDocument doc = CreateRequestXml(out parent);
			// The item id is sent as the Id element, not ItemId.
			XmlUtil.AddChild(doc, parent, "Id", mItemId);

			XmlDocument ackDoc = Execute(doc);
			IAttributeSetCollection results = new AttributeSetCollection();
			XPathNavigator nav = ackDoc.CreateNavigator();
			XPathNodeIterator iter = nav.Select("/eBay/Attributes/AttributeSet");
			while (iter.MoveNext())
			{
				IAttributeSet set = AttributeSet.FromXml(iter.Current);
				results.Add(set);
			}

			// Cleared first so a ProductInfo from an earlier call on this instance does not
			// outlive a response without one.
			mProductInfo = null;
			iter = nav.Select("/eBay/ProductInfo");
			if (iter.MoveNext())
			{
				mProductInfo = eBay.SDK.Model.Item.ProductInfo.ParseXml(iter.Current);
			}
			return results;
		}
	}
}
