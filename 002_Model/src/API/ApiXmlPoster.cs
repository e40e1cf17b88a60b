using System;
using System.IO;
using System.Net;
using System.Xml;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Posts request Xml to the session's Url with the eBay API headers and returns the response text.
	/// Verb, SiteId and DetailLevel not set here are read from the request.
	/// </summary>
	public class ApiXmlPoster : IApiXmlPoster
	{
		private IApiSession mSession;
		private int mCompatibilityLevel;
		private int mTimeout;
		private SiteIdEnum mSiteId = SiteIdEnum.NONE;
		private string mVerb;
		private int mDetailLevel = -1;
		private IKeyValueCollection mHeaders = new KeyValueCollection();

		public ApiXmlPoster(IApiSession session, int compatibilityLevel, int timeout)
		{
			mSession = session;
			mCompatibilityLevel = compatibilityLevel;
			mTimeout = timeout;
		}

		public IApiSession ApiCallSession { get { return mSession; } set { mSession = value; } }
		public int CompatibilityLevel { get { return mCompatibilityLevel; } set { mCompatibilityLevel = value; } }
		public int Timeout { get { return mTimeout; } set { mTimeout = value; } }
		public SiteIdEnum SiteId { get { return mSiteId; } set { mSiteId = value; } }
		public string Verb { get { return mVerb; } set { mVerb = value; } }
		public int DetailLevel { get { return mDetailLevel; } set { mDetailLevel = value; } }
		public IKeyValueCollection AdditionalHttpHeaders { get { return mHeaders; } set { mHeaders = value; } }

		public string RawServerName
		{
			get { return new Uri(mSession.Url).Host; }
		}

		public string PostXml(XmlDocument xml)
		{
			return PostXmlText(xml.OuterXml);
		}

		public string PostXmlFile(string xmlFilePath)
		{
			return PostXmlText(File.ReadAllText(xmlFilePath));
		}

		public string PostXmlText(string reqXml)
		{
			XmlDocument req = new XmlDocument();
			req.LoadXml(reqXml);
			string verb = mVerb != null ? mVerb : FromRequest(req, "Verb", "");
			string siteId = mSiteId != SiteIdEnum.NONE ? ((int)mSiteId).ToString()
				: FromRequest(req, "SiteId", ((int)mSession.ApiCallCommon.SiteId).ToString());
			string detailLevel = mDetailLevel >= 0 ? mDetailLevel.ToString() : FromRequest(req, "DetailLevel", "0");

			System.Text.Encoding enc = System.Text.Encoding.GetEncoding(mSession.Encoding != null ? mSession.Encoding : "UTF-8");
			byte[] body = enc.GetBytes(reqXml);

			HttpWebRequest http = (HttpWebRequest)WebRequest.Create(mSession.Url);
			http.Method = "POST";
			http.ContentType = "text/xml";
			http.ContentLength = body.Length;
			if (mTimeout > 0) http.Timeout = mTimeout;
			http.Headers.Add("X-EBAY-API-COMPATIBILITY-LEVEL", mCompatibilityLevel.ToString());
			http.Headers.Add("X-EBAY-API-SESSION-CERTIFICATE", mSession.Developer + ";" + mSession.Application + ";" + mSession.Certificate);
			http.Headers.Add("X-EBAY-API-DEV-NAME", mSession.Developer);
			http.Headers.Add("X-EBAY-API-APP-NAME", mSession.Application);
			http.Headers.Add("X-EBAY-API-CERT-NAME", mSession.Certificate);
			http.Headers.Add("X-EBAY-API-CALL-NAME", verb);
			http.Headers.Add("X-EBAY-API-SITEID", siteId);
			http.Headers.Add("X-EBAY-API-DETAIL-LEVEL", detailLevel);
			foreach (IKeyValue header in mHeaders)
				http.Headers.Add(header.Key, header.Value);

			using (Stream s = http.GetRequestStream())
				s.Write(body, 0, body.Length);
			using (HttpWebResponse resp = (HttpWebResponse)http.GetResponse())
			using (StreamReader reader = new StreamReader(resp.GetResponseStream(), enc))
				return reader.ReadToEnd();
		}

		private static string FromRequest(XmlDocument req, string name, string dflt)
		{
			XmlNode n = req.SelectSingleNode("/request/" + name);
			return n != null ? n.InnerText : dflt;
		}
	}
}
