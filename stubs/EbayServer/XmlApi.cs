// Stand-in for eBay's old XML API server (api.ebay.com/ws/api.dll) as 002_Model's ApiXmlPoster posts to it:
// a POST to the session Url whose body is <request> with <Verb>, the caller named by <RequestToken> or
// <RequestUserId>/<RequestPassword>; the answer is <eBay> with <EBayTime>, the verb's nodes and any <Errors>.
// Every answer is computed from data.xml and from what was posted before (an item added can then be got,
// feedback left is then listed, a dispute opened can be answered). Also eBay Picture Services' upload
// (a multipart POST of picture files: answered "url;url;") and the pictures uploaded (i.ebayimg.com).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace EbayServer
{
	/// <summary>An error (severity Error) in the answer; the verb stops.</summary>
	public class ApiError : Exception
	{
		public readonly int Code;
		public ApiError(int code, string message) : base(message) { Code = code; }
	}

	/// <summary>One request being answered: the request node, the answer node, the caller.</summary>
	public class XmlCall
	{
		public XElement Req, Out;
		public Store Store;
		public string Me;
		public string R(string name) { var e = Req.Element(name); return e == null || e.Value.Trim().Length == 0 ? null : e.Value.Trim(); }
		public void Add(params object[] content) { Out.Add(content); }
		public void Warn(int code, string message) { XmlApi.AddError(Out, code, message, 2); }
	}

	public partial class XmlApi : IHandler
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		public const string PictureHost = "i.ebayimg.com";

		readonly Dictionary<string, Action<XmlCall>> verbs;

		public XmlApi()
		{
			verbs = new Dictionary<string, Action<XmlCall>>(StringComparer.OrdinalIgnoreCase)
			{
				// 1. items
				{ "GetItem", GetItem }, { "GetItemShipping", GetItemShipping }, { "GetItemTransactions", GetItemTransactions },
				{ "GetHighBidders", GetHighBidders }, { "GetAllBidders", GetAllBidders }, { "GetBidderList", GetBidderList },
				// 2. search and browse
				{ "GetSearchResults", GetSearchResults }, { "GetCategoryListings", GetCategoryListings }, { "GetSellerList", GetSellerList },
				{ "GetSellerEvents", GetSellerEvents }, { "GetStoreDetails", GetStoreDetails },
				// 3. categories and site data
				{ "GetCategories", GetCategories }, { "GetCategory2CS", GetCategory2CS }, { "GetSuggestedCategories", GetSuggestedCategories },
				{ "GeteBayDetails", GeteBayDetails }, { "GeteBayOfficialTime", c => { } }, { "GetDescriptionTemplates", GetDescriptionTemplates },
				{ "GetLogoURL", GetLogoURL }, { "GetFinanceOffers", GetFinanceOffers }, { "GetCategory2FinanceOffer", GetCategory2FinanceOffer },
				{ "GetAttributesCS", GetAttributesCS }, { "GetAttributesXSL", c => XslFiles(c, "AttributesXsl", "attributes") },
				// 4. catalog
				{ "GetProductFinder", GetProductFinder }, { "GetProductFinderXSL", c => XslFiles(c, "ProductFinderXsl", "productFinder") },
				{ "GetProductSearchPage", GetProductSearchPage }, { "GetProductSearchResults", c => ProductSearch(c, "ProductSearchResults") },
				{ "GetProductFamilyMembers", c => ProductSearch(c, "ProductFamilyMembers") }, { "GetProductSellingPages", GetProductSellingPages },
				// 5. selling
				{ "AddItem", c => AddItem(c, true) }, { "VerifyAddItem", c => AddItem(c, false) }, { "ReviseItem", ReviseItem },
				{ "RelistItem", RelistItem }, { "EndItem", EndItem }, { "AddToItemDescription", AddToItemDescription },
				{ "AddSecondChanceItem", c => AddSecondChanceItem(c, true) }, { "VerifyAddSecondChanceItem", c => AddSecondChanceItem(c, false) },
				// 6. sales and checkout
				{ "GetSellerTransactions", GetSellerTransactions }, { "ReviseCheckoutStatus", ReviseCheckoutStatus },
				{ "ReviseCheckoutTransactionDetails", ReviseCheckoutTransactionDetails }, { "AddOrder", AddOrder }, { "GetOrders", GetOrders },
				{ "GetShippingRates", GetShippingRates }, { "SetSellerPaymentAddress", SetSellerPaymentAddress },
				// 7. feedback
				{ "GetFeedback", GetFeedback }, { "LeaveFeedback", LeaveFeedback },
				// 8. My eBay and messages
				{ "GetMyeBay", GetMyeBay }, { "GetWatchList", GetWatchList }, { "GetMemberMessages", GetMemberMessages }, { "AddMemberMessage", AddMemberMessage },
				// 9. disputes
				{ "AddDispute", AddDispute }, { "AddDisputeResponse", AddDisputeResponse }, { "GetDispute", GetDispute },
				{ "GetUserDisputes", GetUserDisputes }, { "SellerReverseDispute", SellerReverseDispute },
				// 10. account and tokens
				{ "GetUser", GetUser }, { "GetToken", GetToken }, { "FetchToken", FetchToken }, { "GetRuName", GetRuName },
				{ "GetAccount", GetAccount }, { "GetAPIAccessRules", GetAPIAccessRules }, { "ValidateTestUserRegistration", ValidateTestUserRegistration },
				{ "SetReturnURL", SetReturnURL }, { "GetReturnURL", GetReturnURL },
				// 11. notification preferences
				{ "GetNotificationPreferences", GetNotificationPreferences }, { "SetNotificationPreferences", SetNotificationPreferences },
			};
		}

		public bool Handle(Request request, Store store)
		{
			string type = request.Context.Request.ContentType ?? "";
			if (request.Method == "POST" && type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase)
				&& request.Body.IndexOf("urn:ebay:apis:eBLBaseComponents", StringComparison.Ordinal) < 0)
				return UploadPictures(request, store);
			if (request.Method == "GET" && request.Path.StartsWith("/eps/"))
				return ServePicture(request, store);
			if (request.Method != "POST" || request.Body.IndexOf("<request", StringComparison.Ordinal) < 0)
				return false;
			XElement req;
			try { req = XDocument.Parse(request.Body).Root; }
			catch (Exception) { return false; }
			if (req.Name != "request")
				return false;

			var call = new XmlCall { Req = req, Store = store, Out = new XElement("eBay", new XElement("EBayTime", T(DateTime.UtcNow))) };
			string verb = request.Header("X-EBAY-API-CALL-NAME") ?? "";
			lock (store.Data)
			{
				try
				{
					// eBay's XML API takes the call's name, level and site from the headers, as ApiXmlPoster sends them.
					if (verb != (call.R("Verb") ?? verb) || request.Header("X-EBAY-API-COMPATIBILITY-LEVEL") == null || request.Header("X-EBAY-API-SITEID") == null)
						throw new ApiError(10, "The X-EBAY-API-CALL-NAME, X-EBAY-API-COMPATIBILITY-LEVEL and X-EBAY-API-SITEID headers must name the call.");
					Action<XmlCall> answer;
					if (!verbs.TryGetValue(verb, out answer))
						throw new ApiError(2, "Unsupported verb: " + verb);
					Authenticate(call, verb);
					CountCall(call, verb);
					answer(call);
				}
				catch (ApiError e) { AddError(call.Out, e.Code, e.Message, 1); }
			}
			request.Reply("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + call.Out.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
			return true;
		}

		/// <summary>Adds an error in the shape APIException.Parse reads (severity code 1: error, 2: warning).</summary>
		public static void AddError(XElement answer, int code, string message, int severity)
		{
			XElement errors = answer.Element("Errors");
			if (errors == null) answer.Add(errors = new XElement("Errors"));
			errors.Add(new XElement("Error", new XElement("Code", code), new XElement("ErrorClass", 2),
				new XElement("SeverityCode", severity), new XElement("Severity", severity == 1 ? "SeriousError" : "Warning"),
				new XElement("Line", 0), new XElement("Column", 0), new XElement("ShortMessage", message), new XElement("LongMessage", message)));
		}

		// ---- the caller: a token (checked, refreshed near its end) or a user id and password ----

		static void Authenticate(XmlCall c, string verb)
		{
			string token = c.R("RequestToken");
			if (!string.IsNullOrEmpty(token))
			{
				XElement t = c.Store.Find("tokens", "value", token);
				if (t == null) throw new ApiError(931, "Validation of the authentication token in API request failed.");
				DateTime expires = D(A(t, "expires"));
				if (expires <= DateTime.UtcNow) throw new ApiError(932, "Auth token is hard expired.");
				c.Me = A(t, "user");
				if (expires - DateTime.UtcNow < TimeSpan.FromDays(7))
					c.Add(new XElement("RefreshedToken", A(NewToken(c.Store, c.Me), "value")));
				else if (expires - DateTime.UtcNow < TimeSpan.FromDays(30))
					c.Add(new XElement("TokenHardExpirationWarning", new XElement("HardExpirationDate", T(expires))));
				return;
			}
			c.Me = c.R("RequestUserId");
			if (string.IsNullOrEmpty(c.Me)) { c.Me = null; return; }
			XElement user = User(c.Store, c.Me);
			string password = user == null ? null : A(user, "password");
			if (user == null || (password != null && c.R("RequestPassword") != null && password != c.R("RequestPassword")))
				throw new ApiError(35, "Sorry, the user ID or password you entered is invalid.");
		}

		static readonly string[] TimeNames = { "start", "end", "time", "expires", "created", "modified", "registered", "startTime", "endTime" };

		/// <summary>Relative times of the data ("+3d") become absolute when the data is loaded, so that they stay put.</summary>
		internal static void FixTimes(Store store)
		{
			foreach (XAttribute a in store.Data.Descendants().Attributes().Where(a => TimeNames.Contains(a.Name.LocalName)).ToList())
				if (a.Value.Length > 1 && (a.Value[0] == '+' || a.Value[0] == '-') && "dhm".IndexOf(a.Value[a.Value.Length - 1]) >= 0)
					a.Value = T(D(a.Value));
		}

		static XElement NewToken(Store store, string user)
		{
			var t = new XElement("token", new XAttribute("value", "AgAAAA**" + Guid.NewGuid().ToString("N")), new XAttribute("user", user),
				new XAttribute("expires", T(DateTime.UtcNow.AddDays(540))));
			store.Section("tokens").Add(t);
			return t;
		}

		static string MeRequired(XmlCall c)
		{
			if (c.Me == null) throw new ApiError(930, "The API request needs a token or a user id.");
			return c.Me;
		}

		static void CountCall(XmlCall c, string verb)
		{
			XElement counts = c.Store.Section("callCounts");
			XElement n = counts.Elements("call").FirstOrDefault(e => (string)e.Attribute("name") == verb);
			if (n == null) counts.Add(n = new XElement("call", new XAttribute("name", verb), new XAttribute("count", 0)));
			n.SetAttributeValue("count", (int)n.Attribute("count") + 1);
		}

		// ---- reading the data: a value is an attribute or a child element ----

		public static string A(XElement e, params string[] names)
		{
			if (e == null) return null;
			foreach (string name in names)
			{
				XAttribute a = e.Attributes().FirstOrDefault(x => string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
				if (a != null) return a.Value;
				XElement c = e.Elements().FirstOrDefault(x => string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));
				if (c != null && !c.HasElements) return c.Value;
			}
			return null;
		}

		public static decimal M(string s) { decimal d; return decimal.TryParse(s, NumberStyles.Float, Inv, out d) ? d : 0m; }
		public static int I(string s) { decimal d; return decimal.TryParse(s, NumberStyles.Float, Inv, out d) ? (int)d : 0; }
		public static bool B(string s) { return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase); }
		public static string T(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss", Inv); }
		public static string N(decimal d) { return d.ToString("0.00", Inv); }

		/// <summary>A time of the data: absolute (GMT), or relative to now such as "+3d", "-2h", "+30m".</summary>
		public static DateTime D(string s)
		{
			if (string.IsNullOrEmpty(s)) return DateTime.MinValue;
			s = s.Trim();
			if ((s[0] == '+' || s[0] == '-') && "dhm".IndexOf(s[s.Length - 1]) >= 0)
			{
				double n = double.Parse(s.Substring(0, s.Length - 1), Inv);
				char unit = s[s.Length - 1];
				return DateTime.UtcNow.Add(unit == 'd' ? TimeSpan.FromDays(n) : unit == 'h' ? TimeSpan.FromHours(n) : TimeSpan.FromMinutes(n));
			}
			return DateTime.Parse(s, Inv, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
		}

		static IEnumerable<XElement> All(Store s, string section) { return s.Section(section).Elements(); }

		static XElement User(Store s, string id)
		{
			return id == null ? null : All(s, "users").FirstOrDefault(u => string.Equals(A(u, "id", "userId", "name"), id, StringComparison.OrdinalIgnoreCase));
		}

		static long NextId(Store s, string section, long first)
		{
			long n, max = All(s, section).Select(e => long.TryParse(A(e, "id"), out n) ? n : 0).DefaultIfEmpty(first - 1).Max();
			return Math.Max(max + 1, first);
		}

		static XElement Ensure(XElement parent, string name)
		{
			XElement e = parent.Element(name);
			if (e == null) parent.Add(e = new XElement(name));
			return e;
		}

		static IEnumerable<T> Page<T>(IEnumerable<T> list, int perPage, int page)
		{
			if (perPage <= 0) return list;
			return list.Skip(Math.Max(page - 1, 0) * perPage).Take(perPage);
		}

		static int Pages(int count, int perPage) { return perPage <= 0 ? 1 : Math.Max(1, (count + perPage - 1) / perPage); }

		// ---- picture upload (eBay Picture Services) ----

		/// <summary>The posted bytes.</summary>
		static byte[] Raw(Request request) { return request.Data; }

		/// <summary>Each file part of the multipart POST becomes a picture; the answer is their Urls, each followed by ';'.</summary>
		bool UploadPictures(Request request, Store store)
		{
			string type = request.Context.Request.ContentType;
			int b = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
			if (b < 0) return false;
			string boundary = "--" + type.Substring(b + 9).Trim('"', ' ');
			Encoding bytes = Encoding.GetEncoding("iso-8859-1");   // one char per byte: the parts keep their bytes
			var urls = new StringBuilder();
			XElement pictures = store.Section("pictures");
			foreach (string part in bytes.GetString(Raw(request)).Split(new[] { boundary }, StringSplitOptions.None))
			{
				int headEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
				if (headEnd < 0) continue;
				string head = part.Substring(0, headEnd);
				int f = head.IndexOf("filename=\"", StringComparison.OrdinalIgnoreCase);
				if (f < 0) continue;
				string file = head.Substring(f + 10, head.IndexOf('"', f + 10) - f - 10);
				string data = part.Substring(headEnd + 4);
				if (data.EndsWith("\r\n")) data = data.Substring(0, data.Length - 2);
				lock (store.Data)
				{
					string id = NextId(store, "pictures", 1).ToString(Inv);
					string ext = System.IO.Path.GetExtension(file.Replace('\\', '/'));
					string url = "http://" + PictureHost + "/eps/" + id + (ext.Length > 0 ? ext : ".jpg");
					pictures.Add(new XElement("picture", new XAttribute("id", id), new XAttribute("file", file), new XAttribute("url", url),
						Convert.ToBase64String(bytes.GetBytes(data))));
					urls.Append(url).Append(';');
				}
			}
			if (urls.Length == 0) request.Reply("No picture file in the upload", "text/plain", 400);
			else request.Reply(urls.ToString(), "text/plain");
			return true;
		}

		bool ServePicture(Request request, Store store)
		{
			XElement p;
			lock (store.Data)
				p = All(store, "pictures").FirstOrDefault(e => new Uri(A(e, "url")).AbsolutePath == request.Path);
			if (p == null) return false;
			request.Reply(Convert.FromBase64String(p.Value), "image/" + System.IO.Path.GetExtension(request.Path).TrimStart('.').Replace("jpg", "jpeg"));
			return true;
		}
	}
}
