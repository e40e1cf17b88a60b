/*
 * Asks for an RuName and returns the trimmed RuName text from the response. UseCaseId is sent only
 * after assignment through its setter. Because that check is on assignment rather than value,
 * assigning null still marks it to be sent.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetRuNameCall.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetRuNameCall : APICall, IGetRuNameCall
	{
		string mUseCaseId = null;

		#region constructors
		public GetRuNameCall()
		{}

		public GetRuNameCall(IApiSession mgr):base(mgr)
		{}
		#endregion

		public IAPICall ApiCall { get { return this; } }

		public string UseCaseId
		{
			get{return mUseCaseId;}
			set
			{
				mUseCaseId = value;
				ModifiedProperties.AddUnique("UseCaseId");
			}
		}

		public string GetRuName()
		{
			Verb = "GetRuName";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			// Tests ModifiedProperties, not whether mUseCaseId holds a value.
			if (ModifiedProperties.Contains("UseCaseId"))
				XmlUtil.AddChild(doc, requestNode, "UseCaseId", mUseCaseId);

			XmlDocument responseDoc = Execute(doc);
			XPathNavigator nav = responseDoc.CreateNavigator();

			return XmlUtil.GetStringTrim(nav, "/eBay/RuName");
		}
	}
}
