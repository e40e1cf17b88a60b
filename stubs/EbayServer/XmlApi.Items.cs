// Stand-in for eBay's old XML API server (see XmlApi.cs): items, search and browse, selling, sales and checkout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace EbayServer
{
	public partial class XmlApi
	{
		// ---- items of the data ----

		static string Id(XElement it) { return A(it, "id", "itemId"); }
		static XElement Item(Store s, string id) { return id == null ? null : All(s, "items").FirstOrDefault(i => Id(i) == id); }

		static XElement ItemRequired(XmlCall c, string id)
		{
			XElement it = Item(c.Store, id);
			if (it == null) throw new ApiError(35, "Item " + id + " is invalid, not activated, or no longer in our database.");
			return it;
		}

		static string Seller(XElement it) { return A(it, "seller", "sellerId", "sellerUserId"); }
		static DateTime End(XElement it) { return D(A(it, "end", "endTime")); }
		static DateTime Start(XElement it) { var s = D(A(it, "start", "startTime")); return s == DateTime.MinValue ? End(it).AddDays(-7) : s; }
		static bool Ended(XElement it) { return End(it) <= DateTime.UtcNow; }
		static decimal StartPrice(XElement it) { return M(A(it, "startPrice", "minimumBid")); }
		static decimal Bin(XElement it) { return M(A(it, "bin", "buyItNowPrice")); }
		static int Quantity(XElement it) { int q = I(A(it, "quantity")); return q == 0 ? 1 : q; }
		static IEnumerable<XElement> Bids(XElement it) { return it.Elements("bid").OrderByDescending(b => M(A(b, "amount", "maxBid"))).ThenBy(b => D(A(b, "time"))); }
		static int BidCount(XElement it) { return it.Elements("bid").Any() ? it.Elements("bid").Count() : I(A(it, "bidCount", "bids")); }
		/// <summary>The sales of an item: its transaction children, or entries of the transactions section naming it.</summary>
		static IEnumerable<XElement> Transactions(XElement it)
		{
			XElement section = it == null ? null : it.Ancestors().Select(a => a.Element("transactions")).FirstOrDefault(e => e != null);
			return it == null ? Enumerable.Empty<XElement>() : it.Elements("transaction").Concat(section == null ? Enumerable.Empty<XElement>() : section.Elements().Where(t => A(t, "item") == Id(it)));
		}

		static int Cur(XElement it)
		{
			switch (A(it, "currency") ?? "USD") { case "CAD": return 2; case "GBP": return 3; case "AUD": return 5; case "EUR": return 7; case "CHF": return 13; default: return 1; }
		}
		static int QuantitySold(XElement it) { return Transactions(it).Sum(t => Math.Max(1, I(A(t, "quantity")))); }

		static decimal Price(XElement it)
		{
			string p = A(it, "price", "currentPrice");
			if (p != null) return M(p);
			// Proxy bidding: the highest bidder pays one increment over the second highest maximum, at most his own.
			var max = Bids(it).GroupBy(b => A(b, "user", "bidder")).Select(g => M(A(g.First(), "amount", "maxBid"))).ToList();
			decimal start = StartPrice(it) > 0 ? StartPrice(it) : Bin(it);
			return max.Count == 0 ? start : max.Count == 1 ? start : Math.Min(max[0], max[1] + Increment(max[1]));
		}

		/// <summary>ItemTypes of 002: 1 auction, 2 Dutch auction, 7 store fixed price, 9 Buy It Now only.</summary>
		static int Type(XElement it)
		{
			string t = A(it, "type", "listingType") ?? "";
			int n;
			if (int.TryParse(t, out n)) return n;
			switch (t.ToLowerInvariant())
			{
				case "dutch": return 2;
				case "storesfixedprice": return 7;
				case "fixedprice": case "fixedpriceitem": case "binonly": return 9;
				case "": return StartPrice(it) == 0 && Bin(it) > 0 ? 9 : Quantity(it) > 1 ? 2 : 1;
				default: return 1;
			}
		}

		static decimal Increment(decimal price) { return price < 1 ? 0.05m : price < 5 ? 0.25m : price < 25 ? 0.5m : price < 100 ? 1m : 2.5m; }

		static XElement TimeLeft(XElement it)
		{
			TimeSpan left = End(it) - DateTime.UtcNow;
			if (left < TimeSpan.Zero) left = TimeSpan.Zero;
			return new XElement("TimeLeft", new XElement("Days", left.Days), new XElement("Hours", left.Hours),
				new XElement("Minutes", left.Minutes), new XElement("Seconds", left.Seconds));
		}

		/// <summary>The Item node that Item.ParseXml reads.</summary>
		XElement ItemNode(Store s, XElement it, string name = "Item")
		{
			decimal price = Price(it);
			XElement high = Bids(it).FirstOrDefault();
			var node = new XElement(name,
				new XElement("Id", Id(it)), new XElement("Title", A(it, "title")),
				new XElement("Description", A(it, "description") ?? ""),
				new XElement("BidCount", BidCount(it)), new XElement("CurrentPrice", N(price)), new XElement("ConvertedPrice", N(price)),
				new XElement("StartPrice", N(StartPrice(it))), new XElement("BuyItNowPrice", N(Bin(it))),
				new XElement("BidIncrement", N(Increment(price))),
				new XElement("MinimumToBid", N(BidCount(it) > 0 ? price + Increment(price) : Math.Max(StartPrice(it), price))),
				new XElement("Category", new XElement("CategoryId", A(it, "category", "categoryId") ?? "0")),
				new XElement("Country", A(it, "country") ?? "US"), new XElement("Currency", Cur(it)), new XElement("CurrencyId", A(it, "currency") ?? "USD"),
				new XElement("Location", A(it, "location") ?? ""), new XElement("Zip", A(it, "zip") ?? ""),
				new XElement("Quantity", Quantity(it)), new XElement("QuantitySold", QuantitySold(it)),
				new XElement("StartTime", T(Start(it))), new XElement("EndTime", T(End(it))), TimeLeft(it),
				new XElement("PictureURL", A(it, "picture", "pictureUrl") ?? ""), new XElement("GalleryURL", A(it, "gallery", "galleryUrl") ?? ""),
				new XElement("SiteId", 0), new XElement("ApplicationData", A(it, "applicationData") ?? ""),
				new XElement("Seller", UserNode(s, Seller(it))),
				new XElement("ItemProperties", new XElement("Type", Type(it)), new XElement("Private", B(A(it, "private")) ? 1 : 0),
					new XElement("Reserve", M(A(it, "reserve")) > 0 ? 1 : 0), new XElement("ReserveMet", M(A(it, "reserve")) <= price ? 1 : 0),
					new XElement("BuyItNow", Bin(it) > 0 ? 1 : 0), new XElement("Gallery", A(it, "gallery", "galleryUrl") != null ? 1 : 0)));
			if (A(it, "category2") != null) node.Add(new XElement("Category2", new XElement("Category2Id", A(it, "category2"))));
			if (A(it, "subtitle") != null) node.Add(new XElement("SubtitleText", A(it, "subtitle")));
			if (high != null) node.Add(new XElement("HighBidder", UserNode(s, A(high, "user", "bidder"))));
			if (A(it, "relistedFrom") != null) node.Add(new XElement("OriginalItemId", A(it, "relistedFrom")));
			if (A(it, "relistId") != null) node.Add(new XElement("RelistId", A(it, "relistId")));
			return node;
		}

		/// <summary>An item found by a search (ItemFound.ParseXmlNode).</summary>
		static XElement FoundNode(XElement it)
		{
			decimal price = Price(it);
			var node = new XElement("Item", new XElement("Id", Id(it)), new XElement("Title", A(it, "title")),
				new XElement("BidCount", BidCount(it)), new XElement("Location", A(it, "location") ?? ""),
				new XElement("CurrentPrice", N(price)), new XElement("ConvertedPrice", N(price)), new XElement("CurrencyId", A(it, "currency") ?? "USD"),
				new XElement("StartTime", T(Start(it))), new XElement("EndTime", T(End(it))), new XElement("SiteId", 0), new XElement("SiteCurrency", Cur(it)),
				new XElement("Link", "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + Id(it)),
				new XElement("ItemProperties", new XElement("Type", Type(it)), new XElement("BuyItNow", Bin(it) > 0 ? 1 : 0),
					new XElement("Picture", A(it, "picture", "pictureUrl") != null ? 1 : 0), new XElement("GalleryURL", A(it, "gallery", "galleryUrl") ?? ""),
					new XElement("New", DateTime.UtcNow - Start(it) < TimeSpan.FromDays(1) ? 1 : 0)));
			if (Bin(it) > 0) node.Add(new XElement("BINPrice", N(Bin(it))), new XElement("ConvertedBINPrice", N(Bin(it))));
			return node;
		}

		// ---- 1. items ----

		void GetItem(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("Id") ?? c.R("ItemId"));
			if (Ended(it)) c.Warn(21917, "This listing has ended.");
			c.Add(ItemNode(c.Store, it));
			var sets = it.Elements("attribute").Concat(All(c.Store, "itemAttributes").Where(a => A(a, "item") == Id(it))).GroupBy(a => A(a, "cs") ?? "0").ToList();
			if (sets.Count > 0)
				c.Add(new XElement("Attributes", sets.Select(g => new XElement("AttributeSet", new XAttribute("id", g.Key),
					g.Select(a => new XElement("Attribute", new XAttribute("id", A(a, "id")), new XElement("ValueList",
						new XElement("Value", new XAttribute("id", A(a, "valueId") ?? "-3"), new XElement("ValueLiteral", A(a, "value"))))))))));
			if (A(it, "product") != null) c.Add(new XElement("ProductInfo", new XAttribute("id", A(it, "product"))));
		}

		void GetItemShipping(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			int quantity = Math.Max(1, I(c.R("QuantitySold")));
			decimal fee = M(A(it, "shippingFee", "shippingCost")), more = M(A(it, "shippingAdditional", "additionalShippingCost"));
			XElement rate = All(c.Store, "shippingRates").FirstOrDefault(r => A(it, "shippingService") == null || A(r, "service") == A(it, "shippingService"));
			string from = A(it, "zip") ?? A(User(c.Store, Seller(it)), "zip");
			if (A(it, "shippingFee", "shippingCost") == null && rate != null && !string.IsNullOrEmpty(from) && !string.IsNullOrEmpty(c.R("ShipToZipCode")))
			{
				fee = RateFee(rate, Math.Max(1, M(A(it, "weight"))), Math.Abs(from[0] - c.R("ShipToZipCode")[0]));
				more = RateFee(rate, Math.Max(1, M(A(it, "weight"))), 0) - M(A(rate, "base"));
			}
			decimal handling = M(A(it, "handling", "packagingHandlingCosts")), insurance = M(A(it, "insurance", "insuranceFee"));
			string zip = c.R("ShipToZipCode");
			if (A(it, "shippingPerZone") != null && !string.IsNullOrEmpty(zip) && !string.IsNullOrEmpty(A(it, "zip")))
				fee += M(A(it, "shippingPerZone")) * Math.Abs(zip[0] - A(it, "zip")[0]);
			decimal total = fee + more * (quantity - 1);
			c.Add(new XElement("ShippingRate", new XElement("Currency", Cur(it)), new XElement("ShippingFee", N(total)),
				new XElement("InsuranceFee", N(insurance * quantity)), new XElement("PackagingHandlingCosts", N(handling)),
				new XElement("ShipFromZipCode", A(it, "zip") ?? ""),
				new XElement("ShippingServiceOptions", new XElement("ShippingServiceOption",
					new XElement("ShippingService", A(it, "shippingService") ?? "1"), new XElement("ShippingServiceCost", N(fee)),
					new XElement("ShippingServiceAdditionalCost", N(more)), new XElement("ShippingServicePriority", 1)))));
		}

		XElement TransactionNode(Store s, XElement it, XElement t)
		{
			decimal price = M(A(t, "price")), paid = M(A(t, "paid"));
			XElement details = t.Element("details") ?? new XElement("details");
			return new XElement("Transaction", new XElement("ItemId", Id(it)), new XElement("TransactionId", A(t, "id")),
				new XElement("Buyer", UserNode(s, A(t, "buyer"))), new XElement("QuantityPurchased", Math.Max(1, I(A(t, "quantity")))),
				new XElement("TransactionPrice", N(price)), new XElement("ConvertedTransactionPrice", N(price)), new XElement("Currency", Cur(it)),
				new XElement("AmountPaid", N(paid)), new XElement("CreatedTime", T(D(A(t, "time")))),
				new XElement("Checkout", new XElement("Details", details.Elements()),
					new XElement("Status", new XElement("StatusIs", A(t, "status") ?? "1"), new XElement("PaymentMethodUsed", A(t, "method") ?? "0"),
						new XElement("LastTimeModified", T(D(A(t, "modified") ?? A(t, "time")))), new XElement("eBayPaymentStatus", 0))));
		}

		void GetItemTransactions(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			var list = Transactions(it).Where(t => c.R("TransactionId") == null || A(t, "id") == c.R("TransactionId")).ToList();
			int perPage = I(c.R("TransactionsPerPage"));
			c.Add(new XElement("GetItemTransactionsResult", new XElement("AutoPay", 0), new XElement("Private", B(A(it, "private")) ? 1 : 0),
				new XElement("StartPrice", N(StartPrice(it))), new XElement("TotalNumberOfPages", Pages(list.Count, perPage)),
				new XElement("Transactions", Page(list, perPage, I(c.R("PageNumber"))).Select(t => TransactionNode(c.Store, it, t)))));
		}

		XElement BidNode(Store s, XElement b)
		{
			return new XElement("Bid", new XElement("User", UserNode(s, A(b, "user", "bidder")).Elements()),
				new XElement("MaxBid", N(M(A(b, "amount", "maxBid")))), new XElement("ConvertedPrice", N(M(A(b, "amount", "maxBid")))),
				new XElement("Quantity", Math.Max(1, I(A(b, "quantity")))), new XElement("TimeBid", T(D(A(b, "time")))),
				new XElement("Currency", Cur(b.Parent)), new XElement("CurrencyId", A(b.Parent, "currency") ?? "USD"), new XElement("SiteCurrency", Cur(b.Parent)),
				new XElement("SecondChanceEnabled", 1));
		}

		/// <summary>The winning bids: the highest for an auction; for a Dutch auction the highest until the quantity is taken.</summary>
		void GetHighBidders(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			var winners = new List<XElement>();
			int left = Quantity(it);
			foreach (XElement b in Bids(it).GroupBy(b => A(b, "user", "bidder")).Select(g => g.First()))
			{
				if (left <= 0) break;
				winners.Add(b);
				left -= Math.Max(1, I(A(b, "quantity")));
			}
			c.Add(new XElement("Bids", winners.Select(b => BidNode(c.Store, b))));
		}

		void GetAllBidders(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			var bids = Bids(it).ToList();
			string high = bids.Count > 0 ? A(bids[0], "user", "bidder") : null;
			if (B(c.R("SecondChanceEnabledOnly"))) bids = bids.Where(b => A(b, "user", "bidder") != high).ToList();
			if (!B(c.R("ViewAllBidders"))) bids = bids.GroupBy(b => A(b, "user", "bidder")).Select(g => g.First()).ToList();
			c.Add(new XElement("BidderCount", bids.Select(b => A(b, "user", "bidder")).Distinct().Count()),
				new XElement("Bids", bids.Select(b => BidNode(c.Store, b))));
		}

		void GetBidderList(XmlCall c)
		{
			string user = c.R("UserId") ?? MeRequired(c);
			bool activeOnly = B(c.R("Active"));
			DateTime from = D(c.R("EndTimeFrom")), to = c.R("EndTimeTo") != null ? D(c.R("EndTimeTo")) : DateTime.MaxValue;
			var items = All(c.Store, "items").Where(it => it.Elements("bid").Any(b => A(b, "user", "bidder") == user)
				&& (!activeOnly || !Ended(it)) && End(it) >= from && End(it) <= to);
			c.Add(new XElement("BidderList", new XElement("HighBidder", UserNode(c.Store, user)), items.Select(it => ItemNode(c.Store, it))));
		}

		// ---- 2. search and browse ----

		static bool Matches(XElement it, string query, bool inDescription)
		{
			if (string.IsNullOrEmpty(query)) return true;
			string text = (A(it, "title") + " " + (inDescription ? A(it, "description") : "")).ToLowerInvariant();
			return query.ToLowerInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
				.All(w => w.StartsWith("-") ? !text.Contains(w.Substring(1)) : text.Contains(w));
		}

		IEnumerable<string> CategoryAndBelow(Store s, string id)
		{
			yield return id;
			foreach (XElement child in All(s, "categories").Where(k => A(k, "parent", "parentId") == id && A(k, "id") != id))
				foreach (string below in CategoryAndBelow(s, A(child, "id")))
					yield return below;
		}

		void GetSearchResults(XmlCall c)
		{
			var cats = c.R("Category") != null ? new HashSet<string>(CategoryAndBelow(c.Store, c.R("Category"))) : null;
			decimal low = M(c.R("LowestPrice")), high = M(c.R("HighestPrice"));
			var found = All(c.Store, "items").Where(it => !Ended(it) && Matches(it, c.R("Query"), B(c.R("SearchInDescription")))
				&& (cats == null || cats.Contains(A(it, "category", "categoryId"))) && Price(it) >= low && (high == 0 || Price(it) <= high)
				&& (c.R("StoreName") == null || A(it, "store") == c.R("StoreName"))).OrderBy(End).ToList();
			int max = I(c.R("MaxResults")), skip = I(c.R("Skip"));
			if (max == 0) max = 100;
			if (max > 200) { c.Warn(21920, "MaxResults is more than 200; 200 items are returned."); max = 200; }
			var page = found.Skip(skip).Take(max).ToList();
			c.Add(new XElement("Search", new XElement("Count", page.Count), new XElement("GrandTotal", found.Count),
				new XElement("HasMoreItems", skip + page.Count < found.Count ? 1 : 0), new XElement("PageNumber", skip / max + 1),
				new XElement("Items", page.Select(FoundNode))));
		}

		void GetCategoryListings(XmlCall c)
		{
			string id = c.R("CategoryId");
			XElement cat = Category(c.Store, id);
			if (cat == null) throw new ApiError(106, "Category " + id + " is not valid.");
			var below = new HashSet<string>(CategoryAndBelow(c.Store, id));
			var items = All(c.Store, "items").Where(it => !Ended(it) && below.Contains(A(it, "category", "categoryId"))).OrderBy(End).ToList();
			int perPage = I(c.R("ItemsPerPage")), page = Math.Max(1, I(c.R("PageNumber")));
			var shown = Page(items, perPage, page).ToList();
			c.Add(new XElement("Listings", new XElement("GrandTotal", items.Count), new XElement("Count", shown.Count),
				new XElement("HasMoreItems", page < Pages(items.Count, perPage) ? 1 : 0), new XElement("ItemsRetrievableCount", items.Count),
				new XElement("TotalNumberOfPages", Pages(items.Count, perPage)),
				new XElement("Category", string.Join(":", CategoryPath(c.Store, id))), new XElement("CategoryTitle", A(cat, "name")),
				new XElement("Subcategories", All(c.Store, "categories").Where(k => A(k, "parent", "parentId") == id && A(k, "id") != id).Select(k =>
					new XElement("Subcategory", new XElement("CategoryId", A(k, "id")), new XElement("CategoryName", A(k, "name")),
						new XElement("NumberOfItems", items.Count(it => CategoryAndBelow(c.Store, A(k, "id")).Contains(A(it, "category", "categoryId"))))))),
				new XElement("Items", shown.Select(FoundNode))));
		}

		void GetSellerList(XmlCall c)
		{
			string seller = c.R("UserId") ?? MeRequired(c);
			if (User(c.Store, seller) == null) throw new ApiError(21, "User " + seller + " is not found.");
			DateTime endFrom = D(c.R("EndTimeFrom")), endTo = c.R("EndTimeTo") != null ? D(c.R("EndTimeTo")) : DateTime.MaxValue;
			DateTime startFrom = D(c.R("StartTimeFrom")), startTo = c.R("StartTimeTo") != null ? D(c.R("StartTimeTo")) : DateTime.MaxValue;
			var items = All(c.Store, "items").Where(it => Seller(it) == seller && End(it) >= endFrom && End(it) <= endTo
				&& Start(it) >= startFrom && Start(it) <= startTo).OrderBy(End).ToList();
			int perPage = I(c.R("ItemsPerPage"));
			c.Add(new XElement("SellerList", new XElement("Seller", UserNode(c.Store, seller)), new XElement("TotalNumberOfPages", Pages(items.Count, perPage)),
				Page(items, perPage, I(c.R("PageNumber"))).Select(it => ItemNode(c.Store, it))));
		}

		void GetSellerEvents(XmlCall c)
		{
			string seller = c.R("UserId") ?? MeRequired(c);
			Func<string, DateTime, DateTime> t = (name, dflt) => c.R(name) != null ? D(c.R(name)) : dflt;
			var items = All(c.Store, "items").Where(it => Seller(it) == seller
				&& Start(it) >= t("StartTimeFrom", DateTime.MinValue) && Start(it) <= t("StartTimeTo", DateTime.MaxValue)
				&& End(it) >= t("EndTimeFrom", DateTime.MinValue) && End(it) <= t("EndTimeTo", DateTime.MaxValue)
				&& D(A(it, "modified") ?? A(it, "start", "startTime")) >= t("ModTimeFrom", DateTime.MinValue)
				&& D(A(it, "modified") ?? A(it, "start", "startTime")) <= t("ModTimeTo", DateTime.MaxValue));
			c.Add(new XElement("Events", items.Select(it =>
			{
				XElement high = Bids(it).FirstOrDefault();
				var e = new XElement("I", new XElement("Id", Id(it)), new XElement("Ti", A(it, "title")), new XElement("BC", BidCount(it)),
					new XElement("CP", N(Price(it))), new XElement("BIN", N(Bin(it))), new XElement("Cy", 1), new XElement("ST", T(Start(it))),
					new XElement("ET", T(End(it))), new XElement("Q", Quantity(it)), new XElement("QS", QuantitySold(it)),
					new XElement("SI", 0), new XElement("Ty", Type(it)));
				if (high != null) e.Add(new XElement("HB", A(high, "user", "bidder")), new XElement("HBF", FeedbackScore(c.Store, A(high, "user", "bidder"))));
				return e;
			})));
		}

		void GetStoreDetails(XmlCall c)
		{
			string owner = c.R("StorefrontOwner") ?? MeRequired(c);
			XElement store = All(c.Store, "stores").FirstOrDefault(s => A(s, "owner", "seller", "user") == owner);
			if (store == null) throw new ApiError(13003, "User " + owner + " has no store.");
			c.Add(new XElement("StoreDetails", new XElement("Name", A(store, "name")), new XElement("CustomCategories",
				store.Elements().Concat(All(c.Store, "storeCategories").Where(k => A(k, "owner") == owner)).Where(e => e.Name.LocalName.ToLowerInvariant().Contains("categor")).Select(k =>
					new XElement("Category", new XElement("CategoryNumber", A(k, "id", "number")), new XElement("Name", A(k, "name") ?? k.Value))))));
		}

		// ---- 5. selling ----

		static readonly string[] ItemFields = { "Title", "Description", "MinimumBid", "BuyItNowPrice", "Quantity", "Category", "Category2",
			"Location", "Country", "Zip", "PictureURL", "GalleryURL", "ReservePrice", "Duration", "Type", "SubtitleText", "ApplicationData", "PrivateAuction" };
		static readonly string[] DataFields = { "title", "description", "startPrice", "bin", "quantity", "category", "category2",
			"location", "country", "zip", "picture", "gallery", "reserve", "duration", "type", "subtitle", "applicationData", "private" };

		/// <summary>Copies the item fields posted (AddItem's flat nodes) onto the data item.</summary>
		static void ApplyFields(XmlCall c, XElement it)
		{
			for (int i = 0; i < ItemFields.Length; i++)
				if (c.R(ItemFields[i]) != null) it.SetAttributeValue(DataFields[i], c.R(ItemFields[i]).Trim(';'));
		}

		/// <summary>Listing fees: insertion fee by start price, plus Buy It Now, reserve and picture fees.</summary>
		static XElement Fees(XElement it)
		{
			decimal start = A(it, "secondChanceOf") != null ? 0 : StartPrice(it) > 0 ? StartPrice(it) : Bin(it);
			decimal insertion = start == 0 ? 0 : start < 1 ? 0.25m : start < 10 ? 0.35m : start < 25 ? 0.6m : start < 50 ? 1.2m : 2.4m;
			decimal bin = Bin(it) > 0 && Type(it) < 8 ? 0.05m : 0, reserve = M(A(it, "reserve")) > 0 ? 1m : 0;
			decimal photo = (A(it, "picture") ?? "").Split(';').Count(p => p.Length > 0) > 1 ? 0.15m : 0;
			return new XElement("Fees", new XElement("CurrencyId", 1), new XElement("InsertionFee", N(insertion)), new XElement("BuyItNowFee", N(bin)),
				new XElement("ReserveFee", N(reserve)), new XElement("PhotoFee", N(photo)), new XElement("ListingFee", N(insertion + bin + reserve + photo)));
		}

		XElement ListedNode(XElement it)
		{
			return new XElement("Item", new XElement("Id", Id(it)), new XElement("StartTime", T(Start(it))), new XElement("EndTime", T(End(it))), Fees(it));
		}

		void Schedule(XElement it)
		{
			string duration = A(it, "duration") ?? "7";
			int days = duration == "GTC" ? 30 : Math.Max(1, I(duration));
			it.SetAttributeValue("start", T(DateTime.UtcNow));
			it.SetAttributeValue("end", T(DateTime.UtcNow.AddDays(days)));
		}

		void CheckListing(XmlCall c, XElement it)
		{
			if (string.IsNullOrEmpty(A(it, "title"))) throw new ApiError(37, "Input data for tag <Title> is invalid or missing.");
			if (Category(c.Store, A(it, "category")) == null) throw new ApiError(87, "The category selected is not a leaf category or is not valid.");
			if (StartPrice(it) <= 0 && Bin(it) <= 0) throw new ApiError(37, "Input data for tag <MinimumBid> is invalid or missing.");
			if (Bin(it) > 0 && StartPrice(it) > 0 && Bin(it) < StartPrice(it)) throw new ApiError(108, "The Buy It Now price must be higher than the minimum bid.");
		}

		void AddItem(XmlCall c, bool list)
		{
			var it = new XElement("item", new XAttribute("id", NextId(c.Store, "items", 110000000101)), new XAttribute("seller", MeRequired(c)));
			ApplyFields(c, it);
			CheckListing(c, it);
			string uuid = c.R("UUID");
			if (uuid != null)
			{
				XElement same = All(c.Store, "items").FirstOrDefault(i => A(i, "uuid") == uuid && Seller(i) == c.Me);
				if (same != null)
				{
					c.Add(new XElement("Item", new XElement("DuplicateItemId", Id(same)), new XElement("ListedByRequestAppId", 1)));
					throw new ApiError(488, "Duplicate UUID: this item was already listed as " + Id(same) + ".");
				}
				it.SetAttributeValue("uuid", uuid);
			}
			Schedule(it);
			if (list) c.Store.Section("items").Add(it);
			c.Add(ListedNode(it));
		}

		void ReviseItem(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			if (Seller(it) != MeRequired(c)) throw new ApiError(10007, "Only the seller may revise the item.");
			if (Ended(it)) throw new ApiError(291, "You are not allowed to revise an ended item.");
			if (BidCount(it) > 0 && (c.R("Title") != null || c.R("MinimumBid") != null))
				throw new ApiError(10039, "The title and the minimum bid cannot be changed once the item has bids.");
			ApplyFields(c, it);
			it.SetAttributeValue("modified", T(DateTime.UtcNow));
			CheckListing(c, it);
			c.Add(ListedNode(it));
		}

		void RelistItem(XmlCall c)
		{
			XElement old = ItemRequired(c, c.R("ItemId"));
			if (Seller(old) != MeRequired(c)) throw new ApiError(10007, "Only the seller may relist the item.");
			if (!Ended(old)) throw new ApiError(17, "The item has not ended and cannot be relisted.");
			var it = new XElement("item", old.Attributes().Where(a => !new[] { "id", "price", "bidcount", "bids", "start", "end", "uuid", "relistid" }
				.Contains(a.Name.LocalName.ToLowerInvariant())), new XAttribute("id", NextId(c.Store, "items", 110000000101).ToString()),
				new XAttribute("relistedFrom", Id(old)));
			ApplyFields(c, it);
			Schedule(it);
			old.SetAttributeValue("relistId", Id(it));
			c.Store.Section("items").Add(it);
			c.Add(ListedNode(it));
		}

		void EndItem(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			if (Seller(it) != MeRequired(c)) throw new ApiError(1047, "Only the seller may end the item.");
			if (Ended(it)) throw new ApiError(1047, "The auction has already been closed.");
			it.SetAttributeValue("end", T(DateTime.UtcNow));
			it.SetAttributeValue("endCode", c.R("EndCode"));
			c.Add(new XElement("EndTime", T(End(it))));
		}

		void AddToItemDescription(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			if (Seller(it) != MeRequired(c)) throw new ApiError(10007, "Only the seller may add to the description.");
			if (Ended(it)) throw new ApiError(291, "The item has ended.");
			it.SetAttributeValue("description", (A(it, "description") ?? "") + "<hr>On " + T(DateTime.UtcNow) + " GMT the seller added: " + c.R("Description"));
			it.SetElementValue("description", null);
			c.Add(new XElement("AddToItemDescription", new XElement("Status", "Success")));
		}

		void AddSecondChanceItem(XmlCall c, bool list)
		{
			XElement old = ItemRequired(c, c.R("OriginalItemId"));
			if (Seller(old) != MeRequired(c)) throw new ApiError(10007, "Only the seller may offer a second chance.");
			if (!Ended(old)) throw new ApiError(19, "The original item has not ended.");
			string bidder = c.R("RecipientBidderUserId");
			XElement bid = Bids(old).FirstOrDefault(b => A(b, "user", "bidder") == bidder);
			bool won = bid == Bids(old).First() && M(A(old, "reserve")) <= Price(old);
			if (bid == null || won) throw new ApiError(20, "User " + bidder + " is not a bidder without a win on item " + Id(old) + ".");
			decimal price = c.R("BuyItNowPrice") != null ? M(c.R("BuyItNowPrice")) : M(A(bid, "amount", "maxBid"));
			var it = new XElement("item", new XAttribute("id", NextId(c.Store, "items", 110000000101).ToString()), new XAttribute("seller", c.Me),
				new XAttribute("title", A(old, "title")), new XAttribute("category", A(old, "category", "categoryId") ?? ""),
				new XAttribute("bin", N(price)), new XAttribute("type", 8), new XAttribute("quantity", 1),
				new XAttribute("secondChanceOf", Id(old)), new XAttribute("recipient", bidder), new XAttribute("duration", c.R("Duration") ?? "3"));
			Schedule(it);
			if (list) c.Store.Section("items").Add(it);
			c.Add(ListedNode(it));
		}

		// ---- 6. sales and checkout ----

		XElement TransactionRequired(XmlCall c, XElement it, string id)
		{
			XElement t = Transactions(it).FirstOrDefault(x => A(x, "id") == id);
			if (t == null) throw new ApiError(10008, "Transaction " + id + " of item " + Id(it) + " is not found.");
			return t;
		}

		void GetSellerTransactions(XmlCall c)
		{
			string me = MeRequired(c);
			DateTime from = D(c.R("LastModifiedFrom")), to = c.R("LastModifiedTo") != null ? D(c.R("LastModifiedTo")) : DateTime.MaxValue;
			var list = All(c.Store, "items").Where(it => Seller(it) == me).SelectMany(it => Transactions(it).Select(t => new { it, t }))
				.Where(x => D(A(x.t, "modified") ?? A(x.t, "time")) >= from && D(A(x.t, "modified") ?? A(x.t, "time")) <= to).ToList();
			int perPage = I(c.R("TransactionsPerPage"));
			c.Add(new XElement("GetSellerTransactionsResult", new XElement("TotalNumberOfPages", Pages(list.Count, perPage)),
				new XElement("Transactions", Page(list, perPage, I(c.R("PageNumber"))).Select(x => TransactionNode(c.Store, x.it, x.t)))));
		}

		void ReviseCheckoutStatus(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			if (Seller(it) != MeRequired(c)) throw new ApiError(10007, "Only the seller may revise the checkout status.");
			XElement t = TransactionRequired(c, it, c.R("TransactionId"));
			if (c.R("StatusIs") != null) t.SetAttributeValue("status", c.R("StatusIs"));
			if (c.R("AmountPaid") != null) t.SetAttributeValue("paid", c.R("AmountPaid"));
			if (c.R("PaymentMethodUsed") != null) t.SetAttributeValue("method", c.R("PaymentMethodUsed"));
			if (c.R("AdjustmentAmount") != null) t.SetAttributeValue("adjustment", c.R("AdjustmentAmount"));
			t.SetAttributeValue("modified", T(DateTime.UtcNow));
		}

		void ReviseCheckoutTransactionDetails(XmlCall c)
		{
			XElement it = ItemRequired(c, c.R("ItemId"));
			if (Seller(it) != MeRequired(c)) throw new ApiError(10007, "Only the seller may revise the checkout details.");
			XElement t = TransactionRequired(c, it, c.R("TransactionId"));
			XElement details = Ensure(t, "details");
			foreach (XElement e in c.Req.Elements().Where(e => !new[] { "RequestToken", "RequestUserId", "RequestPassword",
				"DetailLevel", "ErrorLevel", "ErrorLanguage", "SiteId", "Verb", "ItemId", "TransactionId", "CheckoutDetailsSpecified" }.Contains(e.Name.LocalName)))
			{
				details.Elements(e.Name).Remove();
				details.Add(new XElement(e));
			}
			t.SetAttributeValue("modified", T(DateTime.UtcNow));
		}

		void AddOrder(XmlCall c)
		{
			string me = MeRequired(c);
			XElement order = c.Req.Element("Order");
			var sales = order == null ? new List<XElement>() : order.Elements("Transactions").Elements("Transaction").ToList();
			if (sales.Count < 2) throw new ApiError(10012, "An order combines two or more transactions.");
			decimal subtotal = 0;
			string buyer = null;
			foreach (XElement s in sales)
			{
				XElement it = ItemRequired(c, s.Element("ItemId").Value);
				if (Seller(it) != me) throw new ApiError(10007, "Item " + Id(it) + " is not yours.");
				XElement t = TransactionRequired(c, it, (string)s.Element("TransactionId"));
				if (buyer != null && A(t, "buyer") != buyer) throw new ApiError(10013, "The transactions of an order must have the same buyer.");
				buyer = A(t, "buyer");
				subtotal += M(A(t, "price")) * Math.Max(1, I(A(t, "quantity")));
			}
			decimal shipping = M((string)order.Element("ShippingCost"));
			var o = new XElement("order", new XAttribute("id", NextId(c.Store, "orders", 5000).ToString()), new XAttribute("seller", me),
				new XAttribute("buyer", buyer), new XAttribute("time", T(DateTime.UtcNow)), new XAttribute("createdBy", (string)order.Element("CreatedBy") ?? "1"),
				new XAttribute("status", 1), new XAttribute("subtotal", N(subtotal)), new XAttribute("total", N(subtotal + shipping)),
				sales.Select(s => new XElement("sale", new XAttribute("item", (string)s.Element("ItemId")), new XAttribute("transaction", (string)s.Element("TransactionId")))));
			c.Store.Section("orders").Add(o);
			c.Add(new XElement("Order", new XElement("OrderId", A(o, "id")), new XElement("OrderTime", A(o, "time"))));
		}

		void GetOrders(XmlCall c)
		{
			string me = MeRequired(c);
			var ids = c.Req.Elements("OrderIdList").Elements("OrderId").Select(e => e.Value.Trim()).ToList();
			DateTime from = D(c.R("StartDate")), to = c.R("EndDate") != null ? D(c.R("EndDate")) : DateTime.MaxValue;
			var orders = All(c.Store, "orders").Where(o => (A(o, "seller") == me || A(o, "buyer") == me)
				&& (ids.Count == 0 ? D(A(o, "time")) >= from && D(A(o, "time")) <= to : ids.Contains(A(o, "id")))
				&& (c.R("OrderStatus") == null || A(o, "status") == c.R("OrderStatus")));
			c.Add(new XElement("Orders", orders.Select(o => new XElement("Order", new XElement("OrderId", A(o, "id")),
				new XElement("CreatedDate", A(o, "time")), new XElement("CreatedBy", A(o, "createdBy")), new XElement("OrderStatus", A(o, "status")),
				new XElement("Currency", 1), new XElement("SubTotal", A(o, "subtotal")), new XElement("Total", A(o, "total")),
				new XElement("AmountPaid", "0.00"), new XElement("AdjustmentAmount", "0.00"), new XElement("AmountSaved", "0.00"),
				new XElement("Transactions", o.Elements("sale").Select(s =>
				{
					XElement t = Transactions(Item(c.Store, A(s, "item"))).First(x => A(x, "id") == A(s, "transaction"));
					return new XElement("Transaction", new XElement("ItemId", A(s, "item")), new XElement("TransactionId", A(s, "transaction")),
						new XElement("QuantityPurchased", Math.Max(1, I(A(t, "quantity")))), new XElement("TransactionPrice", N(M(A(t, "price")))));
				}))))));
		}

		/// <summary>Calculated shipping: each service of the rate table costs base + per pound, more per zone (zip first digits apart).</summary>
		void GetShippingRates(XmlCall c)
		{
			string from = c.R("ShipFromZipCode") ?? "", to = c.R("ShipToZipCode") ?? "";
			if (from.Length == 0 || to.Length == 0) throw new ApiError(10019, "Both zip codes are needed to calculate shipping.");
			int unit = I(c.R("WeightUnit"));
			decimal pounds = I(c.R("WeightMajor")) + I(c.R("WeightMinor")) / 16m;
			if (unit == 2) pounds = (I(c.R("WeightMajor")) + I(c.R("WeightMinor")) / 1000m) * 2.2046m;
			int zone = Math.Abs(from[0] - to[0]);
			int quantity = Math.Max(1, I(c.R("QuantitySold")));
			decimal sold = M(c.R("PriceSold"));
			var services = All(c.Store, "shippingRates").Where(r => c.R("ShippingService") == null || A(r, "service") == c.R("ShippingService"));
			c.Add(new XElement("ShippingRates", services.Select(r =>
			{
				decimal fee = RateFee(r, pounds * quantity, zone);
				decimal insurance = sold > 0 ? Math.Ceiling(sold * quantity / 100m) * M(A(r, "insurancePer100")) : 0;
				var rate = new XElement("ShippingRate", new XElement("ShippingService", A(r, "service")), new XElement("ShippingFee", N(fee)),
					new XElement("InsuranceFee", N(insurance)));
				if (pounds * quantity > M(A(r, "maxPounds") ?? "150"))
					rate.Add(new XElement("ShippingRateErrorMessage", "The package is too heavy for " + A(r, "name") + "."));
				return rate;
			})));
		}

		static decimal RateFee(XElement rate, decimal pounds, int zone)
		{
			return Math.Round((M(A(rate, "base")) + M(A(rate, "perPound")) * Math.Max(1, Math.Ceiling(pounds))) * (1 + zone * M(A(rate, "perZone"))), 2);
		}

		void SetSellerPaymentAddress(XmlCall c)
		{
			XElement user = User(c.Store, MeRequired(c));
			if (user == null) throw new ApiError(21, "User " + c.Me + " is not found.");
			XElement address = new XElement("paymentAddress");
			foreach (string f in new[] { "Name", "Street1", "Street2", "City", "StateOrProvince", "Country", "Zip", "Phone" })
				if (c.R(f) != null) address.Add(new XElement(f, c.R(f)));
			user.Elements("paymentAddress").Remove();
			user.Add(address);
		}
	}
}
