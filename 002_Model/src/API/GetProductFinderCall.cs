/*
 * Requests product finder definitions for a list of ids at detail level 1 and parses each
 * ProductFinder node of the response into the returned collection.
 */
using System.Data;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetProductFinder.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetProductFinderCall : APICall, IGetProductFinderCall
	{
		public GetProductFinderCall() {}

		public GetProductFinderCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }


		public IProductFinderCollection GetProductFinder(IIntCollection productFinderIds)
		{
			Verb = "GetProductFinder";
			// Assigned on the instance itself, so the value stays on this object after the call.
			DetailLevel = 1;

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			// The container element is added even when the id collection is null, which sends an
			// empty ProductFinderIds element.
			XmlNode pfIdsNode = XmlUtil.AddChild(doc, requestNode, "ProductFinderIds");

			if (productFinderIds != null) {
				foreach (int productFinderId in productFinderIds)  {
					// Each int id is widened to long to match the numeric AddChild overload.
					XmlUtil.AddChild(doc, pfIdsNode, "ProductFinderId", (long)productFinderId);
				}
			}

			XmlDocument responseDoc = Execute(doc);

			IProductFinderCollection finders = new ProductFinderCollection();

			XPathNavigator nav = responseDoc.CreateNavigator();
			XPathNodeIterator nodeIterator = nav.Select("/eBay/ProductFinders/ProductFinder");
			while(nodeIterator.MoveNext())
			{
				IProductFinder finder = ProductFinder.ParseXml(responseDoc, nodeIterator.Current);
				finders.Add(finder);
			}

			return finders;
		}
	}
}
