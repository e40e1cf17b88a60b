/*
 * Sends product search requests and collects the parsed search responses. SearchRequests must be
 * non-null. Each request becomes a SearchRequest element with id and characteristicSetId
 * attributes and an always-present PageNumber. MaxLineCount, MaxChildrenPerFamily and
 * SortAttribute are added only when nonzero. A QueryAttributes element holds each query
 * attribute's own XML. Response nodes under ProductSearchResults/SearchResponses are parsed in
 * order by SearchResponse.ParseXml.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;
using eBay.SDK.Model.Attributes;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetProductSearchResults.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetProductSearchResultsCall : APICall, IGetProductSearchResultsCall{
		/// <summary>
		/// The setter records nothing in ModifiedProperties, because the call checks this field for
		/// null directly.
		/// </summary>
		ISearchRequestCollection		mSearchRequests = null;

		public GetProductSearchResultsCall() {}

		public GetProductSearchResultsCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }

		public ISearchRequestCollection SearchRequests
		{
			get {return mSearchRequests;}
			set
			{
				mSearchRequests = value;
			}
		}

		public ISearchResponseCollection GetProductSearchResults()
		{
			Verb = "GetProductSearchResults";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			// An empty collection passes this check and sends an empty SearchRequests element.
			if (mSearchRequests == null)
				throw new MissingPropertyException("GetProductSearchResultsCall", "SearchRequests");

			XmlNode srsNode = XmlUtil.AddChild(doc, requestNode, "SearchRequests");

			foreach (ISearchRequest req in mSearchRequests)
			{
				XmlNode req2Node = XmlUtil.AddChild(doc,srsNode,"SearchRequest");
				XmlUtil.AddAttributeNode(doc, req2Node, "id", req.Id.ToString());
				XmlUtil.AddAttributeNode(doc, req2Node, "characteristicSetId", req.CSId.ToString());
				if (req.MaxLineCount != 0)
					XmlUtil.AddChild(doc, req2Node, "MaxLineCount", req.MaxLineCount.ToString());
				// As with the other counts, 0 means the element is left out.
				if (req.MaxChildrenPerFamily != 0)
					XmlUtil.AddChild(doc, req2Node, "MaxChildrenPerFamily", req.MaxChildrenPerFamily.ToString());
				XmlUtil.AddChild(doc, req2Node, "PageNumber", req.PageNumber.ToString());

				if (req.SortAttributeId != 0)
				{
					XmlNode saNode = XmlUtil.AddChild(doc, req2Node, "SortAttribute");
					XmlUtil.AddAttributeNode(doc, saNode, "id", req.SortAttributeId.ToString());
				}

				// Always added, and left empty when a request has no query attributes.
				XmlNode qaNode = XmlUtil.AddChild(doc, req2Node, "QueryAttributes");

				// The foreach casts each element to Attribute, so an element of another type
				// throws InvalidCastException.
				foreach (eBay.SDK.Model.Attributes.Attribute attr in req.QueryAttributes)
				{
					// The node is created by doc itself, because XmlNode.AppendChild rejects a
					// node that belongs to a different XmlDocument.
					XmlNode attrNode = attr.ToXml(doc);
					qaNode.AppendChild(attrNode);
				}
			}

			XmlDocument responseDoc = Execute(doc);

			ISearchResponseCollection resps = new SearchResponseCollection();

			XPathNavigator nav = responseDoc.CreateNavigator();
			XPathNodeIterator nodeIterator = nav.Select("/eBay/ProductSearchResults/SearchResponses/SearchResponse");
			while(nodeIterator.MoveNext())
			{
				ISearchResponse resp = SearchResponse.ParseXml(nodeIterator.Current);
				resps.Add(resp);
			}

			return resps;
		}
	}
}
