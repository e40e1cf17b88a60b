// Stand-in for eBay's web pages and the other web services that 006 (Prospector) fetches or shows in its browser,
// reached through http_proxy and answered by the Host header:
// - item pages: cgi*.ebay.*/ws/eBayISAPI.dll?ViewItem&item=ID, cgi.ebay.com/Title-Words/ID?cmd=ViewItem, www.ebay.com/itm/..;
// - search pages (search.ebay.com GetResult / AdvSearch / SaleSearch?sass=, search-completed, search.stores, stores.ebay.com/Store,
//   offer.ebay.com ViewBidItems&userid= and ViewBids&item=, feedback.ebay.com ViewFeedback2, www.ebay.com home, my.ebay.com,
//   viv.ebay.com EbayTime): item links "/ID?cmd=ViewItem" and a next-page arrow, as the captured-search reader looks for them;
// - the bid form: k2b-bulk.ebay.*?MfcISAPICommand=MakeBid&item= (form MakeBidForm, field maxbid), its post to offer.ebay.com
//   (review: ConfirmBidForm with userid and pass), the confirm post (the Trading API's PlaceOffer records the bid or purchase)
//   and the result page ("You are the current high bidder", "You have been outbid", "You have bought this item");
// - RSS 2.0 of a search (rss.api.ebay.com/ws/rssapi, or a search page with rss=1), the Shopping API (open.api.ebay.com/shopping:
//   FindHalfProducts, GetMultipleItems), Half.com and Amazon pages, Amazon's ItemLookup (ecs.amazonaws.*), and a plain page
//   naming the query for Google, Cnet and Yahoo.
// Everything is computed from data.xml (items with their bids, users, stores, feedback, catalog) and from what was posted before.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using static EbayServer.XmlApi;

namespace EbayServer
{
	public class WebPages : IHandler
	{
		static readonly XNamespace ns = "urn:ebay:apis:eBLBaseComponents";
		static readonly Regex EbayHost = new Regex(@"^(?:(.+)\.)?ebay\.(com|co\.uk|de|fr|it|es|at|be|ca|ch|ie|in|nl|pl|com\.au|com\.hk|com\.sg|com\.my)$");
		const string NextArrow = "http://pics.ebaystatic.com/aw/pics/icon/iconRtArrow_20x20.gif";

		public bool Handle(Request r, Store s)
		{
			Match m = EbayHost.Match(r.Host);
			string sub = m.Success ? m.Groups[1].Value : null, raw = HttpUtility.UrlDecode(r.Context.Request.Url.Query ?? "");
			var f = new NameValueCollection(r.Query);
			if (r.Method == "POST") f.Add(HttpUtility.ParseQueryString(r.Body));
			object answer;
			lock (s.Data)
				answer = sub == null ? Other(r, s, f) : Ebay(r, s, f, sub, raw);
			if (answer == null) return false;
			var x = answer as XElement;
			if (x != null) r.Reply("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + x, "text/xml; charset=utf-8");
			else r.Reply((string)answer, status: Status);
			return true;
		}

		[ThreadStatic] static int Status;

		object Ebay(Request r, Store s, NameValueCollection f, string sub, string raw)
		{
			Status = 200;
			string words = Q(f, "query", "satitle", "_nkw", "keyword");
			bool rss = f["rss"] == "1" || f["_rss"] == "1";
			if (sub == "" || sub == "www" || sub.StartsWith("cgi"))
			{
				Match id = Regex.Match(r.Path + "?" + raw, @"(?:item[=Z]|/)(\d{8,})(?:\?|&|$|Q)", RegexOptions.IgnoreCase);
				if ((raw.IndexOf("ViewItem", StringComparison.OrdinalIgnoreCase) >= 0 || r.Path.StartsWith("/itm/")) && id.Success)
					return ItemPage(s, id.Groups[1].Value);
				if (r.Path.StartsWith("/sch/")) return Results(r, s, f, "Search: " + words, Active(s).Where(it => Matches(s, it, f, words)), rss);
				if (r.Path == "/" || r.Path == "/index.html") return Home(s);
				return null;
			}
			switch (sub)
			{
				case "search":
					if (r.Path.IndexOf("SaleSearch", StringComparison.OrdinalIgnoreCase) >= 0)
						return Results(r, s, f, "Items for sale by " + f["sass"], Active(s).Where(it => Is(A(it, "seller"), f["sass"]) && Matches(s, it, f, words)), rss);
					return Results(r, s, f, "Search: " + words, Active(s).Where(it => Matches(s, it, f, words)), rss);
				case "search-completed":
					return Results(r, s, f, "Completed listings: " + words, Items(s).Where(it => D(A(it, "end")) <= DateTime.UtcNow && Matches(s, it, f, words))
						.OrderByDescending(it => D(A(it, "end"))), rss);
				case "search.stores":
					return Results(r, s, f, "eBay Stores: " + words, Active(s).Where(it => StoreOf(s, A(it, "seller")) != null && Matches(s, it, f, words)), rss);
				case "stores":
				{
					XElement store = s.Section("stores").Elements().FirstOrDefault(x => (A(x, "url") ?? "").EndsWith(r.Path.TrimEnd('/')) && r.Path.Length > 1);
					return store == null ? null : Results(r, s, f, A(store, "name"), Active(s).Where(it => A(it, "seller") == A(store, "owner") && Matches(s, it, f, words)), rss);
				}
				case "rss.api": return Rss(r, s, "eBay search: " + words, Select(s, f, words));
				case "offer":
					if (raw.IndexOf("MakeBid", StringComparison.OrdinalIgnoreCase) >= 0) return Bid(r, s, f);
					if (raw.IndexOf("ViewBidItems", StringComparison.OrdinalIgnoreCase) >= 0)
						return Results(r, s, f, "Bids by " + f["userid"], Items(s).Where(it => it.Elements("bid").Any(b => Is(A(b, "user"), f["userid"]))
							&& D(A(it, "end")) > DateTime.UtcNow.AddDays(-30)).OrderBy(it => D(A(it, "end"))), rss);
					if (raw.IndexOf("ViewBids", StringComparison.OrdinalIgnoreCase) >= 0) return BidHistory(s, f["item"]);
					return null;
				case "k2b-bulk": return raw.IndexOf("MakeBid", StringComparison.OrdinalIgnoreCase) >= 0 ? Bid(r, s, f) : null;
				case "feedback": return raw.IndexOf("ViewFeedback", StringComparison.OrdinalIgnoreCase) >= 0 ? Feedback(s, f["userid"], f["ftab"]) : null;
				case "my": return Html("My eBay", "<p>Sign in to see your My eBay page: your bids, watched items, favorite searches and sellers.</p>"
					+ Link("https://signin.ebay.com/ws/eBayISAPI.dll?SignIn", "Sign in"));
				case "viv": return raw.IndexOf("EbayTime", StringComparison.OrdinalIgnoreCase) >= 0 ? Time() : null;
				case "open.api": return r.Path.StartsWith("/shopping") ? Shopping(s, f) : null;
				case "search.half": return HalfSearch(s, Uri.UnescapeDataString(r.Path.Trim('/')).Replace('+', ' ') + " " + words);
				case "product.half": return HalfProduct(s, r.Path + raw);
				case "rover":	// an affiliate link (rover.ebay.*/rover/...&mpre=URL): on to the address in mpre
					if (f["mpre"] == null) return null;
					r.Context.Response.RedirectLocation = f["mpre"];
					Status = 302;
					return Html("Object moved", Link(f["mpre"], "here"));
				default: return null;
			}
		}

		// ---- items ----

		static IEnumerable<XElement> Items(Store s) { return s.Section("items").Elements(); }
		static IEnumerable<XElement> Active(Store s) { return Items(s).Where(it => D(A(it, "end")) > DateTime.UtcNow).OrderBy(it => D(A(it, "end"))); }
		static XElement StoreOf(Store s, string owner) { return s.Section("stores").Elements().FirstOrDefault(x => A(x, "owner") == owner); }
		static bool Is(string a, string b) { return b != null && string.Equals(a, b.Trim(), StringComparison.OrdinalIgnoreCase); }
		static string Q(NameValueCollection f, params string[] names) { return names.Select(n => f[n]).FirstOrDefault(v => v != null) ?? ""; }

		/// <summary>The item as the Trading API's GetItem answers it (price, bids, high bidder, minimum bid, time left follow from the bids).</summary>
		static XElement View(Store s, XElement it)
		{
			return TradingApi.Item(s, it, true);
		}

		/// <summary>A value of the view by its path, e.g. V(view, "SellingStatus/CurrentPrice").</summary>
		static string V(XElement e, string path)
		{
			foreach (string name in path.Split('/'))
				e = e == null ? null : e.Element(ns + name);
			return e == null ? null : e.Value;
		}

		static string Money(decimal amount, string currency) { return (currency == "USD" ? "US $" : currency + " ") + N(amount); }
		static string Money(XElement view, string path) { return V(view, path) == null ? "" : Money(M(V(view, path)), V(view, "Currency")); }

		static string Left(DateTime end)
		{
			TimeSpan t = end - DateTime.UtcNow;
			return t <= TimeSpan.Zero ? "Ended" : t.Days > 0 ? t.Days + "d " + t.Hours + "h " + t.Minutes + "m" : t.Hours > 0 ? t.Hours + "h " + t.Minutes + "m" : t.Minutes + "m " + t.Seconds + "s";
		}

		static string ItemLink(XElement it)
		{
			return "http://cgi.ebay.com/" + Regex.Replace(A(it, "title") ?? "", "[^A-Za-z0-9]+", "-").Trim('-') + "/" + A(it, "id") + "?cmd=ViewItem";
		}

		/// <summary>The query matches the title (and description with srchdesc=y).</summary>
		static bool Matches(Store s, XElement it, NameValueCollection f, string query)
		{
			if (f["sacat"] != null && f["sacat"] != "-1" && !TradingApi.InCategory(s, it, f["sacat"]))
				return false;
			return Matches((A(it, "title") + " " + (f["srchdesc"] == "y" ? A(it, "description") : "")).ToLowerInvariant(), query);
		}

		/// <summary>The query matches the (lower case) text: all words, -word excluded, "exact phrase", (any|of|these), -(none|of|these).</summary>
		internal static bool Matches(string text, string query)
		{
			foreach (Match t in Regex.Matches(query.ToLowerInvariant(), @"(-?)(?:\(([^)]*)\)|""([^""]*)""|([^\s()""]+))"))
			{
				IEnumerable<string> any = t.Groups[2].Success ? Regex.Matches(t.Groups[2].Value, @"""([^""]*)""|([^\s|,""]+)").Cast<Match>().Select(a => a.Groups[1].Value + a.Groups[2].Value)
					: new[] { t.Groups[3].Success ? t.Groups[3].Value : t.Groups[4].Value };
				if (any.Any(a => a.Length > 0 && text.Contains(a)) == (t.Groups[1].Length > 0))
					return false;
			}
			return true;
		}

		static IEnumerable<XElement> Select(Store s, NameValueCollection f, string words)
		{
			string seller = f["sass"];
			return Active(s).Where(it => (seller == null || Is(A(it, "seller"), seller)) && Matches(s, it, f, words));
		}

		// ---- pages ----

		static string Html(string title, string body)
		{
			return "<html><head><title>" + E(title) + "</title></head><body><h1>" + E(title) + "</h1>" + body + "</body></html>";
		}

		static string E(string text) { return WebUtility.HtmlEncode(text ?? ""); }
		static string Link(string url, string text) { return "<a href=\"" + E(url) + "\">" + E(text) + "</a>"; }

		string ItemPage(Store s, string id)
		{
			XElement it = s.Find("items", "id", id);
			if (it == null)
			{
				Status = 404;
				return Html("eBay - Item not found", "<p>The item (" + E(id) + ") you requested is invalid, no longer in our database, or not yet in our database.</p>");
			}
			XElement v = View(s, it);
			string seller = A(it, "seller"), high = V(v, "SellingStatus/HighBidder/UserID"), type = V(v, "ListingType"), picture = V(v, "PictureDetails/PictureURL");
			DateTime end = D(A(it, "end"));
			bool ended = end <= DateTime.UtcNow, auction = type == "Chinese" || type == "Dutch";
			var b = new StringBuilder();
			b.Append("<table class=\"details\">");
			Row(b, "Item number", id);
			Row(b, auction ? (ended ? "Winning bid" : "Current bid") : "Price", Money(v, "SellingStatus/CurrentPrice")
				+ (V(v, "SellingStatus/ReserveMet") == "false" ? " (Reserve not met)" : ""));
			if (auction) Row(b, "History", "<a href=\"http://offer.ebay.com/ws/eBayISAPI.dll?ViewBids&amp;item=" + id + "\">" + V(v, "SellingStatus/BidCount") + " bids</a>", false);
			if (high != null) Row(b, ended ? "Winning bidder" : "High bidder", high + " (" + V(v, "SellingStatus/HighBidder/FeedbackScore") + ")");
			if (V(v, "BuyItNowPrice") != null && V(v, "ListingDetails/BuyItNowAvailable") != "false") Row(b, "Buy It Now price", Money(v, "BuyItNowPrice"));
			Row(b, "Quantity", V(v, "Quantity") + (V(v, "SellingStatus/QuantitySold") != "0" ? ", " + V(v, "SellingStatus/QuantitySold") + " sold" : ""));
			Row(b, "Time left", ended ? "Bidding has ended for this item" : Left(end) + " (" + T(end) + " GMT)");
			Row(b, "Start time", T(D(A(it, "start"))) + " GMT");
			Row(b, "Seller", "<a href=\"http://feedback.ebay.com/ws/eBayISAPI.dll?ViewFeedback2&amp;userid=" + E(seller) + "\">" + E(seller) + " ("
				+ V(v, "Seller/FeedbackScore") + ")</a>" + (V(v, "Storefront/StoreName") == null ? "" : " " + Link(V(v, "Storefront/StoreURL"), V(v, "Storefront/StoreName"))), false);
			Row(b, "Item location", A(it, "location") + ", " + V(v, "Country"));
			Row(b, "Ships to", string.Join(", ", v.Elements(ns + "ShipToLocations").Select(x => x.Value)));
			Row(b, "Payment", string.Join(", ", v.Elements(ns + "PaymentMethods").Select(x => x.Value)));
			b.Append("</table>");
			if (picture != null) b.Append("<p><img src=\"" + E(picture) + "\" alt=\"Picture\"></p>");
			b.Append("<h2>Description</h2><div id=\"desc\">" + E(A(it, "description")) + "</div>");
			if (!ended) b.Append(BidForm("PlaceBid", it, v, ""));
			return Html("eBay: " + A(it, "title") + " (item " + id + " end time " + T(end) + " GMT)", b.ToString());
		}

		static void Row(StringBuilder b, string name, string value, bool encode = true)
		{
			b.Append("<tr><td>" + E(name) + ":</td><td>" + (encode ? E(value) : value) + "</td></tr>");
		}

		/// <summary>A list of items, PerPage (or _ipg) a page, page pgn; a next-page arrow when more follow. With rss=1, the RSS of the list.</summary>
		object Results(Request r, Store s, NameValueCollection f, string heading, IEnumerable<XElement> found, bool rss)
		{
			if (rss) return Rss(r, s, heading, found);
			var all = found.ToList();
			int per = Math.Max(1, I(f["_ipg"]) > 0 ? I(f["_ipg"]) : 50), page = Math.Max(1, I(f["pgn"]));
			var b = new StringBuilder("<p class=\"count\">" + all.Count + " items found</p><table class=\"results\">");
			foreach (XElement it in all.Skip((page - 1) * per).Take(per))
			{
				XElement v = View(s, it);
				string link = ItemLink(it), picture = V(v, "PictureDetails/GalleryURL"), bids = V(v, "SellingStatus/BidCount");
				bool auction = V(v, "ListingType") == "Chinese" || V(v, "ListingType") == "Dutch", ended = D(A(it, "end")) <= DateTime.UtcNow;
				b.Append("<tr><td>" + (picture == null ? "" : "<a href=\"" + E(link) + "\"><img src=\"" + E(picture) + "\" width=\"80\"></a>") + "</td>"
					+ "<td><a href=\"" + E(link) + "\">" + E(A(it, "title")) + "</a></td><td>" + E(Money(v, "SellingStatus/CurrentPrice")) + "</td>"
					+ "<td>" + (auction ? bids + " bids" : "Buy It Now") + "</td>"
					+ "<td>" + (ended ? (bids != "0" && V(v, "SellingStatus/ReserveMet") != "false" || V(v, "SellingStatus/QuantitySold") != "0" ? "Sold " : "Ended ") + T(D(A(it, "end"))) : Left(D(A(it, "end")))) + "</td>"
					+ "<td>" + E(A(it, "seller")) + " (" + V(v, "Seller/FeedbackScore") + ")</td></tr>");
			}
			b.Append("</table>");
			if (page * per < all.Count)
			{
				string url = "http://" + r.Header("Host") + r.Context.Request.Url.PathAndQuery;
				url = Regex.IsMatch(url, "[?&]pgn=") ? Regex.Replace(url, @"([?&]pgn=)\d*", "${1}" + (page + 1)) : url + (url.Contains("?") ? "&" : "?") + "pgn=" + (page + 1);
				b.Append("<p class=\"pager\">Page " + page + " <a href=\"" + E(url) + "\">Next page <img src=\"" + NextArrow + "\" alt=\"Next\"></a></p>");
			}
			return Html(heading, b.ToString());
		}

		string Home(Store s)
		{
			var b = new StringBuilder("<form name=\"SearchForm\" method=\"get\" action=\"http://search.ebay.com/search/search.dll\">"
				+ "<input type=\"hidden\" name=\"MfcISAPICommand\" value=\"GetResult\"><input type=\"text\" name=\"query\"> <input type=\"submit\" value=\"Search\"></form><ul>");
			foreach (XElement k in s.Section("categories").Elements().Where(k => A(k, "parent") == null))
				b.Append("<li>" + Link("http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&sacat=" + A(k, "id"), A(k, "name")) + "</li>");
			return Html("eBay - New & used electronics, cars, apparel, collectibles, sporting goods & more at low prices", b + "</ul>");
		}

		string BidHistory(Store s, string id)
		{
			XElement it = s.Find("items", "id", id ?? "");
			if (it == null) return null;
			XElement v = View(s, it);
			var b = new StringBuilder("<p>" + Link(ItemLink(it), A(it, "title")) + "</p><p>Current bid: " + E(Money(v, "SellingStatus/CurrentPrice")) + ", "
				+ V(v, "SellingStatus/BidCount") + " bids</p><table class=\"bids\"><tr><th>Bidder</th><th>Bid amount</th><th>Date of bid</th></tr>");
			foreach (XElement bid in it.Elements("bid").OrderByDescending(x => M(A(x, "amount"))).ThenBy(x => D(A(x, "time"))))
				b.Append("<tr><td>" + E(A(bid, "user")) + "</td><td>" + E(A(bid, "user") == V(v, "SellingStatus/HighBidder/UserID") ? Money(v, "SellingStatus/CurrentPrice")
					: Money(M(A(bid, "amount")), V(v, "Currency"))) + "</td><td>" + T(D(A(bid, "time"))) + " GMT</td></tr>");
			return Html("eBay Bid History for item " + id, b + "</table>");
		}

		string Feedback(Store s, string user, string tab)
		{
			XElement u = s.Find("users", "id", user ?? "");
			if (u == null) return Html("eBay Feedback Profile", "<p>The user ID " + E(user) + " was not found.</p>");
			string role = tab == "FeedbackAsSeller" ? "S" : tab == "FeedbackAsBuyer" ? "B" : null;
			var list = s.Section("feedback").Elements().Where(x => Is(A(x, "user"), user) && (role == null || A(x, "role") == role)).OrderByDescending(x => D(A(x, "time"))).ToList();
			var b = new StringBuilder("<p>Feedback score: " + A(u, "score") + ", positive feedback: " + A(u, "positive") + "%, member since " + A(u, "registered")
				+ "</p><table class=\"feedback\"><tr><th>Type</th><th>Comment</th><th>From</th><th>Date</th><th>Item</th></tr>");
			foreach (XElement x in list)
				b.Append("<tr><td>" + E(A(x, "type")) + "</td><td>" + E(A(x, "text")) + "</td><td>" + E(A(x, "from")) + "</td><td>" + T(D(A(x, "time")))
					+ "</td><td>" + Link("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + A(x, "item"), A(x, "item")) + "</td></tr>");
			return Html("Feedback Profile for " + A(u, "id"), b + "</table>");
		}

		/// <summary>eBay's official time, in Pacific time as the clock sync reads it ("The official eBay Time is now: ... &lt;b&gt;time PST&lt;/b&gt;").</summary>
		static string Time()
		{
			TimeZoneInfo pacific;
			try { pacific = TimeZoneInfo.FindSystemTimeZoneById("America/Los_Angeles"); }
			catch (Exception) { pacific = TimeZoneInfo.CreateCustomTimeZone("PST", TimeSpan.FromHours(-8), "PST", "PST"); }
			DateTime now = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, pacific);
			return Html("eBay Official Time", "<p>The official eBay Time is now:<br><b>" + now.ToString("dddd, MMMM dd, yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
				+ (pacific.IsDaylightSavingTime(now) ? " PDT" : " PST") + "</b></p>");
		}

		// ---- the bid form: MakeBid page, review (sign in), confirm, result ----

		const string BidPost = "http://offer.ebay.com/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid";

		static bool Buying(XElement v) { return V(v, "ListingType") == "FixedPriceItem" || V(v, "ListingType") == "StoresFixedPrice"; }
		static decimal Minimum(XElement v) { return M(V(v, Buying(v) ? "BuyItNowPrice" : "SellingStatus/MinimumToBid")); }

		/// <summary>The bid form (MakeBidForm; ConfirmBidForm with the sign-in fields as inner): item, maxbid, quant.</summary>
		static string BidForm(string name, XElement it, XElement v, string inner, decimal max = 0)
		{
			bool buy = Buying(v);
			decimal min = Minimum(v);
			return "<form name=\"" + name + "\" id=\"" + name + "\" method=\"post\" action=\"" + E(BidPost) + "\">"
				+ "<input type=\"hidden\" name=\"item\" value=\"" + A(it, "id") + "\">" + inner
				+ "<p>" + (buy ? "Buy It Now price" : "Enter your maximum bid (" + E(Money(min, V(v, "Currency"))) + " or more)") + ": "
				+ "<input type=\"text\" name=\"maxbid\" value=\"" + (max > 0 ? N(max) : buy ? N(min) : "") + "\"> Quantity: <input type=\"text\" name=\"quant\" value=\"1\"> "
				+ "<input type=\"submit\" name=\"" + (inner == "" ? "review" : "confirm") + "\" value=\"" + (inner == "" ? (buy ? "Buy It Now" : "Review bid") : "Confirm bid") + "\"></p></form>";
		}

		string Bid(Request r, Store s, NameValueCollection f)
		{
			XElement it = s.Find("items", "id", f["item"] ?? "");
			if (it == null) return Html("Bid not accepted", "<p class=\"error\">The item " + E(f["item"]) + " is invalid or no longer in our database.</p>");
			XElement v = View(s, it);
			string back = "<p>" + Link(ItemLink(it), "Return to the item: " + A(it, "title")) + " | "
				+ Link("http://offer.ebay.com/ws/eBayISAPI.dll?ViewBids&item=" + A(it, "id"), "Bid history") + "</p>";
			if (D(A(it, "end")) <= DateTime.UtcNow)
				return Html("Bid not accepted", "<p class=\"error\">Bidding has ended for this item.</p>" + back);
			if (r.Method != "POST" || f["maxbid"] == null)
				return Html("Place a Bid - " + A(it, "title"), "<p>Current bid: " + E(Money(v, "SellingStatus/CurrentPrice")) + ", " + V(v, "SellingStatus/BidCount")
					+ " bids, time left " + Left(D(A(it, "end"))) + "</p>" + BidForm("MakeBidForm", it, v, "") + back);
			decimal max = Amount(f["maxbid"]);
			int quantity = Math.Max(1, I(f["quant"]));
			bool buy = Buying(v);
			decimal min = Minimum(v);
			if (max < min)
				return Html("Bid not accepted", "<p class=\"error\">Your bid must be at least " + E(Money(min, V(v, "Currency"))) + ".</p>" + BidForm("MakeBidForm", it, v, "") + back);
			string hidden = "<input type=\"hidden\" name=\"mode\" value=\"confirm\">";
			if (f["mode"] != "confirm")
				return Html("Review and Confirm Bid - " + A(it, "title"), "<p>Your maximum bid: " + E(Money(max, V(v, "Currency"))) + "</p><p>Sign in to confirm your "
					+ (buy ? "purchase" : "bid") + ".</p>" + BidForm("ConfirmBidForm", it, v, hidden + "User ID <input type=\"text\" name=\"userid\"> Password <input type=\"password\" name=\"pass\">", max) + back);
			XElement user = s.Find("users", "id", f["userid"] ?? "");
			if (user == null || A(user, "password") != null && A(user, "password") != f["pass"])
				return Html("Bid not accepted", "<p class=\"error\">The user ID or password you entered is invalid.</p>" + back);
			string me = A(user, "id");
			int bought = it.Elements("transaction").Count();
			try { PlaceOffer(s, me, A(it, "id"), max, quantity); }
			catch (TradingApi.Failure e) { return Html("Bid not accepted", "<p class=\"error\">" + E(e.Message) + "</p>" + back); }
			v = View(s, it);
			string price = "<p>Current bid: " + E(Money(v, "SellingStatus/CurrentPrice")) + ", " + V(v, "SellingStatus/BidCount") + " bids. Your maximum bid: "
				+ E(Money(max, V(v, "Currency"))) + ".</p>";
			if (it.Elements("transaction").Count() > bought)
				return Html("Purchase Confirmation", "<p class=\"result\">You have bought this item: " + quantity + " for " + E(Money(v, "BuyItNowPrice")) + " each.</p>" + back);
			if (V(v, "SellingStatus/HighBidder/UserID") == me)
				return Html("Bid Confirmation", "<p class=\"result\">You are the current high bidder" + (V(v, "SellingStatus/ReserveMet") == "false"
					? ", but the reserve price has not been met." : ".") + "</p>" + price + back);
			return Html("Bid Confirmation - Outbid", "<p class=\"result\">You have been outbid by another bidder. You can bid again.</p>" + price
				+ BidForm("MakeBidForm", it, v, "") + back);
		}

		/// <summary>A bid or purchase by the Trading API's own PlaceOffer (its rules: minimum bid, proxy bidding, Buy It Now, ended items).</summary>
		static void PlaceOffer(Store s, string me, string id, decimal max, int quantity)
		{
			new TradingApi().PlaceOffer(new TradingApi.Call
			{
				Req = new XElement(ns + "PlaceOfferRequest", new XElement(ns + "ItemID", id),
					new XElement(ns + "Offer", new XElement(ns + "Action", "Bid"), new XElement(ns + "MaxBid", N(max)), new XElement(ns + "Quantity", quantity))),
				Store = s,
				Me = me
			});
		}

		/// <summary>An amount as a culture writes it: 1,234.50 or 1.234,50 or 61,00.</summary>
		static decimal Amount(string s)
		{
			s = Regex.Replace(s ?? "", @"[^\d.,]", "");
			int comma = s.LastIndexOf(','), dot = s.LastIndexOf('.');
			bool decimalComma = comma > dot && !(dot < 0 && s.Length - comma == 4);
			return M(decimalComma ? s.Replace(".", "").Replace(',', '.') : s.Replace(",", ""));
		}

		// ---- RSS and the Shopping API ----

		static XElement Rss(Request r, Store s, string heading, IEnumerable<XElement> found)
		{
			XNamespace e = "urn:ebay:apis:eBLBaseComponents";
			return new XElement("rss", new XAttribute("version", "2.0"), new XAttribute(XNamespace.Xmlns + "e", e.NamespaceName),
				new XElement("channel", new XElement("title", heading), new XElement("link", "http://" + r.Header("Host") + r.Context.Request.Url.PathAndQuery),
					new XElement("description", heading), new XElement("pubDate", DateTime.UtcNow.ToString("r")),
					found.Select(it =>
					{
						XElement v = View(s, it);
						return new XElement("item", new XElement("title", A(it, "title")), new XElement("link", ItemLink(it)),
							new XElement("guid", new XAttribute("isPermaLink", "false"), A(it, "id")), new XElement("pubDate", D(A(it, "start")).ToString("r")),
							new XElement("description", (V(v, "PictureDetails/GalleryURL") == null ? "" : "<img src=\"" + V(v, "PictureDetails/GalleryURL") + "\">")
								+ "<p>" + E(Money(v, "SellingStatus/CurrentPrice")) + ", " + V(v, "SellingStatus/BidCount") + " bids, ends " + T(D(A(it, "end"))) + " GMT</p>"),
							new XElement("category", V(v, "PrimaryCategory/CategoryName")),
							new XElement(e + "ItemID", A(it, "id")), new XElement(e + "CurrentPrice", new XAttribute("currencyID", V(v, "Currency")), V(v, "SellingStatus/CurrentPrice")),
							new XElement(e + "BidCount", V(v, "SellingStatus/BidCount")), new XElement(e + "EndTime", V(v, "ListingDetails/EndTime")),
							new XElement(e + "ListingType", V(v, "ListingType")), new XElement(e + "Country", V(v, "Country")));
					})));
		}

		static XElement Shopping(Store s, NameValueCollection f)
		{
			string call = f["callname"] ?? "";
			var answer = new XElement(ns + (call + "Response"), new XElement(ns + "Timestamp", DateTime.UtcNow), new XElement(ns + "Ack", "Success"), new XElement(ns + "Version", f["version"]));
			var found = new List<XElement>();
			if (call == "GetMultipleItems")
				foreach (string id in (f["ItemID"] ?? "").Split(',').Select(x => x.Trim()))
				{
					XElement it = s.Find("items", "id", id), v = it == null ? null : View(s, it);
					if (v != null)
						found.Add(new XElement(ns + "Item", new XElement(ns + "ItemID", id), new XElement(ns + "Title", A(it, "title")), new XElement(ns + "EndTime", V(v, "ListingDetails/EndTime")),
							new XElement(ns + "ViewItemURLForNaturalSearch", ItemLink(it)), new XElement(ns + "ListingType", V(v, "ListingType")),
							new XElement(ns + "BidCount", V(v, "SellingStatus/BidCount")), new XElement(ns + "ListingStatus", V(v, "SellingStatus/ListingStatus")),
							v.Element(ns + "SellingStatus").Element(ns + "ConvertedCurrentPrice"), v.Element(ns + "SellingStatus").Element(ns + "CurrentPrice"),
							new XElement(ns + "BuyItNowAvailable", V(v, "ListingDetails/BuyItNowAvailable") == "true"), v.Element(ns + "ListingDetails").Element(ns + "ConvertedBuyItNowPrice"),
							new XElement(ns + "TimeLeft", V(v, "TimeLeft"))));
				}
			else if (call == "FindHalfProducts")
			{
				string type = (f["ProductID.type"] ?? "ISBN").ToLowerInvariant(), code = (f["ProductID.Value"] ?? "").Replace("-", "");
				foreach (XElement p in s.Section("catalog").Elements().Where(p => A(p, type) == code))
					found.Add(new XElement(ns + "Products", new XElement(ns + "Product", new XElement(ns + "Title", A(p, "title")),
						new XElement(ns + "DetailsURL", HalfLink(p, null)), new XElement(ns + "StockPhotoURL", A(p, "photo")),
						new XElement(ns + "ProductID", new XAttribute("type", type.ToUpperInvariant()), code),
						f["IncludeSelector"] == null ? null : new XElement(ns + "ItemArray", p.Elements("half").Select(h => HalfItem(s, p, h))))));
			}
			else throw new ArgumentException("Unsupported Shopping API call: " + call);
			if (found.Count == 0)
			{
				answer.Element(ns + "Ack").Value = "Failure";
				answer.Add(new XElement(ns + "Errors", new XElement(ns + "ShortMessage", "No match found."), new XElement(ns + "ErrorCode", call == "FindHalfProducts" ? "10.20" : "10.12"),
					new XElement(ns + "SeverityCode", "Error")));
			}
			answer.Add(found);
			return answer;
		}

		// ---- Half.com ----

		static string HalfLink(XElement p, XElement listing)
		{
			string code = A(p, "isbn") ?? A(p, "upc") ?? A(p, "ean");
			return "http://product.half.ebay.com/" + Regex.Replace(A(p, "title"), "[^A-Za-z0-9]+", "-").Trim('-') + "_W0QQprZ" + code + (listing == null ? "" : "QQitemZ" + A(listing, "id"));
		}

		static XElement HalfItem(Store s, XElement p, XElement h)
		{
			XElement seller = s.Find("users", "id", A(h, "seller"));
			return new XElement(ns + "Item", new XElement(ns + "ItemID", A(h, "id")), new XElement(ns + "ViewItemURLForNaturalSearch", HalfLink(p, h)),
				new XElement(ns + "Location", A(seller, "zip")), new XElement(ns + "Country", A(seller, "country") ?? "US"),
				new XElement(ns + "Seller", new XElement(ns + "UserID", A(h, "seller")), new XElement(ns + "FeedbackScore", A(seller, "score") ?? "0")),
				new XElement(ns + "CurrentPrice", new XAttribute("currencyID", "USD"), A(h, "price")),
				new XElement(ns + "Storefront", new XElement(ns + "StoreName", A(h, "seller"))),
				new XElement(ns + "HalfItemCondition", A(h, "condition")), A(h, "comments") == null ? null : new XElement(ns + "SellerComments", A(h, "comments")));
		}

		static string HalfSearch(Store s, string words)
		{
			var list = s.Section("catalog").Elements().Where(p => p.Elements("half").Any() && words.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
				.All(w => (A(p, "title") + " " + A(p, "author") + " " + A(p, "isbn") + " " + A(p, "upc")).ToLowerInvariant().Contains(w))).ToList();
			return Html("Half.com search: " + words.Trim(), "<p>" + list.Count + " products found</p><ul>" + string.Concat(list.Select(p => "<li>" + Link(HalfLink(p, null), A(p, "title"))
				+ " - " + p.Elements("half").Count() + " for sale from US $" + p.Elements("half").Min(h => M(A(h, "price"))).ToString("0.00") + "</li>")) + "</ul>");
		}

		static string HalfProduct(Store s, string path)
		{
			Match code = Regex.Match(path, @"prZ([0-9X]+)"), item = Regex.Match(path, @"item[=Z](\d+)", RegexOptions.IgnoreCase);
			XElement p = s.Section("catalog").Elements().FirstOrDefault(x => code.Success ? new[] { A(x, "isbn"), A(x, "upc"), A(x, "ean") }.Contains(code.Groups[1].Value)
				: x.Elements("half").Any(h => item.Success && A(h, "id") == item.Groups[1].Value));
			if (p == null) return null;
			return Html("Half.com: " + A(p, "title"), "<table class=\"listings\"><tr><th>Price</th><th>Condition</th><th>Seller</th><th>Comments</th></tr>"
				+ string.Concat(p.Elements("half").OrderBy(h => M(A(h, "price"))).Select(h => "<tr" + (item.Success && A(h, "id") == item.Groups[1].Value ? " class=\"selected\"" : "")
				+ "><td>US $" + E(A(h, "price")) + "</td><td>" + E(A(h, "condition")) + "</td><td>" + E(A(h, "seller")) + "</td><td>" + E(A(h, "comments")) + "</td></tr>")) + "</table>");
		}

		// ---- Amazon, Google, Cnet, Yahoo ----

		static readonly string[][] AmazonSites = { new[] { "amazon.com", "USD", "$" }, new[] { "amazon.co.uk", "GBP", "£" }, new[] { "amazon.de", "EUR", "EUR " },
			new[] { "amazon.fr", "EUR", "EUR " }, new[] { "amazon.ca", "CAD", "CDN$ " }, new[] { "amazon.co.jp", "JPY", "￥ " }, new[] { "amazonaws.com", "USD", "$" },
			new[] { "amazonaws.co.uk", "GBP", "£" }, new[] { "amazonaws.de", "EUR", "EUR " }, new[] { "amazonaws.fr", "EUR", "EUR " }, new[] { "amazonaws.ca", "CAD", "CDN$ " },
			new[] { "amazonaws.jp", "JPY", "￥ " } };

		object Other(Request r, Store s, NameValueCollection f)
		{
			Status = 200;
			string[] site = AmazonSites.FirstOrDefault(a => r.Host.EndsWith("." + a[0]));
			string query = Q(f, "q", "p", "field-keywords", "keyword", "query");
			if (site != null && r.Host.StartsWith("ecs.")) return ItemLookup(s, f, site);
			if (site != null)
			{
				Match asin = Regex.Match(r.Path, @"/dp/(\w+)");
				var list = s.Section("catalog").Elements().Where(p => asin.Success ? A(p, "asin") == asin.Groups[1].Value
					: query.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).All(w => (A(p, "title") + " " + A(p, "author")).ToLowerInvariant().Contains(w))).ToList();
				string[] kinds = { "new", "used", "collectible", "refurbished" };
				return Html(asin.Success && list.Count == 1 ? "Amazon.com: " + A(list[0], "title") : "Amazon.com: " + query, "<p>" + list.Count + " results</p><ul>"
					+ string.Concat(list.Select(p => "<li>" + Link("http://" + r.Host + "/dp/" + A(p, "asin"), A(p, "title")) + (A(p, "author") == null ? "" : " by " + E(A(p, "author")))
					+ string.Concat(kinds.Where(k => A(p, k) != null).Select(k => ", " + A(p, k + "Count") + " " + k + " from " + E(site[2] + A(p, k)))) + "</li>")) + "</ul>");
			}
			string name = r.Host.EndsWith("google.com") ? (r.Path.StartsWith("/products") ? "Google Product Search" : "Google") : r.Host.Contains("cnet.") ? "CNET"
				: r.Host == "shopping.yahoo.com" ? "Yahoo! Shopping" : null;
			if (name == null) return null;
			// a plain results page: the data's listings and catalog products whose titles hold every word asked for
			string[] asked = query.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			Func<string, bool> has = t => asked.Length > 0 && asked.All(w => (t ?? "").ToLowerInvariant().Contains(w));
			var hits = Active(s).Where(it => has(A(it, "title"))).Select(it => Link("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + A(it, "id"), A(it, "title")))
				.Concat(s.Section("catalog").Elements().Where(p => has(A(p, "title") + " " + A(p, "author"))).Select(p => Link("http://www.amazon.com/dp/" + A(p, "asin"), A(p, "title")))).ToList();
			return Html(name + ": " + query, "<p>" + hits.Count + " " + E(name) + " results for \"" + E(query) + "\"</p><ul>" + string.Concat(hits.Select(h => "<li>" + h + "</li>")) + "</ul>");
		}

		/// <summary>Amazon's ItemLookup (ECS 4.0): the product by ASIN, ISBN, EAN/JAN or UPC, with its offer summary in the site's currency.</summary>
		static XElement ItemLookup(Store s, NameValueCollection f, string[] site)
		{
			XNamespace a = "http://webservices.amazon.com/AWSECommerceService/2009-03-31";
			string idType = (f["IdType"] ?? "ASIN").ToLowerInvariant().Replace("jan", "ean"), id = (f["ItemId"] ?? "").Replace("-", "");
			XElement p = f["Operation"] == "ItemLookup" ? s.Section("catalog").Elements().FirstOrDefault(x => A(x, idType) == id) : null;
			var request = new XElement(a + "Request", new XElement(a + "IsValid", "True"), new XElement(a + "ItemLookupRequest", new XElement(a + "IdType", f["IdType"]),
				new XElement(a + "ItemId", f["ItemId"]), new XElement(a + "ResponseGroup", f["ResponseGroup"]), new XElement(a + "SearchIndex", f["SearchIndex"])));
			if (p == null)
				request.Add(new XElement(a + "Errors", new XElement(a + "Error", new XElement(a + "Code", "AWS.InvalidParameterValue"),
					new XElement(a + "Message", id + " is not a valid value for ItemId. Please change this value and retry your request."))));
			Func<string, XElement> price = k => A(p, k) == null ? null : new XElement(a + ("Lowest" + char.ToUpper(k[0]) + k.Substring(1) + "Price"),
				new XElement(a + "Amount", (int)(M(A(p, k)) * 100)), new XElement(a + "CurrencyCode", site[1]), new XElement(a + "FormattedPrice", site[2] + A(p, k)));
			Func<string, XElement> total = k => new XElement(a + ("Total" + char.ToUpper(k[0]) + k.Substring(1)), I(A(p, k + "Count")));
			string[] kinds = { "new", "used", "collectible", "refurbished" };
			return new XElement(a + "ItemLookupResponse", new XElement(a + "OperationRequest", new XElement(a + "RequestId", Guid.NewGuid()),
				new XElement(a + "Arguments", f.AllKeys.Where(k => k != null).Select(k => new XElement(a + "Argument", new XAttribute("Name", k), new XAttribute("Value", f[k]))))),
				new XElement(a + "Items", request, p == null ? null : new XElement(a + "Item", new XElement(a + "ASIN", A(p, "asin")),
					new XElement(a + "DetailPageURL", "http://www." + site[0].Replace("amazonaws", "amazon") + "/dp/" + A(p, "asin")),
					A(p, "photo") == null ? null : new XElement(a + "SmallImage", new XElement(a + "URL", A(p, "photo"))),
					new XElement(a + "ItemAttributes", A(p, "author") == null ? null : new XElement(a + "Author", A(p, "author")), new XElement(a + "ProductGroup", A(p, "group")),
						new XElement(a + "Title", A(p, "title"))),
					new XElement(a + "OfferSummary", kinds.Select(price), kinds.Select(total)))));
		}
	}
}
