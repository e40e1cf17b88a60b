/*
 * Sends a GetProductFamilyMembers request built from a collection of search requests and returns
 * the parsed search responses. SearchRequests has to be set before the call, or
 * MissingPropertyException is thrown. Its setter records nothing in ModifiedProperties, because
 * the call tests the field for null directly. For each request, the id and characteristic set id
 * become attributes, MaxLineCount and SortAttribute are added only when nonzero, PageNumber is
 * always added, and a ProductId is required. Response nodes are parsed by SearchResponse.ParseXml
 * in document order.
 */
using System.Data;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetProductFamilyMembers.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetProductFamilyMembersCall : APICall, IGetProductFamilyMembersCall
	{
		ISearchRequestCollection		mSearchRequests = null;

		public GetProductFamilyMembersCall() {}

		public GetProductFamilyMembersCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }

		public ISearchRequestCollection SearchRequests
		{
			get {return mSearchRequests;}
			set
			{
				mSearchRequests = value;
			}
		}

		public ISearchResponseCollection GetProductFamilyMembers()
		{
			Verb = "GetProductFamilyMembers";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			if (mSearchRequests == null)
				throw new MissingPropertyException("GetProductFamilyMembersCall", "SearchRequests");

			XmlNode srsNode = XmlUtil.AddChild(doc, requestNode, "SearchRequests");

			foreach (ISearchRequest req in mSearchRequests)
			{
				XmlNode req2Node = XmlUtil.AddChild(doc,srsNode,"SearchRequest");
				XmlUtil.AddAttributeNode(doc, req2Node, "id", req.Id.ToString());
				XmlUtil.AddAttributeNode(doc, req2Node, "characteristicSetId", req.CSId.ToString());
				// Zero counts as not set here and below, so a value of 0 omits the element
				// entirely.
				if (req.MaxLineCount != 0)
					XmlUtil.AddChild(doc, req2Node, "MaxLineCount", req.MaxLineCount.ToString());
				// A null ProductId on any request aborts the whole call with SdkException before
				// anything is sent, even if earlier requests were complete.
				if (req.ProductId == null)
					throw new SdkException("GetProductFamilyMembersCall: ProductId is not set.");
				XmlNode prodNode = XmlUtil.AddChild(doc, req2Node, "Product");
				XmlUtil.AddAttributeNode(doc, prodNode, "id", req.ProductId);
				// Written for every request, even when the page number is 0.
				XmlUtil.AddChild(doc, req2Node, "PageNumber", req.PageNumber.ToString());

				if (req.SortAttributeId != 0)
				{
					XmlNode saNode = XmlUtil.AddChild(doc, req2Node, "SortAttribute");
					XmlUtil.AddAttributeNode(doc, saNode, "id", req.SortAttributeId.ToString());
				}
			}

			XmlDocument responseDoc = Execute(doc);

			ISearchResponseCollection resps = new SearchResponseCollection();

			XPathNavigator nav = responseDoc.CreateNavigator();
			XPathNodeIterator nodeIterator = nav.Select("/eBay/ProductFamilyMembers/SearchResponses/SearchResponse");
			while(nodeIterator.MoveNext())
			{
				ISearchResponse resp = SearchResponse.ParseXml(nodeIterator.Current);
				resps.Add(resp);
			}

			return resps;
		}
	}
}
