// Stand-in for eBay's Trading API server as the eBay.Service replacement (stubs/eBay.Service) calls it:
// a POST whose body is <VerbRequest xmlns="urn:ebay:apis:eBLBaseComponents"> (token in
// RequesterCredentials/eBayAuthToken, verb also in the X-EBAY-API-CALL-NAME header); the answer is
// <VerbResponse> with Timestamp, Ack and the verb's elements, or Ack Failure with Errors.
// Every answer is computed from data.xml (items with their bids, users, tokens, stores, categories,
// feedback, myebay) and from what was posted before: a bid placed is then a bid of the item (price,
// bid count, high bidder), feedback left is then listed, a purchase is a transaction of the item.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using static EbayServer.XmlApi;

namespace EbayServer
{
	public class TradingApi : IHandler
	{
		static readonly XNamespace ns = "urn:ebay:apis:eBLBaseComponents";

		/// <summary>An error answer (Ack Failure) with the code and message.</summary>
		internal class Failure : Exception
		{
			public readonly string Code;
			public Failure(string code, string message) : base(message) { Code = code; }
		}

		/// <summary>One call being answered.</summary>
		internal class Call
		{
			public XElement Req;
			public Store Store;
			public string Me;
			public string R(string name) { return R(Req, name); }
			public static string R(XElement e, string name) { var c = e == null ? null : e.Element(ns + name); return c == null ? null : c.Value.Trim(); }
		}

		public bool Handle(Request request, Store store)
		{
			if (request.Method != "POST" || request.Body.IndexOf("urn:ebay:apis:eBLBaseComponents", StringComparison.Ordinal) < 0)
				return false;
			XElement req;
			try { req = XDocument.Parse(request.Body).Root; }
			catch (XmlException) { return false; }
			if (req.Name.Namespace != ns || !req.Name.LocalName.EndsWith("Request"))
				return false;
			string verb = request.Header("X-EBAY-API-CALL-NAME") ?? req.Name.LocalName.Substring(0, req.Name.LocalName.Length - 7);
			var answer = new XElement(ns + (verb + "Response"), E("Timestamp", DateTime.UtcNow), E("Ack", "Success"));
			var call = new Call { Req = req, Store = store, Me = Caller(store, Call.R(req.Element(ns + "RequesterCredentials"), "eBayAuthToken")) };
			lock (store.Data)
			{
				try { answer.Add(Answer(verb, call)); }
				catch (Failure e)
				{
					answer.Element(ns + "Ack").Value = "Failure";
					answer.Add(new XElement(ns + "Errors", E("ShortMessage", e.Message), E("LongMessage", e.Message), E("ErrorCode", e.Code),
						E("SeverityCode", "Error")));
				}
			}
			request.Reply("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + answer, "text/xml; charset=utf-8");
			return true;
		}

		object Answer(string verb, Call c)
		{
			switch (verb)
			{
				case "GetSearchResults": return GetSearchResults(c);
				case "GetCategoryListings":
					return Listings(c, Active(c).Where(it => InCategory(c.Store, it, c.R("CategoryID")) && OfType(it, c.R("ItemTypeFilter"))
						&& (c.R("OrderBy") != "ItemsBy24Hr" || Start(it) > DateTime.UtcNow.AddDays(-1))).OrderBy(End), "ItemArray", it => Item(c.Store, it));
				case "GetSellerList":
				{
					DateTime from = Time(c.R("EndTimeFrom"), DateTime.MinValue), to = Time(c.R("EndTimeTo"), DateTime.MaxValue);
					var list = Items(c.Store).Where(it => Seller(it) == c.R("UserID") && End(it) >= from && End(it) <= to);
					return Listings(c, c.R("Sort") == "2" ? list.OrderByDescending(End) : list.OrderBy(End), "ItemArray", it => Item(c.Store, it));
				}
				case "GetItem": return Item(c.Store, Required(c, c.R("ItemID")));
				case "GetAllBidders":
				{
					XElement it = Required(c, c.R("ItemID"));
					return new XElement(ns + "BidArray", it.Elements("bid").OrderByDescending(b => D(A(b, "time"))).Select(b => Offer(c.Store, it, b)));
				}
				case "GetHighBidders":
				{
					XElement it = Required(c, c.R("ItemID"));
					var high = Bids(it).GroupBy(b => A(b, "user", "bidder")).Select(g => g.First()).Take(Math.Max(1, I(A(it, "quantity"))));
					return new XElement(ns + "BidArray", high.Select(b => Offer(c.Store, it, b)));
				}
				case "GetBidderList":
				{
					DateTime from = Time(c.R("EndTimeFrom"), DateTime.MinValue), to = Time(c.R("EndTimeTo"), DateTime.MaxValue);
					var list = Items(c.Store).Where(it => it.Elements("bid").Any(b => A(b, "user", "bidder") == c.R("UserID")) && End(it) >= from && End(it) <= to
						&& (!B(c.R("ActiveItemsOnly")) || End(it) > DateTime.UtcNow));
					return new object[] { UserAs(c.Store, "Bidder", c.R("UserID")), new XElement(ns + "BidItemArray", list.Select(it => BidItem(c.Store, it, c.R("UserID")))) };
				}
				case "GetCategories": return GetCategories(c);
				case "GetFeedback":
				{
					var list = Section(c.Store, "feedback").Where(f => string.Equals(A(f, "user", "for", "target", "to"), c.R("UserID"), StringComparison.OrdinalIgnoreCase))
						.OrderByDescending(f => D(A(f, "time")));
					return Listings(c, list, "FeedbackDetailArray", f => new XElement(ns + "FeedbackDetail", E("CommentingUser", A(f, "from", "by", "commentingUser")),
						E("CommentText", A(f, "text", "comment", "commentText")), E("CommentTime", D(A(f, "time"))), E("CommentType", CommentType(A(f, "type", "commentType"))),
						E("ItemID", A(f, "item", "itemId"))));
				}
				case "GetMyeBayBuying":
				{
					string me = Me(c);
					var mine = Section(c.Store, "myebay").Where(e => A(e, "user") == me).ToList();
					return new[] {
						c.Req.Element(ns + "FavoriteSearches") == null ? null : new XElement(ns + "FavoriteSearches", mine.Where(e => e.Name == "favoriteSearch")
							.Select(e => new XElement(ns + "FavoriteSearch", E("SearchName", A(e, "name")), E("SearchQuery", A(e, "query"))))),
						c.Req.Element(ns + "FavoriteSellers") == null ? null : new XElement(ns + "FavoriteSellers", mine.Where(e => e.Name == "favoriteSeller")
							.Select(e => new XElement(ns + "FavoriteSeller", E("UserID", A(e, "seller")), E("StoreName", A(e, "store"))))) };
				}
				case "GeteBayOfficialTime": return null;
				case "PlaceOffer": return PlaceOffer(c);
				case "LeaveFeedback":
				{
					string me = Me(c);
					XElement it = Required(c, c.R("ItemID"));
					string target = c.R("TargetUser");
					if (target == null || Find(c.Store, "users", target) == null)
						throw new Failure("55", "The user " + target + " is not found.");
					int id = Section(c.Store, "feedback").Select(f => I(A(f, "id"))).DefaultIfEmpty(0).Max() + 1;
					c.Store.Section("feedback").Add(new XElement("entry", new XAttribute("id", id), new XAttribute("user", target), new XAttribute("from", me),
						new XAttribute("type", c.R("CommentType") ?? "Neutral"), new XAttribute("item", c.R("ItemID")), new XAttribute("transaction", c.R("TransactionID") ?? ""),
						new XAttribute("role", Seller(it) == target ? "S" : "B"), new XAttribute("time", T(DateTime.UtcNow)), new XAttribute("text", c.R("CommentText") ?? ""),
						new XAttribute("posted", 1)));
					return E("FeedbackID", id);
				}
				case "FetchToken":
				{
					// the secret is the session id of a sign-in (MakerSite's sign-in page) or the user's password
					XElement signIn = Section(c.Store, "signIns").FirstOrDefault(s => A(s, "secretId") == c.R("SecretID"));
					XElement user = Find(c.Store, "users", signIn != null && string.IsNullOrEmpty(c.R("UserID")) ? A(signIn, "user") : c.R("UserID"));
					if (user == null || (signIn != null ? !string.Equals(A(signIn, "user"), A(user, "id"), StringComparison.OrdinalIgnoreCase) : A(user, "password") != c.R("SecretID")))
						throw new Failure("931", "Validation of the authentication token in API request failed.");
					DateTime expires = DateTime.UtcNow.AddDays(540);
					string token = "AgAAAA**" + Guid.NewGuid().ToString("N");
					c.Store.Section("tokens").Add(new XElement("token", new XAttribute("value", token), new XAttribute("user", A(user, "id")), new XAttribute("expires", T(expires))));
					return new[] { E("eBayAuthToken", token), E("HardExpirationTime", expires) };
				}
				default: throw new Failure("2", "Unsupported API call: " + verb);
			}
		}

		// ---- searching ----

		object GetSearchResults(Call c)
		{
			string query = c.R("Query");
			bool inDescription = c.Req.Elements(ns + "SearchFlags").Any(f => f.Value == "SearchInDescription");
			bool payPal = c.Req.Elements(ns + "SearchFlags").Any(f => f.Value == "PayPalBuyerPaymentOption");
			XElement users = c.Req.Element(ns + "UserIdFilter"), store = c.Req.Element(ns + "StoreSearchFilter");
			XElement location = c.Req.Element(ns + "SearchLocationFilter"), product = c.Req.Element(ns + "ExternalProductID");
			XElement prices = c.Req.Element(ns + "PriceRangeFilter"), bids = c.Req.Element(ns + "BidRange");
			var include = Values(users, "IncludeSellers");
			var exclude = Values(users, "ExcludeSellers");
			var found = Active(c).Where(it =>
				Matches(it, query, inDescription) && InCategory(c.Store, it, c.R("CategoryID"))
				&& (include.Count == 0 || include.Contains(Seller(it))) && !exclude.Contains(Seller(it))
				&& InStore(c.Store, it, store) && OfType(it, c.R("ItemTypeFilter")) && Located(it, location)
				&& (!payPal || List(it, "paymentMethods").Contains("PayPal"))
				&& (c.R("Quantity") == null || Compare(Quantity(it), I(c.R("Quantity")), c.R("QuantityOperator")))
				&& (product == null || A(it, Call.R(product, "Type")) == Call.R(product, "Value"))
				&& (Call.R(prices, "MinPrice") == null || Price(it) >= M(Call.R(prices, "MinPrice")))
				&& (Call.R(prices, "MaxPrice") == null || Price(it) <= M(Call.R(prices, "MaxPrice")))
				&& (Call.R(bids, "MinimumBidCount") == null || BidCount(it) >= I(Call.R(bids, "MinimumBidCount")))
				&& (Call.R(bids, "MaximumBidCount") == null || BidCount(it) <= I(Call.R(bids, "MaximumBidCount"))));
			switch (c.R("Order"))
			{
				case "SortByStartDate": case "SortByListingDate": found = found.OrderByDescending(Start); break;
				case "SortByCurrentBid": case "SortByCurrentBidDesc": found = found.OrderByDescending(Price); break;
				case "SortByCurrentBidAsc": found = found.OrderBy(Price); break;
				default: found = found.OrderBy(End); break;
			}
			return Listings(c, found, "SearchResultItemArray", it => new XElement(ns + "SearchResultItem", Item(c.Store, it, false),
				A(it, "picture") != null ? E("SearchResultValues", "Picture") : null, Start(it) > DateTime.UtcNow.AddDays(-1) ? E("SearchResultValues", "New") : null));
		}

		static bool Matches(XElement it, string query, bool inDescription)
		{
			return WebPages.Matches((A(it, "title") + " " + A(it, "subtitle") + (inDescription ? " " + A(it, "description") : "")).ToLowerInvariant(), query ?? "");
		}

		internal static bool InCategory(Store s, XElement it, string category)
		{
			if (string.IsNullOrEmpty(category) || category == "0") return true;	// 0: all categories
			string id = A(it, "category", "categoryId");
			for (int n = 0; id != null && n < 20; n++)
			{
				if (id == category) return true;
				string parent = A(Find(s, "categories", id), "parent", "parentId");
				id = parent == id ? null : parent;
			}
			return false;
		}

		static bool InStore(Store s, XElement it, XElement filter)
		{
			if (filter == null) return true;
			XElement store = Store(s, Seller(it));
			string type = ListingType(it), name = Call.R(filter, "StoreName");
			bool fixedPrice = type == "FixedPriceItem" || type == "StoresFixedPrice";
			switch (Call.R(filter, "StoreSearch"))
			{
				case "StoresFixedPrice": case "AllFixedPriceItems": return store != null && type == "StoresFixedPrice";
				case "BuyItNowItemsInAllStores": return store != null && (fixedPrice || Bin(it) > 0);
			}
			if (store == null || (name != null && !string.Equals(A(store, "name"), name, StringComparison.OrdinalIgnoreCase)))
				return false;
			switch (Call.R(filter, "StoreSearch"))
			{
				case "AuctionItemsInTheStore": return !fixedPrice;
				case "BuyItNowItemsInTheStore": return fixedPrice || Bin(it) > 0;
				case "FixedPriceItemsInTheStore": return fixedPrice;
				default: return true;
			}
		}

		static bool OfType(XElement it, string filter)
		{
			string type = ListingType(it);
			bool auction = type == "Chinese" || type == "Dutch";
			switch (filter)
			{
				case "AuctionItemsOnly": return auction;
				case "FixedPricedItem": case "AllFixedPriceItemTypes": return !auction;
				case "StoreInventoryOnly": return type == "StoresFixedPrice";
				case "FixedPriceExcludeStoreInventory": return type == "FixedPriceItem";
				case "ExcludeStoreInventory": return type != "StoresFixedPrice";
				default: return true;
			}
		}

		static bool Located(XElement it, XElement filter)
		{
			string country = Call.R(filter, "CountryCode"), currency = Call.R(filter, "Currency");
			if (currency != null && currency != (A(it, "currency") ?? "USD")) return false;
			if (country == null) return true;
			if (Call.R(filter, "ItemLocation") == "AvailableTo")
				return Country(it) == country || List(it, "shipTo").Contains("Worldwide") || List(it, "shipTo").Contains(country);
			return Country(it) == country;
		}

		static bool Compare(int value, int to, string op)
		{
			switch (op)
			{
				case "LessThan": return value < to;
				case "LessThanOrEqual": return value <= to;
				case "GreaterThan": return value > to;
				case "GreaterThanOrEqual": return value >= to;
				default: return value == to;
			}
		}

		/// <summary>One page of a list (Pagination of the request): the list element, HasMoreItems, PaginationResult.</summary>
		static object[] Listings(Call c, IEnumerable<XElement> list, string name, Func<XElement, XElement> node)
		{
			var all = list.ToList();
			XElement pagination = c.Req.Element(ns + "Pagination");
			int perPage = Math.Max(1, I(Call.R(pagination, "EntriesPerPage")) > 0 ? I(Call.R(pagination, "EntriesPerPage")) : 100);
			int page = Math.Max(1, I(Call.R(pagination, "PageNumber")));
			int pages = Math.Max(1, (all.Count + perPage - 1) / perPage);
			return new object[] { new XElement(ns + name, all.Skip((page - 1) * perPage).Take(perPage).Select(node)), E("HasMoreItems", page < pages),
				new XElement(ns + "PaginationResult", E("TotalNumberOfEntries", all.Count), E("TotalNumberOfPages", pages)) };
		}

		// ---- categories ----

		object GetCategories(Call c)
		{
			XElement section = c.Store.Section("categories");
			var answer = new List<object> { E("CategoryVersion", A(section, "version") ?? "1") };
			if (c.Req.Element(ns + "DetailLevel") == null)
				return answer;
			int limit = I(c.R("LevelLimit"));
			// a site with its own tree in the data (eBay Motors, 100) gets that tree; every other site the data's main tree
			string site = section.Elements().Any(k => A(k, "site") == c.R("CategorySiteID")) ? c.R("CategorySiteID") : null;
			var list = section.Elements().Where(k => A(k, "site") == site && (limit == 0 || Level(c.Store, k) <= limit)).ToList();
			answer.Add(new XElement(ns + "CategoryArray", list.Select(k => new XElement(ns + "Category", E("CategoryID", A(k, "id")),
				E("CategoryLevel", Level(c.Store, k)), E("CategoryName", A(k, "name")), E("CategoryParentID", A(k, "parent", "parentId") ?? A(k, "id")),
				E("LeafCategory", !section.Elements().Any(x => A(x, "parent", "parentId") == A(k, "id") && x != k))))));
			answer.Add(E("CategoryCount", list.Count));
			return answer;
		}

		static int Level(Store s, XElement k)
		{
			int level = 1;
			for (; level < 20 && A(k, "parent", "parentId") != null && A(k, "parent", "parentId") != A(k, "id"); level++)
				k = Find(s, "categories", A(k, "parent", "parentId"));
			return level;
		}

		// ---- bidding and buying ----

		internal object PlaceOffer(Call c)
		{
			string me = Me(c);
			XElement offer = c.Req.Element(ns + "Offer");
			XElement it = Required(c, c.R("ItemID") ?? Call.R(offer, "ItemID"));
			decimal max = M(Call.R(offer, "MaxBid"));
			int quantity = Math.Max(1, I(Call.R(offer, "Quantity")));
			if (End(it) <= DateTime.UtcNow)
				throw new Failure("12", "Bidding has ended for item " + A(it, "id") + ".");
			if (Seller(it) == me)
				throw new Failure("12", "Sellers may not bid on their own items.");
			string type = ListingType(it);
			if (type == "FixedPriceItem" || type == "StoresFixedPrice" || (Bin(it) > 0 && BidCount(it) == 0 && max >= Bin(it)))
			{
				// a purchase: Buy It Now price, a transaction of the item; the listing ends when all are sold
				if (quantity > Quantity(it) - Sold(it))
					throw new Failure("12", "The quantity is more than the quantity available.");
				int id = Items(c.Store).SelectMany(x => x.Elements("transaction")).Select(t => I(A(t, "id"))).DefaultIfEmpty(1000).Max() + 1;
				it.Add(new XElement("transaction", new XAttribute("id", id), new XAttribute("buyer", me), new XAttribute("quantity", quantity),
					new XAttribute("price", N(Bin(it))), new XAttribute("time", T(DateTime.UtcNow))));
				if (Sold(it) >= Quantity(it) || type == "Chinese")
					it.SetAttributeValue("end", T(DateTime.UtcNow));
			}
			else
			{
				decimal minimum = MinimumToBid(it);
				if (max < minimum)
					throw new Failure("12", "Your bid must be at least " + N(minimum) + ".");
				it.Add(new XElement("bid", new XAttribute("user", me), new XAttribute("amount", N(max)), new XAttribute("time", T(DateTime.UtcNow)),
					new XAttribute("quantity", quantity)));
			}
			return Status(c.Store, it);
		}

		// ---- the items of the data ----

		static IEnumerable<XElement> Section(Store s, string name) { return s.Section(name).Elements(); }
		static IEnumerable<XElement> Items(Store s) { return Section(s, "items"); }
		static IEnumerable<XElement> Active(Call c) { return Items(c.Store).Where(it => End(it) > DateTime.UtcNow); }
		static XElement Find(Store s, string section, string id) { return id == null ? null : Section(s, section).FirstOrDefault(e => string.Equals(A(e, "id"), id, StringComparison.OrdinalIgnoreCase)); }
		static XElement Store(Store s, string owner) { return Section(s, "stores").FirstOrDefault(st => A(st, "owner", "seller", "user") == owner); }
		static string Seller(XElement it) { return A(it, "seller", "sellerId", "sellerUserId"); }
		static DateTime Start(XElement it) { DateTime s = D(A(it, "start", "startTime")); return s == DateTime.MinValue ? End(it).AddDays(-7) : s; }
		static DateTime End(XElement it) { return D(A(it, "end", "endTime")); }
		static decimal StartPrice(XElement it) { return M(A(it, "startPrice", "minimumBid")); }
		static decimal Bin(XElement it) { return M(A(it, "bin", "buyItNowPrice")); }
		static int Quantity(XElement it) { return Math.Max(1, I(A(it, "quantity"))); }
		static int Sold(XElement it) { return it.Elements("transaction").Sum(t => Math.Max(1, I(A(t, "quantity")))); }
		static string Country(XElement it) { return (A(it, "country") ?? "US").ToUpperInvariant(); }
		static List<string> List(XElement it, string name) { return (A(it, name) ?? "").Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToList(); }
		static List<string> Values(XElement e, string name) { return e == null ? new List<string>() : e.Elements(ns + name).Select(x => x.Value.Trim()).ToList(); }
		static IEnumerable<XElement> Bids(XElement it) { return it.Elements("bid").OrderByDescending(b => M(A(b, "amount", "maxBid"))).ThenBy(b => D(A(b, "time"))); }
		static int BidCount(XElement it) { return it.Elements("bid").Count(); }
		static decimal Increment(decimal price) { return price < 1 ? 0.05m : price < 5 ? 0.25m : price < 25 ? 0.5m : price < 100 ? 1m : 2.5m; }
		static decimal MinimumToBid(XElement it) { return BidCount(it) > 0 ? Price(it) + Increment(Price(it)) : Math.Max(StartPrice(it), Price(it)); }
		static DateTime Time(string s, DateTime none) { return s == null ? none : XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Utc); }

		/// <summary>The current price: proxy bidding (one increment over the second highest maximum, at most the highest), else the start price.</summary>
		static decimal Price(XElement it)
		{
			if (A(it, "price", "currentPrice") != null) return M(A(it, "price", "currentPrice"));
			var max = Bids(it).GroupBy(b => A(b, "user", "bidder")).Select(g => M(A(g.First(), "amount", "maxBid"))).ToList();
			decimal start = StartPrice(it) > 0 ? StartPrice(it) : Bin(it);
			return max.Count < 2 ? start : Math.Min(max[0], max[1] + Increment(max[1]));
		}

		/// <summary>The listing type by its SDK name (the data may name it by 002's number).</summary>
		static string ListingType(XElement it)
		{
			switch ((A(it, "type", "listingType") ?? "").ToLowerInvariant())
			{
				case "2": case "dutch": return "Dutch";
				case "7": case "storesfixedprice": return "StoresFixedPrice";
				case "9": case "fixedprice": case "fixedpriceitem": case "binonly": return "FixedPriceItem";
				case "": return StartPrice(it) == 0 && Bin(it) > 0 ? "FixedPriceItem" : "Chinese";
				default: return "Chinese";
			}
		}

		static string CommentType(string type)
		{
			type = (type ?? "").ToLowerInvariant();
			return type.StartsWith("pos") || type == "praise" ? "Positive" : type.StartsWith("neg") || type == "complaint" ? "Negative" : "Neutral";
		}

		static XElement Required(Call c, string id)
		{
			XElement it = Find(c.Store, "items", id);
			if (it == null) throw new Failure("17", "This item cannot be accessed because the listing has been deleted or is not found: " + id + ".");
			return it;
		}

		static string Caller(Store s, string token)
		{
			XElement t = token == null ? null : Section(s, "tokens").FirstOrDefault(x => A(x, "value") == token);
			return t == null || D(A(t, "expires")) <= DateTime.UtcNow ? null : A(t, "user");
		}

		static string Me(Call c)
		{
			if (c.Me == null) throw new Failure("931", "Validation of the authentication token in API request failed.");
			return c.Me;
		}

		// ---- the answer's elements ----

		static XElement E(string name, params object[] content)
		{
			return content.Length == 1 && content[0] == null ? null : new XElement(ns + name, content);
		}

		static XElement Amount(string name, decimal value, string currency) { return E(name, new XAttribute("currencyID", currency), N(value)); }

		static XElement User(Store s, string id)
		{
			XElement u = Find(s, "users", id);
			int score = I(A(u, "score", "feedbackScore", "feedback")) + Section(s, "feedback").Where(f => A(f, "user") == id && A(f, "posted") == "1")
				.Sum(f => CommentType(A(f, "type")) == "Positive" ? 1 : CommentType(A(f, "type")) == "Negative" ? -1 : 0);
			return new XElement(ns + "User", E("Email", A(u, "email")), E("FeedbackScore", score),
				A(u, "positive") == null ? null : E("PositiveFeedbackPercent", A(u, "positive")), E("UserID", id));
		}

		static XElement UserAs(Store s, string name, string id) { XElement u = User(s, id); u.Name = ns + name; return u; }

		static XElement Offer(Store s, XElement it, XElement bid)
		{
			return new XElement(ns + "Offer", E("ItemID", A(it, "id")), Amount("MaxBid", M(A(bid, "amount", "maxBid")), A(it, "currency") ?? "USD"),
				E("Quantity", Math.Max(1, I(A(bid, "quantity")))), E("TimeBid", D(A(bid, "time"))), User(s, A(bid, "user", "bidder")));
		}

		/// <summary>The item as GetBidderList answers it: with the bidder's BiddingDetails (the bidder's highest bid and its quantity).</summary>
		static XElement BidItem(Store s, XElement it, string bidder)
		{
			XElement bid = Bids(it).First(b => A(b, "user", "bidder") == bidder);
			XElement item = Item(s, it);
			item.Add(E("BiddingDetails", Amount("MaxBid", M(A(bid, "amount", "maxBid")), A(it, "currency") ?? "USD"), E("QuantityBid", Math.Max(1, I(A(bid, "quantity"))))));
			return item;
		}

		static XElement Status(Store s, XElement it)
		{
			string currency = A(it, "currency") ?? "USD";
			decimal price = Price(it), reserve = M(A(it, "reserve"));
			XElement high = Bids(it).FirstOrDefault();
			return E("SellingStatus", E("BidCount", BidCount(it)), Amount("BidIncrement", Increment(price), currency),
				Amount("ConvertedCurrentPrice", price, currency), Amount("CurrentPrice", price, currency),
				high == null ? null : UserAs(s, "HighBidder", A(high, "user", "bidder")),
				E("ListingStatus", End(it) > DateTime.UtcNow ? "Active" : "Completed"), Amount("MinimumToBid", MinimumToBid(it), currency),
				E("QuantitySold", Sold(it)), reserve > 0 ? E("ReserveMet", price >= reserve) : null);
		}

		/// <summary>The Item element as GetItem answers it (a search answers it without the description).</summary>
		internal static XElement Item(Store s, XElement it, bool description = true)
		{
			string id = A(it, "id"), currency = A(it, "currency") ?? "USD", picture = A(it, "picture", "pictureUrl");
			XElement category = Find(s, "categories", A(it, "category", "categoryId")), store = Store(s, Seller(it));
			decimal bin = Bin(it), reserve = M(A(it, "reserve"));
			TimeSpan left = End(it) - DateTime.UtcNow;
			string type = ListingType(it);
			return new XElement(ns + "Item", E("ItemID", id), E("Title", A(it, "title")), E("SubTitle", A(it, "subtitle")),
				description ? E("Description", A(it, "description")) : null,
				E("PrimaryCategory", E("CategoryID", A(it, "category", "categoryId")), E("CategoryName", A(category, "name"))),
				UserAs(s, "Seller", Seller(it)), Status(s, it),
				E("ListingDetails", bin > 0 ? E("BuyItNowAvailable", BidCount(it) == 0 || type != "Chinese") : null,
					bin > 0 ? Amount("ConvertedBuyItNowPrice", bin, currency) : null, E("EndTime", End(it)), E("HasReservePrice", reserve > 0),
					E("StartTime", Start(it)), E("ViewItemURL", "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + id)),
				E("ListingType", type), E("Currency", currency), E("Country", Country(it)), E("Location", A(it, "location")),
				E("Quantity", Quantity(it)), E("Site", Country(it) == "GB" ? "UK" : Country(it) == "DE" ? "Germany" : "US"),
				bin > 0 ? Amount("BuyItNowPrice", bin, currency) : null,
				List(it, "paymentMethods").Select(p => E("PaymentMethods", p)), List(it, "shipTo").Select(p => E("ShipToLocations", p)),
				picture == null ? null : E("PictureDetails", E("GalleryType", "Gallery"), E("GalleryURL", A(it, "gallery", "galleryUrl") ?? picture), E("PictureURL", picture)),
				store == null ? null : E("Storefront", E("StoreName", A(store, "name")), E("StoreURL", A(store, "url"))),
				E("TimeLeft", XmlConvert.ToString(left < TimeSpan.Zero ? TimeSpan.Zero : new TimeSpan(left.Days, left.Hours, left.Minutes, left.Seconds))));
		}
	}
}
