/*
 * Requests selling pages for several products under one use case and pairs each returned page with
 * the request that asked for it. Each request writes a Product element with product id,
 * characteristic set id and version attributes. The use case is sent by its enum name. After
 * parsing, FindRequest matches each page to a request by product id and copies the characteristic
 * set id and version onto the page.
 */
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetProductSellingPages.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetProductSellingPagesCall : APICall, IGetProductSellingPagesCall
	{
		public GetProductSellingPagesCall() {}

		public GetProductSellingPagesCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }

		/// <summary>
		/// A linear scan that returns the first request whose ProductId equals the given string, or
		/// null if none matches. When product ids repeat, the first request wins.
		/// </summary>
		static ISellingPageRequest FindRequest(ISellingPageRequestCollection reqs, string productId)
		{
			ISellingPageRequest req = null;

			foreach( ISellingPageRequest r in reqs)
			{
				if (r.ProductId == productId)
				{
					req = r;
					break;
				}
			}

			return req;
		}

		public IProductSellingPageCollection GetProductSellingPages(ISellingPageRequestCollection requests, SellingPageUseCases useCase)
		{
			Verb = "GetProductSellingPages";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			XmlNode prodsNode = XmlUtil.AddChild(doc, requestNode, "Products");

			foreach (ISellingPageRequest spr in requests)
			{
				XmlNode prodNode = XmlUtil.AddChild(doc, prodsNode, "Product");
				XmlUtil.AddAttributeNode(doc, prodNode, "productId", spr.ProductId);
				XmlUtil.AddAttributeNode(doc, prodNode, "characteristicSetId", spr.CSId);
				XmlUtil.AddAttributeNode(doc, prodNode, "version", spr.CSVersion);
			}

			// Sent as the enum member's name, not its number.
			XmlUtil.AddChild(doc, requestNode, "UseCase", useCase.ToString());

			XmlDocument responseDoc = Execute(doc);

			IProductSellingPageCollection pgs = new ProductSellingPageCollection();

			XmlNodeList nodes = responseDoc.SelectNodes("/eBay/ProductSellingPages/Products/Product");
			foreach (XmlNode node in nodes)
			{
				IProductSellingPage pg = ProductSellingPage.ParseXml(node);
				ISellingPageRequest req = FindRequest(requests, pg.ProductId);
				// A page whose product id matches no request is dropped, so the result can be
				// shorter than the response.
				if (req != null)
				{
					pg.CSId = req.CSId;
					pg.CSVersion = req.CSVersion;
					pgs.Add(pg);
				}
			}

			return pgs;
		}
	}
}
