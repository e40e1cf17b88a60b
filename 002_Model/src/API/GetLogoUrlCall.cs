/*
 * Requests the logo URL in the chosen size and reads the URL, height and width from the response's
 * Logo element. The size defaults to Medium and is sent on every call.
 */
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetLogoUrl.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetLogoUrlCall : APICall, IGetLogoUrlCall
	{
		LogoSizeType mLogoSize = LogoSizeType.Medium;

		public GetLogoUrlCall() :
			base()
		{
		}

		public GetLogoUrlCall(IApiSession mgr) :
			base(mgr)
		{
		}

		/// <summary>
		/// Used to cast to this instance to an ApiCall.
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		public LogoSizeType LogoSize
		{
			get { return mLogoSize; }
			set { mLogoSize = value; }
		}

		/// <summary>
		/// Maps the enum to the text placed in the request; any value other than Small, Medium or
		/// Large falls through and yields an empty string.
		/// </summary>
		private string GetLogoSizeString(LogoSizeType size)
		{
			string result = "";
			switch(size)
			{
				case LogoSizeType.Small:
					result = "Small";
					break;
				case LogoSizeType.Medium:
					result = "Medium";
					break;
				case LogoSizeType.Large:
					result = "Large";
					break;
			}
			return result;
		}

		/// <summary>
		/// Executes the GetLogoUrl method.
		/// Can throw eBay.SDK.Model.ErrorException.
		/// </summary>
		/// <returns>Returns the logo information.</returns>
		public ILogoInfo GetLogoURL()
		{
			Verb = "GetLogoURL";

			XmlNode parent;
			XmlDocument doc = CreateRequestXml(out parent);
			// Size is always added, since this call keeps no record of which properties were set.
			XmlUtil.AddChild(doc, parent, "Size", this.GetLogoSizeString(mLogoSize));
			
			XmlDocument ackDoc = Execute(doc);
			ILogoInfo logo = new LogoInfo();
			XPathNavigator ackNav = ackDoc.CreateNavigator();
			// All three fields are read by absolute paths from the same Logo element of the
			// response.
			logo.Url = XmlUtil.GetString(ackNav, "/eBay/Logo/URL");
			logo.Height = XmlUtil.GetInteger(ackNav, "/eBay/Logo/Height");
			logo.Width = XmlUtil.GetInteger(ackNav, "/eBay/Logo/Width");

			return logo;
		}
	}
}
