// Stand-in for the maker's servers as 006 (Prospector) reaches them, and for eBay's sign-in page:
// - the licence and bid server (as1.moxieproxy.com: /ar register, /av validate, /acu change user, /ace, /asc ...):
//   it always refuses. The answer is the XML of 006's ResponseRec telling the client to show the refusal as an
//   error and to clear its licence id; no licence is ever granted.
//   Each request is kept in the data's <licenceRequests> (its path).
// - the maker's web pages (www.moxieproxy.com: index, download, versions, help/*.htm, ebay.php, half.php) and the
//   help hosts named in the code: a plain page naming what was asked for.
// - eBay's sign-in (signin.ebay.com/ws/eBayISAPI.dll?SignIn&runame=..&sid=..): a form checked against the
//   <users> of the data; a user who signs in with a sid is added to <signIns> (secretId, user), where the
//   API's FetchToken finds the sign-in and hands out the token.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;

namespace EbayServer
{
	public class MakerSite : IHandler
	{
		public const string LicenceHost = "as1.moxieproxy.com", SignInHost = "signin.ebay.com";
		static readonly string[] PageHosts = { "www.moxieproxy.com", "moxieproxy.com", "help.example", "www.bidhelp.example" };

		// What each licence-server request is, named in its refusal.
		static readonly Dictionary<string, string> LicenceRequests = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "/ar", "The registration" }, { "/av", "The licence check" }, { "/acu", "The change of your details" },
			{ "/ace", "The change of server e-mail notifications" }, { "/asc", "The cancelling of server bids" },
		};

		// The maker's pages that the program opens (Help > Contents, Home, Download, Upgrade), by path.
		static readonly Dictionary<string, string> PageNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "/", "Home" }, { "/index.htm", "Home" }, { "/download.htm", "Download" }, { "/versions.htm", "Versions and upgrades" },
			{ "/help/help.htm", "Help contents" },
		};

		public bool Handle(Request request, Store store)
		{
			if (request.Host == LicenceHost)
			{
				lock (store.Data)	// each request is kept, as a licence server logs them
					store.Section("licenceRequests").Add(new XElement("request", new XAttribute("path", request.Path)));
				request.Reply(Refusal(request.Path).ToString(), "text/xml; charset=utf-8");
			}
			else if (request.Host == SignInHost && request.Path.Equals("/ws/eBayISAPI.dll", StringComparison.OrdinalIgnoreCase))
				SignIn(request, store);
			else if (PageHosts.Contains(request.Host))
				return Page(request);
			else
				return false;
			return true;
		}

		/// <summary>The licence server's answer (006's ResponseRec): refused, shown as an error, licence id cleared.</summary>
		static XElement Refusal(string path)
		{
			string what;
			if (!LicenceRequests.TryGetValue(path, out what))
				what = "The request " + path.TrimStart('/');
			return new XElement("ResponseRec",
				new XElement("LID", ""), new XElement("LicDesc", ""),
				new XElement("ClientMsg", what + " was refused: this copy of Prospector has no valid licence."),
				new XElement("SearchLimit", 0), new XElement("SnipeLimit", 0),
				new XElement("ActionClientShowMessage", false), new XElement("ActionClientShowError", true),
				new XElement("ActionClientClearLicense", true), new XElement("ActionClientShutdown", false));
		}

		/// <summary>A maker's page: a plain page naming what was asked for; false for other files (downloads).</summary>
		static bool Page(Request request)
		{
			string path = request.Path, file = path.Substring(path.LastIndexOf('/') + 1), name, body;
			string site = request.Query["site"], id = request.Query["id"];
			if (file.Equals("ebay.php", StringComparison.OrdinalIgnoreCase) && id != null)
			{
				name = "eBay item " + id + (string.IsNullOrEmpty(site) ? "" : " (eBay " + site + ")");
				body = Link("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + Uri.EscapeDataString(id), "View the item on eBay");
			}
			else if (file.Equals("half.php", StringComparison.OrdinalIgnoreCase) && id != null)
			{
				name = "Half.com product " + id;
				body = Link("http://product.half.ebay.com/" + id, "View the product on Half.com");
			}
			else if (PageNames.TryGetValue(path, out name))
				body = "";
			else if (file.EndsWith(".htm", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".html", StringComparison.OrdinalIgnoreCase))
			{
				name = (path.IndexOf("/help/", StringComparison.OrdinalIgnoreCase) >= 0 || request.Host.StartsWith("help.") ? "Help: " : "")
					+ file.Substring(0, file.LastIndexOf('.'));
				body = "";
			}
			else
				return false;
			request.Reply(Html("Prospector - " + name, "<p>The maker's page \"" + WebUtility.HtmlEncode(name) + "\" ("
				+ WebUtility.HtmlEncode(request.Host + request.Context.Request.Url.PathAndQuery) + ").</p>" + body));
			return true;
		}

		/// <summary>eBay's sign-in: the form (GET), or the user's id and password checked (POST); with a sid, the sign-in is kept for FetchToken.</summary>
		static void SignIn(Request request, Store store)
		{
			var form = request.Method == "POST" ? HttpUtility.ParseQueryString(request.Body) : request.Query;
			string runame = form["runame"] ?? "", sid = form["sid"] ?? "", user = form["userid"], error = "";
			if (request.Method == "POST")
			{
				XElement account = Account(store, user);
				if (account == null || XmlApi.A(account, "password") != null && XmlApi.A(account, "password") != form["pass"])
					error = "<p class=\"error\">The user ID or password you entered is invalid.</p>";
				else
				{
					user = XmlApi.A(account, "id", "userId", "name");
					string done = "You are signed in as " + WebUtility.HtmlEncode(user) + ".";
					if (sid.Length > 0)
					{
						lock (store.Data)
						{
							store.Section("signIns").Elements().Where(s => XmlApi.A(s, "secretId") == sid).Remove();
							store.Section("signIns").Add(new XElement("signIn", new XAttribute("secretId", sid), new XAttribute("user", user),
								new XAttribute("runame", runame), new XAttribute("time", XmlApi.T(DateTime.UtcNow))));
						}
						done += " You have agreed to let " + WebUtility.HtmlEncode(runame) + " use your eBay account. Return to the application to finish.";
					}
					request.Reply(Html("Sign in complete", "<p>" + done + "</p>"));
					return;
				}
			}
			request.Reply(Html("Sign in", error
				+ "<form name=\"SignInForm\" id=\"SignInForm\" method=\"post\" action=\"/ws/eBayISAPI.dll?SignIn\">"
				+ (runame.Length > 0 ? "<p>Sign in to let " + WebUtility.HtmlEncode(runame) + " use your eBay account.</p>" : "")
				+ "<input type=\"hidden\" name=\"runame\" value=\"" + WebUtility.HtmlEncode(runame) + "\"/>"
				+ "<input type=\"hidden\" name=\"sid\" value=\"" + WebUtility.HtmlEncode(sid) + "\"/>"
				+ "User ID <input type=\"text\" name=\"userid\" value=\"" + WebUtility.HtmlEncode(user ?? "") + "\"/> "
				+ "Password <input type=\"password\" name=\"pass\"/> <input type=\"submit\" value=\"Sign in\"/></form>"));
		}

		static XElement Account(Store store, string user)
		{
			if (string.IsNullOrEmpty(user))
				return null;
			lock (store.Data)
				return store.Section("users").Elements().FirstOrDefault(u => string.Equals(XmlApi.A(u, "id", "userId", "name"), user, StringComparison.OrdinalIgnoreCase));
		}

		static string Link(string url, string text)
		{
			return "<p><a href=\"" + WebUtility.HtmlEncode(url) + "\">" + WebUtility.HtmlEncode(text) + "</a></p>";
		}

		static string Html(string title, string body)
		{
			return "<html><head><title>" + WebUtility.HtmlEncode(title) + "</title></head><body><h1>" + WebUtility.HtmlEncode(title) + "</h1>" + body + "</body></html>";
		}
	}
}
