// Stand-in for eBay's old XML API server (see XmlApi.cs): users, categories and site data, catalog, feedback,
// My eBay and member messages, disputes, account and tokens, notification preferences.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace EbayServer
{
	public partial class XmlApi
	{
		// ---- users and feedback ----

		static IEnumerable<XElement> FeedbackFor(Store s, string user)
		{
			return All(s, "feedback").Where(f => string.Equals(A(f, "user", "for", "target", "to"), user, StringComparison.OrdinalIgnoreCase));
		}

		static int Net(IEnumerable<XElement> entries)
		{
			return entries.Sum(f => { string t = (A(f, "type", "commentType") ?? "").ToLowerInvariant(); return t.StartsWith("pos") || t == "praise" ? 1 : t.StartsWith("neg") || t == "complaint" ? -1 : 0; });
		}

		static int FeedbackScore(Store s, string user)
		{
			XElement u = User(s, user);
			string score = A(u, "score", "feedbackScore", "feedback");
			return score != null ? I(score) + Net(FeedbackFor(s, user).Where(f => A(f, "posted") == "1")) : Net(FeedbackFor(s, user));
		}

		/// <summary>The User node that User.ParseXml reads.</summary>
		static XElement UserNode(Store s, string id)
		{
			XElement u = User(s, id);
			int score = FeedbackScore(s, id);
			var node = new XElement("User", new XElement("UserId", id ?? ""), new XElement("Email", A(u, "email") ?? "Invalid Request"),
				new XElement("Feedback", new XElement("Score", score)), new XElement("RegDate", T(u != null && A(u, "registered", "regDate") != null ? D(A(u, "registered", "regDate")) : new DateTime(2001, 1, 1))),
				new XElement("Star", score < 10 ? 0 : score < 50 ? 1 : score < 100 ? 2 : 3), new XElement("Status", u == null ? -1 : 1),
				new XElement("SiteId", 0), new XElement("StoreOwner", All(s, "stores").Any(st => A(st, "owner", "seller", "user") == id) ? 1 : 0),
				new XElement("IDVerified", B(A(u, "verified")) ? 1 : 0), new XElement("AboutMe", 0));
			XElement address = u == null ? null : u.Element("paymentAddress");
			if (address != null) node.Add(new XElement("SellerPaymentAddress", address.Elements()));
			return node;
		}

		void GetUser(XmlCall c)
		{
			string id = c.R("UserId") ?? MeRequired(c);
			if (User(c.Store, id) == null) throw new ApiError(21, "User " + id + " is not found.");
			XElement node = UserNode(c.Store, id);
			// Other members' email shows only to a trading partner of the item named.
			if (id != c.Me)
			{
				XElement it = Item(c.Store, c.R("ItemId"));
				bool partner = it != null && (Seller(it) == c.Me && Transactions(it).Any(t => A(t, "buyer") == id) || Seller(it) == id && Transactions(it).Any(t => A(t, "buyer") == c.Me));
				if (!partner) node.Element("Email").Value = "Invalid Request";
			}
			c.Add(node);
		}

		void GetFeedback(XmlCall c)
		{
			string user = c.R("UserId") ?? MeRequired(c);
			if (User(c.Store, user) == null) throw new ApiError(21, "User " + user + " is not found.");
			var list = FeedbackFor(c.Store, user).OrderByDescending(f => D(A(f, "time"))).ToList();
			int perPage = I(c.R("ItemsPerPage"));
			c.Add(new XElement("Feedback", new XElement("Score", FeedbackScore(c.Store, user)), new XElement("FeedbackDetailItemTotal", list.Count),
				new XElement("FeedbackDetail", Page(list, perPage, I(c.R("StartingPage"))).Select(f =>
				{
					string t = (A(f, "type", "commentType") ?? "").ToLowerInvariant();
					string from = A(f, "from", "by", "commentingUser");
					return new XElement("FeedbackDetailItem", new XElement("CommentText", A(f, "text", "comment", "commentText") ?? ""),
						new XElement("CommentType", t.StartsWith("pos") || t == "praise" ? "Praise" : t.StartsWith("neg") || t == "complaint" ? "Complaint" : "Neutral"),
						new XElement("CommentingUser", from), new XElement("CommentingUserScore", FeedbackScore(c.Store, from)),
						new XElement("FeedbackRole", (A(f, "role") ?? "S").Substring(0, 1).ToUpperInvariant()), new XElement("ItemNumber", A(f, "item", "itemId") ?? ""),
						new XElement("TimeOfComment", T(D(A(f, "time")))), new XElement("TransactionId", A(f, "transaction") ?? ""), new XElement("Countable", 1));
				}))));
		}

		/// <summary>Feedback is left once per transaction, by its seller for the buyer or by the buyer for the seller.</summary>
		void LeaveFeedback(XmlCall c)
		{
			string me = MeRequired(c);
			XElement it = ItemRequired(c, c.R("ItemId"));
			var mine = Transactions(it).Where(t => Seller(it) == me || A(t, "buyer") == me)
				.Where(t => c.R("TransactionId") == null || A(t, "id") == c.R("TransactionId")).ToList();
			string target = c.R("TargetUser") ?? (Seller(it) == me ? A(mine.FirstOrDefault(), "buyer") : Seller(it));
			XElement t2 = mine.FirstOrDefault(t => (Seller(it) == me ? A(t, "buyer") : Seller(it)) == target);
			if (t2 == null) throw new ApiError(55, "You are not a trading partner of " + target + " for item " + Id(it) + ".");
			if (FeedbackFor(c.Store, target).Any(f => A(f, "from", "by", "commentingUser") == me && A(f, "item", "itemId") == Id(it) && (A(f, "transaction") ?? A(t2, "id")) == A(t2, "id")))
				throw new ApiError(56, "Feedback has already been left for this transaction.");
			string comment = c.R("Comment") ?? "";
			if (comment.Length > 80) { c.Warn(57, "The comment is longer than 80 characters; it was cut."); comment = comment.Substring(0, 80); }
			c.Store.Section("feedback").Add(new XElement("entry", new XAttribute("user", target), new XAttribute("from", me),
				new XAttribute("type", c.R("CommentType") ?? "neutral"), new XAttribute("item", Id(it)), new XAttribute("transaction", A(t2, "id") ?? ""),
				new XAttribute("role", Seller(it) == me ? "B" : "S"), new XAttribute("time", T(DateTime.UtcNow)), new XAttribute("text", comment), new XAttribute("posted", 1)));
		}

		// ---- 3. categories and site data ----

		static XElement Category(Store s, string id) { return id == null ? null : All(s, "categories").FirstOrDefault(k => A(k, "id") == id); }
		static string Parent(XElement k) { string p = A(k, "parent", "parentId"); return string.IsNullOrEmpty(p) || p == "0" ? A(k, "id") : p; }

		static List<string> CategoryPath(Store s, string id)
		{
			var path = new List<string>();
			for (XElement k = Category(s, id); k != null && !path.Contains(A(k, "id")); k = Parent(k) == A(k, "id") ? null : Category(s, Parent(k)))
				path.Insert(0, A(k, "id"));
			return path;
		}

		static bool Leaf(Store s, XElement k) { return !All(s, "categories").Any(x => A(x, "parent", "parentId") == A(k, "id") && x != k); }

		XElement CategoryNode(Store s, XElement k)
		{
			return new XElement("Category", new XElement("CategoryId", A(k, "id")), new XElement("CategoryLevel", CategoryPath(s, A(k, "id")).Count),
				new XElement("CategoryName", A(k, "name")), new XElement("CategoryParentId", Parent(k)), new XElement("LeafCategory", Leaf(s, k) ? 1 : 0),
				new XElement("AutoPayEnabled", 0), new XElement("IsExpired", 0), new XElement("IsVirtual", 0));
		}

		void GetCategories(XmlCall c)
		{
			string parent = c.R("CategoryParent");
			int limit = I(c.R("LevelLimit"));
			int baseLevel = parent == null ? 0 : CategoryPath(c.Store, parent).Count - 1;
			var cats = All(c.Store, "categories").Where(k => (parent == null || CategoryPath(c.Store, A(k, "id")).Contains(parent))
				&& (limit == 0 || CategoryPath(c.Store, A(k, "id")).Count - baseLevel <= limit));
			XElement section = c.Store.Section("categories");
			c.Add(new XElement("Categories", new XElement("Version", A(section, "version") ?? "1"),
				new XElement("MinimumReservePrice", A(section, "minimumReservePrice") ?? "0.00"),
				new XElement("ReservePriceAllowed", A(section, "reservePriceAllowed") ?? "1"),
				cats.Select(k => CategoryNode(c.Store, k))));
		}

		static XElement CsNode(XElement cs)
		{
			return new XElement("CharacteristicsSet", new XElement("CSId", A(cs, "id")), new XElement("Name", A(cs, "name")), new XElement("Version", A(cs, "version") ?? "1"));
		}

		void GetCategory2CS(XmlCall c)
		{
			var sets = All(c.Store, "characteristicSets").ToList();
			var mapped = All(c.Store, "categories").Where(k => c.R("CategoryId") == null || A(k, "id") == c.R("CategoryId"))
				.Select(k => new { k, cs = sets.FirstOrDefault(cs => (A(cs, "categories") ?? "").Split(',').Contains(A(k, "id"))) }).Where(x => x.cs != null);
			int version = sets.Select(cs => I(A(cs, "version"))).DefaultIfEmpty(1).Max();
			c.Add(new XElement("Version", version), new XElement("Category2CS",
				c.R("Version") != null && I(c.R("Version")) >= version ? null : new XElement("Mapped", new XElement("Categories", mapped.Select(x =>
					new XElement("Category", new XElement("CategoryId", A(x.k, "id")), CsNode(x.cs))))),
				new XElement("SiteWideCSList", sets.Where(cs => A(cs, "categories") == "*").Select(CsNode))));
		}

		void GetSuggestedCategories(XmlCall c)
		{
			string query = c.R("Query");
			if (string.IsNullOrEmpty(query)) throw new ApiError(37, "Input data for tag <Query> is invalid or missing.");
			var found = All(c.Store, "items").Where(it => Matches(it, query, false)).ToList();
			c.Add(new XElement("SuggestedCategories", found.GroupBy(it => A(it, "category", "categoryId")).OrderByDescending(g => g.Count()).Take(10).Select(g =>
			{
				var path = CategoryPath(c.Store, g.Key);
				return new XElement("SuggestedCategory", new XElement("CategoryId", g.Key), new XElement("CategoryName", A(Category(c.Store, g.Key), "name")),
					new XElement("CategoryFullId", string.Join(":", path)), new XElement("CategoryFullName", string.Join(":", path.Select(p => A(Category(c.Store, p), "name")))),
					new XElement("PercentItemsFound", g.Count() * 100 / found.Count));
			})));
		}

		void GeteBayDetails(XmlCall c)
		{
			var names = c.Req.Elements("Details").Elements("Detail").Select(d => ((string)d.Element("Name") ?? d.Value).Trim()).ToList();
			c.Add(new XElement("Details", All(c.Store, "details").Where(d => names.Count == 0 || names.Contains(A(d, "name"))).Select(d =>
				new XElement("Detail", new XElement("Name", A(d, "name")), new XElement("Type", A(d, "type") ?? "0"), d.Elements("entry").Select(e =>
					new XElement("Entry", e.Attributes().Select(a => new XElement(char.ToUpperInvariant(a.Name.LocalName[0]) + a.Name.LocalName.Substring(1), a.Value))))))));
		}

		void GetDescriptionTemplates(XmlCall c)
		{
			DateTime since = D(c.R("DateModified"));
			var templates = All(c.Store, "descriptionTemplates").Where(t => t.Name.LocalName == "theme" || t.Name.LocalName == "layout").ToList();
			c.Add(new XElement("DescriptionTemplates", templates.Where(t => !B(A(t, "obsolete")) && D(A(t, "modified")) >= since).Select(t =>
			{
				var node = new XElement("DescriptionTemplate", new XElement("Type", t.Name.LocalName == "theme" ? "Theme" : "Layout"),
					new XElement("Id", A(t, "id")), new XElement("Name", A(t, "name")), new XElement("ImageURL", A(t, "image") ?? ""));
				if (t.Name.LocalName == "theme")
					node.Add(new XElement("GroupId", A(t, "group") ?? "0"), new XElement("TemplateXML", new XElement("ThemeTop", A(t, "top") ?? ""),
						new XElement("ThemeBottom", A(t, "bottom") ?? ""), new XElement("ThemeUserContent", A(t, "content") ?? "")));
				return node;
			}),
				new XElement("ObsoleteThemeIds", templates.Where(t => t.Name.LocalName == "theme" && B(A(t, "obsolete"))).Select(t => new XElement("ObsoleteThemeId", A(t, "id")))),
				new XElement("ObsoleteLayoutIds", templates.Where(t => t.Name.LocalName == "layout" && B(A(t, "obsolete"))).Select(t => new XElement("ObsoleteLayoutId", A(t, "id"))))));
		}

		void GetLogoURL(XmlCall c)
		{
			XElement logo = All(c.Store, "logos").FirstOrDefault(l => string.Equals(A(l, "size"), c.R("Size") ?? "Medium", StringComparison.OrdinalIgnoreCase));
			if (logo == null) throw new ApiError(37, "Input data for tag <Size> is invalid or missing.");
			c.Add(new XElement("Logo", new XElement("URL", A(logo, "url")), new XElement("Width", A(logo, "width")), new XElement("Height", A(logo, "height"))));
		}

		static XElement OfferNode(XElement o)
		{
			return new XElement("FinanceOffer", new XAttribute("id", A(o, "id")), new XElement("BuyerTerms", A(o, "buyerTerms") ?? ""),
				new XElement("SellerTerms", A(o, "sellerTerms") ?? ""), new XElement("MinimumAmount", A(o, "minimumAmount") ?? "0"),
				new XElement("Priority", A(o, "priority") ?? "0"), new XElement("RateFactor", A(o, "rateFactor") ?? "0"),
				new XElement("StartDate", T(D(A(o, "start")))), new XElement("LastModifiedDate", T(D(A(o, "modified")))));
		}

		void GetFinanceOffers(XmlCall c)
		{
			DateTime since = D(c.R("LastModifiedDate"));
			c.Add(new XElement("FinanceOffers", All(c.Store, "financeOffers").Where(o => (c.R("FinanceOfferId") == null || A(o, "id") == c.R("FinanceOfferId"))
				&& D(A(o, "modified")) >= since).Select(OfferNode)));
		}

		void GetCategory2FinanceOffer(XmlCall c)
		{
			DateTime since = D(c.R("LastModifiedDate"));
			var offers = All(c.Store, "financeOffers").ToList();
			var cats = offers.SelectMany(o => (A(o, "categories") ?? "").Split(',').Where(k => k.Length > 0)).Distinct()
				.Where(k => c.R("CategoryId") == null || k == c.R("CategoryId"));
			c.Add(new XElement("Category2FinanceOffer", new XElement("Categories", cats.Select(k => new XElement("Category", new XAttribute("id", k),
				new XElement("FinanceOffers", offers.Where(o => (A(o, "categories") ?? "").Split(',').Contains(k) && D(A(o, "modified")) >= since)
					.Select(o => new XElement("FinanceOffer", new XAttribute("id", A(o, "id"))))))))));
		}

		/// <summary>The characteristic sets (attributes and their values) newer than the version asked for.</summary>
		void GetAttributesCS(XmlCall c)
		{
			var sets = All(c.Store, "characteristicSets").ToList();
			int version = sets.Select(cs => I(A(cs, "version"))).DefaultIfEmpty(1).Max();
			var ids = c.Req.Elements("AttributeSetId").Select(e => e.Value.Trim()).ToList();
			c.Add(new XElement("Attributes", new XElement("Version", version),
				sets.Where(cs => (ids.Count == 0 || ids.Contains(A(cs, "id"))) && I(A(cs, "version")) > I(c.R("Version")))
					.Select(cs => new XElement("AttributeSet", new XAttribute("id", A(cs, "id")), new XAttribute("name", A(cs, "name")), new XAttribute("version", A(cs, "version") ?? "1"),
						cs.Elements("attribute").Select(CatalogAttribute)))));
		}

		static XElement CatalogAttribute(XElement a)
		{
			return new XElement("Attribute", new XAttribute("id", A(a, "id")), new XAttribute("DisplaySequence", A(a, "seq") ?? "0"),
				new XElement("Label", A(a, "label")), new XElement("ValueList", a.Elements("value").Select(v =>
					new XElement("Value", new XAttribute("id", A(v, "id")), new XElement("ValueLiteral", v.Value), new XElement("Name", v.Value)))));
		}

		void XslFiles(XmlCall c, string node, string kind)
		{
			var files = All(c.Store, "xslFiles").Where(f => A(f, "kind") == kind && (c.R("FileName") == null || A(f, "name") == c.R("FileName"))).ToList();
			c.Add(new XElement(node, files.Select(f => new XElement("XslFile", new XAttribute("name", A(f, "name")), new XAttribute("version", A(f, "version") ?? "1"),
				I(A(f, "version")) <= I(c.R("FileVersion") ?? c.R("Version")) ? "" : Convert.ToBase64String(Encoding.ASCII.GetBytes(f.Value.Trim()))))));
		}

		// ---- 4. catalog ----

		void GetProductFinder(XmlCall c)
		{
			var ids = c.Req.Elements("ProductFinderIds").Elements("ProductFinderId").Select(e => e.Value.Trim()).ToList();
			c.Add(new XElement("ProductFinders", All(c.Store, "productFinders").Where(f => ids.Count == 0 || ids.Contains(A(f, "id"))).Select(f =>
			{
				XElement cs = All(c.Store, "characteristicSets").FirstOrDefault(x => A(x, "id") == A(f, "cs"));
				var attrs = cs == null ? new List<XElement>() : cs.Elements("attribute").ToList();
				return new XElement("ProductFinder", new XAttribute("id", A(f, "id")), new XAttribute("Mode", A(f, "mode") ?? "Simple"), new XAttribute("BuySide", A(f, "buySide") ?? "0"),
					new XElement("Title", A(f, "title")), new XElement("SortAttributes", attrs.Where(a => B(A(a, "sortable"))).Select(CatalogAttribute)),
					new XElement("AttributeList", attrs.Select(a => new XElement("Attribute", new XAttribute("id", A(a, "id")), new XElement("Label", A(a, "label")),
						new XElement("InputFields", new XElement("Input", new XAttribute("id", A(a, "id")), new XAttribute("name", "a" + A(a, "id")))),
						new XElement("ValueList", a.Elements("value").Select(v => new XElement("Value", new XAttribute("id", A(v, "id")), v.Value)))))));
			})));
		}

		void GetProductSearchPage(XmlCall c)
		{
			var ids = c.Req.Elements("CharacteristicSets").Elements("CharacteristicSet").Select(e => (string)e.Attribute("id")).ToList();
			var sets = All(c.Store, "characteristicSets").Where(cs => ids.Contains(A(cs, "id"))).ToList();
			if (sets.Count == 0) throw new ApiError(10501, "No characteristic set is found for the ids given.");
			c.Add(new XElement("Version", sets.Select(cs => I(A(cs, "version"))).Max()), new XElement("ProductSearchPage", new XElement("CharacteristicSets", sets.Select(cs =>
				new XElement("CharacteristicSet", new XAttribute("id", A(cs, "id")), new XElement("SearchType", cs.Elements("attribute").Count(a => B(A(a, "searchable"))) > 1 ? "multi" : "single"),
					new XElement("DataElements", new XElement("DataElement", new XAttribute("id", "Name"), A(cs, "name"))),
					new XElement("SearchAttributes", cs.Elements("attribute").Where(a => B(A(a, "searchable"))).Select(CatalogAttribute)),
					new XElement("SortAttributes", cs.Elements("attribute").Where(a => B(A(a, "sortable"))).Select(CatalogAttribute)))))));
		}

		static bool ProductMatches(XElement p, XElement query)
		{
			foreach (XElement q in query.Elements("Attribute"))
			{
				XElement pa = p.Elements("attr").FirstOrDefault(a => A(a, "id") == (string)q.Attribute("id"));
				if (pa == null) return false;
				foreach (XElement v in q.Descendants("Value"))
				{
					string literal = (string)v.Element("ValueLiteral");
					if ((string)v.Attribute("id") != null && I((string)v.Attribute("id")) > 0 && (string)v.Attribute("id") != A(pa, "valueId")) return false;
					if (!string.IsNullOrEmpty(literal) && (A(pa, "value") ?? "").IndexOf(literal, StringComparison.OrdinalIgnoreCase) < 0) return false;
				}
			}
			return true;
		}

		/// <summary>Products of a characteristic set matching the query attributes (or the family of a product), grouped by family.</summary>
		void ProductSearch(XmlCall c, string node)
		{
			var responses = new XElement("SearchResponses");
			foreach (XElement sr in c.Req.Elements("SearchRequests").Elements("SearchRequest"))
			{
				string cs = (string)sr.Attribute("characteristicSetId");
				XElement product = sr.Element("Product");
				var products = All(c.Store, "products").Where(p => A(p, "cs") == cs).ToList();
				if (product != null)
				{
					XElement one = products.FirstOrDefault(p => A(p, "id") == (string)product.Attribute("id") || A(p, "family") == (string)product.Attribute("id"));
					products = one == null ? new List<XElement>() : products.Where(p => (A(p, "family") ?? A(p, "id")) == (A(one, "family") ?? A(one, "id"))).ToList();
				}
				else products = products.Where(p => ProductMatches(p, sr.Element("QueryAttributes") ?? new XElement("q"))).ToList();
				int max = I((string)sr.Element("MaxLineCount"));
				var response = new XElement("SearchResponse", new XAttribute("id", (string)sr.Attribute("id") ?? "0"));
				if (max > 0 && products.Count > max) response.Add(new XElement("TooManyMatchesFound"));
				else if (products.Count > 0)
				{
					var families = products.GroupBy(p => A(p, "family") ?? A(p, "id")).ToList();
					int perPage = 20, page = Math.Max(1, I((string)sr.Element("PageNumber")));
					int children = I((string)sr.Element("MaxChildrenPerFamily"));
					response.Add(new XElement("AttributeSet", new XAttribute("id", cs), new XAttribute("numProducts", products.Count),
						new XAttribute("approximateNumPages", Pages(families.Count, perPage)), new XAttribute("hasMore", page < Pages(families.Count, perPage) ? 1 : 0),
						Page(families, perPage, page).Select((f, i) => new XElement("ProductFamily", new XAttribute("productId", f.Key), new XAttribute("sequence", i),
							new XAttribute("stockPhotoURL", A(f.First(), "photo") ?? ""), new XAttribute("hasMoreChildren", children > 0 && f.Count() > children ? 1 : 0),
							new XElement("FamilyAttributes"), new XElement("ProductChildren", (children > 0 ? f.Take(children) : f).Select((p, j) =>
								new XElement("Product", new XAttribute("id", A(p, "id")), new XAttribute("title", A(p, "title")), new XAttribute("sequence", j),
									new XAttribute("stockPhotoURL", A(p, "photo") ?? ""), new XElement("DetailsURL", A(p, "details") ?? ""))))))));
				}
				responses.Add(response);
			}
			c.Add(new XElement(node, responses));
		}

		void GetProductSellingPages(XmlCall c)
		{
			var products = new XElement("Products");
			foreach (XElement r in c.Req.Elements("Products").Elements("Product"))
			{
				XElement p = All(c.Store, "products").FirstOrDefault(x => A(x, "id") == (string)r.Attribute("productId"));
				if (p == null) throw new ApiError(10502, "Product " + (string)r.Attribute("productId") + " is not found.");
				products.Add(new XElement("Product", new XAttribute("id", A(p, "id")),
					new XElement("ProductInfo", new XElement("Title", A(p, "title")), new XElement("DetailsURL", A(p, "details") ?? ""), new XElement("StockPhotoURL", A(p, "photo") ?? "")),
					new XElement("DataElements", new XElement("DataElement", new XAttribute("id", "Title"), A(p, "title"))),
					new XElement("Attributes", new XElement("AttributeSet", new XAttribute("id", A(p, "cs")),
						p.Elements("attr").Select(a => new XElement("Attribute", new XAttribute("id", A(a, "id")), new XElement("ValueList",
							new XElement("Value", new XAttribute("id", A(a, "valueId") ?? "-3"), new XElement("ValueLiteral", A(a, "value")))))))),
					new XElement("Characteristics", new XElement("CharacteristicSet", new XAttribute("id", A(p, "cs")))), new XElement("GlobalSettings")));
			}
			c.Add(new XElement("ProductSellingPages", products));
		}

		// ---- 8. My eBay and messages ----

		static IEnumerable<XElement> Watched(Store s, string user)
		{
			return All(s, "myebay").Concat(All(s, "watchList")).Where(w => w.Name.LocalName == "watch" && A(w, "user") == user).Select(w => Item(s, A(w, "item", "itemId"))).Where(it => it != null);
		}

		XElement MyItem(Store s, XElement it, string user)
		{
			var mine = Bids(it).Where(b => A(b, "user", "bidder") == user).ToList();
			XElement high = Bids(it).FirstOrDefault();
			return new XElement("Item", new XElement("Id", Id(it)), new XElement("Title", A(it, "title")), new XElement("BidCount", BidCount(it)),
				new XElement("SiteId", 0), new XElement("Currency", Cur(it)), new XElement("SiteCurrency", Cur(it)), new XElement("StartTime", T(Start(it))),
				new XElement("EndTime", T(End(it))), new XElement("BuyItNowPrice", N(Bin(it))), new XElement("StartPrice", N(StartPrice(it))),
				new XElement("CurrentPrice", N(Price(it))), new XElement("ConvertedPrice", N(Price(it))),
				new XElement("ItemProperties", new XElement("Type", Type(it)), new XElement("Reserve", M(A(it, "reserve")) > 0 ? 1 : 0),
					new XElement("ReserveMet", M(A(it, "reserve")) <= Price(it) ? 1 : 0)),
				new XElement("BiddingProperties", new XElement("SellerUserId", Seller(it)),
					new XElement("MaxBid", N(mine.Select(b => M(A(b, "amount", "maxBid"))).DefaultIfEmpty(0).Max())),
					new XElement("QuantityBid", mine.Sum(b => Math.Max(1, I(A(b, "quantity"))))),
					new XElement("Winning", high != null && A(high, "user", "bidder") == user ? 1 : 0),
					new XElement("QuantityWon", Ended(it) && high != null && A(high, "user", "bidder") == user ? 1 : 0)));
		}

		void GetMyeBay(XmlCall c)
		{
			string me = MeRequired(c);
			int days = c.Req.Element("BiddingWatching") != null ? I((string)c.Req.Element("BiddingWatching").Element("Days")) : 0;
			DateTime since = DateTime.UtcNow.AddDays(-(days == 0 ? 30 : days));
			var bid = All(c.Store, "items").Where(it => it.Elements("bid").Any(b => A(b, "user", "bidder") == me)).ToList();
			Func<XElement, bool> winning = it => A(Bids(it).First(), "user", "bidder") == me;
			c.Add(new XElement("BiddingWatching",
				new XElement("ActiveList", bid.Where(it => !Ended(it)).Select(it => MyItem(c.Store, it, me))),
				new XElement("WonList", bid.Where(it => Ended(it) && End(it) >= since && winning(it)).Select(it => MyItem(c.Store, it, me))),
				new XElement("LostList", bid.Where(it => Ended(it) && End(it) >= since && !winning(it)).Select(it => MyItem(c.Store, it, me))),
				new XElement("WatchList", Watched(c.Store, me).Select(it => MyItem(c.Store, it, me)))));
		}

		void GetWatchList(XmlCall c)
		{
			var items = Watched(c.Store, MeRequired(c));
			switch (c.R("WatchSort"))
			{
				case "3": items = items.OrderBy(End); break;
				case "4": items = items.OrderBy(Price); break;
				case "5": items = items.OrderBy(it => A(it, "title")); break;
				case "15": items = items.OrderByDescending(BidCount); break;
				default: items = items.OrderBy(it => long.Parse(Id(it))); break;
			}
			c.Add(new XElement("WatchList", new XElement("Items", items.Select(it => new XElement("Item", new XElement("Id", Id(it)),
				new XElement("Title", A(it, "title")), new XElement("Type", Type(it)), new XElement("SiteId", 0), new XElement("BidCount", BidCount(it)),
				new XElement("BuyItNowPrice", N(Bin(it))), new XElement("CurrentPrice", N(Price(it))), new XElement("GalleryURL", A(it, "gallery") ?? ""),
				TimeLeft(it), new XElement("SiteCurrency", Cur(it)), new XElement("Zip", A(it, "zip") ?? ""))))));
		}

		void GetMemberMessages(XmlCall c)
		{
			string me = MeRequired(c);
			DateTime from = D(c.R("StartCreationDate")), to = c.R("EndCreationDate") != null ? D(c.R("EndCreationDate")) : DateTime.MaxValue;
			var list = All(c.Store, "memberMessages").Where(m => A(m, "to", "recipient") == me && (c.R("ItemId") == null || A(m, "item") == c.R("ItemId"))
				&& (c.R("MessageStatus") == null || string.Equals(Status(m), c.R("MessageStatus"), StringComparison.OrdinalIgnoreCase) || c.R("MessageStatus") == (Status(m) == "Answered" ? "1" : "0"))
				&& (c.R("DisplayToPublic") == null || B(A(m, "public")) == B(c.R("DisplayToPublic")))
				&& D(A(m, "time")) >= from && D(A(m, "time")) <= to).ToList();
			XElement paging = c.Req.Element("Pagination");
			int perPage = paging == null ? 0 : I((string)paging.Element("EntriesPerPage"));
			c.Add(new XElement("MemberMessages", Page(list, perPage, paging == null ? 1 : I((string)paging.Element("PageNumber"))).Select(m =>
			{
				XElement it = Item(c.Store, A(m, "item"));
				return new XElement("MemberMessage",
					new XElement("Item", new XElement("ItemId", A(m, "item")), new XElement("Title", A(it, "title")), new XElement("CurrentPrice", it == null ? "0" : N(Price(it))),
						new XElement("StartTime", it == null ? "" : T(Start(it))), new XElement("EndTime", it == null ? "" : T(End(it)))),
					new XElement("Message", new XElement("MessageId", A(m, "id")), new XElement("SenderUserId", A(m, "from", "sender")),
						new XElement("Subject", A(m, "subject") ?? ""), new XElement("Text", A(m, "text") ?? ""), new XElement("MessageType", A(m, "type") ?? "0"),
						new XElement("QuestionType", A(m, "questionType") ?? "0"), new XElement("DisplayToPublic", B(A(m, "public")) ? 1 : 0),
						new XElement("CreationDate", T(D(A(m, "time")))), new XElement("ModificationDate", T(D(A(m, "modified") ?? A(m, "time")))),
						new XElement("MessageStatus", Status(m))),
					new XElement("Responses", m.Elements("response").Select(r => new XElement("Text", r.Value))));
			})));
		}

		static string Status(XElement m) { return m.Elements("response").Any() ? "Answered" : "Unanswered"; }

		/// <summary>A question to the seller of an item, or (with ParentMessageId) the answer to a question received.</summary>
		void AddMemberMessage(XmlCall c)
		{
			string me = MeRequired(c);
			XElement it = ItemRequired(c, c.R("ItemId"));
			XElement msg = c.Req.Element("MemberMessage");
			if (msg == null || string.IsNullOrEmpty((string)msg.Element("Text"))) throw new ApiError(37, "Input data for tag <Text> is invalid or missing.");
			string parent = (string)msg.Element("ParentMessageId");
			if (parent != null)
			{
				XElement question = All(c.Store, "memberMessages").FirstOrDefault(m => A(m, "id") == parent && A(m, "to", "recipient") == me);
				if (question == null) throw new ApiError(20170, "Message " + parent + " is not one of yours.");
				question.Add(new XElement("response", (string)msg.Element("Text")));
				question.SetAttributeValue("modified", T(DateTime.UtcNow));
			}
			string to = (string)msg.Element("RecipientUserId") ?? Seller(it);
			if (User(c.Store, to) == null) throw new ApiError(21, "User " + to + " is not found.");
			c.Store.Section("memberMessages").Add(new XElement("message", new XAttribute("id", NextId(c.Store, "memberMessages", 1000).ToString()),
				new XAttribute("item", Id(it)), new XAttribute("from", me), new XAttribute("to", to), new XAttribute("time", T(DateTime.UtcNow)),
				new XAttribute("subject", (string)msg.Element("Subject") ?? ""), new XAttribute("text", (string)msg.Element("Text")),
				new XAttribute("type", (string)msg.Element("MessageType") ?? "0"), new XAttribute("questionType", (string)msg.Element("QuestionType") ?? "0"),
				new XAttribute("public", B((string)msg.Element("DisplayToPublic")) ? 1 : 0)));
			c.Add(new XElement("Status", "Success"));
		}

		// ---- 9. disputes ----

		XElement DisputeRequired(XmlCall c)
		{
			string me = MeRequired(c);
			XElement d = c.Store.Find("disputes", "id", c.R("DisputeId"));
			if (d == null || A(d, "seller") != me && A(d, "buyer") != me) throw new ApiError(10099, "Dispute " + c.R("DisputeId") + " is not found.");
			return d;
		}

		XElement DisputeNode(Store s, XElement d)
		{
			XElement it = Item(s, A(d, "item"));
			return new XElement("Dispute", new XAttribute("id", A(d, "id")), new XElement("DisputeType", A(d, "type") ?? "1"),
				new XElement("DisputeState", A(d, "state")), new XElement("DisputeStatus", A(d, "status")),
				new XElement("BuyerUserId", A(d, "buyer")), new XElement("SellerUserId", A(d, "seller")),
				new XElement("DisputeReason", A(d, "reason")), new XElement("DisputeExplanation", A(d, "explanation")),
				new XElement("DisputeCreditEligibility", A(d, "state") == "0" ? 0 : 1),
				new XElement("DisputeCreatedTime", T(D(A(d, "created")))), new XElement("DisputeModifiedTime", T(D(A(d, "modified")))),
				new XElement("Item", new XElement("ItemId", A(d, "item")), new XElement("TransactionId", A(d, "transaction")), new XElement("SiteId", 0),
					new XElement("Title", A(it, "title")), new XElement("Quantity", it == null ? 0 : Quantity(it)), new XElement("CurrentPrice", it == null ? "0" : N(Price(it))),
					new XElement("CurrencyCode", "USD"), new XElement("CurrencyId", "USD"),
					new XElement("StartTime", it == null ? "" : T(Start(it))), new XElement("EndTime", it == null ? "" : T(End(it)))),
				new XElement("DisputeResolutions", d.Elements("resolution").Select(r => new XElement("DisputeResolution", new XElement("ResolutionType", A(r, "type")),
					new XElement("ResolutionReason", A(r, "reason")), new XElement("ResolutionCreatedTime", A(r, "time"))))),
				new XElement("Messages", d.Elements("message").Select(m => new XElement("Message", new XAttribute("id", A(m, "id")),
					new XElement("Source", A(m, "source")), new XElement("MessageCreatedTime", A(m, "time")), new XElement("MessageText", m.Value)))));
		}

		/// <summary>The seller opens an Unpaid Item dispute for a transaction of an ended item; one per transaction.</summary>
		void AddDispute(XmlCall c)
		{
			string me = MeRequired(c);
			XElement it = ItemRequired(c, c.R("ItemId"));
			if (Seller(it) != me) throw new ApiError(10007, "Only the seller of the item may open a dispute.");
			XElement t = TransactionRequired(c, it, c.R("TransactionId"));
			if (I(A(t, "status")) == 2) throw new ApiError(10101, "The buyer has completed checkout and paid.");
			if (All(c.Store, "disputes").Any(d => A(d, "item") == Id(it) && A(d, "transaction") == A(t, "id")))
				throw new ApiError(10100, "A dispute for this transaction already exists.");
			string id = NextId(c.Store, "disputes", 2000).ToString();
			c.Store.Section("disputes").Add(new XElement("dispute", new XAttribute("id", id), new XAttribute("item", Id(it)), new XAttribute("transaction", A(t, "id")),
				new XAttribute("seller", me), new XAttribute("buyer", A(t, "buyer")), new XAttribute("reason", c.R("DisputeReason") ?? "1"),
				new XAttribute("explanation", c.R("DisputeExplanation") ?? "1"), new XAttribute("state", 1), new XAttribute("status", 2),
				new XAttribute("created", T(DateTime.UtcNow)), new XAttribute("modified", T(DateTime.UtcNow))));
			c.Add(new XElement("DisputeId", id));
		}

		/// <summary>Activities: 11 respond (the other party's turn), 13 transaction completed, 14 withdraw, 15 close (final value fee credit, buyer strike).</summary>
		void AddDisputeResponse(XmlCall c)
		{
			XElement d = DisputeRequired(c);
			if (A(d, "state") == "0") throw new ApiError(10102, "The dispute is closed.");
			bool seller = A(d, "seller") == c.Me;
			string activity = c.R("UpiDisputeActivityId");
			if (activity != "11" && !seller) throw new ApiError(10103, "Only the seller may close the dispute.");
			string now = T(DateTime.UtcNow);
			if (!string.IsNullOrEmpty(c.R("MessageText")))
				d.Add(new XElement("message", new XAttribute("id", d.Elements("message").Count() + 1), new XAttribute("source", seller ? "Seller" : "Buyer"),
					new XAttribute("time", now), c.R("MessageText")));
			switch (activity)
			{
				case "11": d.SetAttributeValue("status", seller ? 2 : 1); d.SetAttributeValue("state", seller ? 6 : 5); break;
				case "13": case "14": d.SetAttributeValue("state", 0); d.SetAttributeValue("status", 6); break;
				case "15":
					d.SetAttributeValue("state", 0); d.SetAttributeValue("status", 3);
					d.Add(new XElement("resolution", new XAttribute("type", 3), new XAttribute("reason", 0), new XAttribute("time", now)),
						new XElement("resolution", new XAttribute("type", 1), new XAttribute("reason", 0), new XAttribute("time", now)));
					break;
				default: throw new ApiError(37, "Input data for tag <UpiDisputeActivityId> is invalid or missing.");
			}
			d.SetAttributeValue("modified", now);
		}

		void GetDispute(XmlCall c) { c.Add(DisputeNode(c.Store, DisputeRequired(c))); }

		void GetUserDisputes(XmlCall c)
		{
			string me = MeRequired(c);
			string filter = c.R("DisputeFilter") ?? "1";
			var list = All(c.Store, "disputes").Where(d => A(d, "seller") == me || A(d, "buyer") == me).Where(d =>
				filter == "1" ? A(d, "state") != "0" : filter == "2" ? A(d, "seller") == me : filter == "3" ? A(d, "buyer") == me
				: filter == "6" || filter == "5" ? A(d, "state") == "0" : true).ToList();
			bool ascending = c.R("SortOrder") == "1";
			list = (ascending ? list.OrderBy(d => D(A(d, "created"))) : list.OrderByDescending(d => D(A(d, "created")))).ToList();
			int perPage = 200, page = Math.Max(1, I(c.R("PageNumber")));
			var shown = Page(list, perPage, page).ToList();
			c.Add(new XElement("UserDisputes", new XElement("SelectedSortType", c.R("DisputeSortType") ?? "0"), new XElement("SelectedSortOrder", ascending ? 1 : 0),
				new XElement("StartingDisputeNumber", shown.Count == 0 ? 0 : (page - 1) * perPage + 1), new XElement("EndingDisputeNumber", (page - 1) * perPage + shown.Count),
				new XElement("Pagination", new XElement("EndPage", Pages(list.Count, perPage))),
				new XElement("Disputes", shown.Select(d =>
				{
					bool seller = A(d, "seller") == me;
					XElement n = DisputeNode(c.Store, d);
					n.Add(new XElement("UserType", seller ? 1 : 2), new XElement("DisputeWith", seller ? 1 : 2), new XElement("OtherPartyName", seller ? A(d, "buyer") : A(d, "seller")));
					return n;
				}))));
		}

		/// <summary>The seller takes back a closed dispute: the fee credit is reversed and the buyer's strike appealed.</summary>
		void SellerReverseDispute(XmlCall c)
		{
			XElement d = DisputeRequired(c);
			if (A(d, "seller") != c.Me) throw new ApiError(10103, "Only the seller may reverse the dispute.");
			if (A(d, "state") != "0" || A(d, "status") != "3") throw new ApiError(10104, "Only a dispute closed with a fee credit can be reversed.");
			string now = T(DateTime.UtcNow);
			d.Add(new XElement("resolution", new XAttribute("type", 7), new XAttribute("reason", 10), new XAttribute("time", now)),
				new XElement("resolution", new XAttribute("type", 5), new XAttribute("reason", 10), new XAttribute("time", now)));
			d.SetAttributeValue("status", 6);
			d.SetAttributeValue("reversal", c.R("ReversalReasonId"));
			d.SetAttributeValue("modified", now);
		}

		// ---- 10. account and tokens ----

		static XElement Application(XmlCall c) { return All(c.Store, "applications").FirstOrDefault(); }

		void GetToken(XmlCall c)
		{
			XElement user = User(c.Store, c.R("RequestUserId"));
			if (user == null || A(user, "password") != null && A(user, "password") != c.R("RequestPassword"))
				throw new ApiError(35, "Sorry, the user ID or password you entered is invalid.");
			XElement t = NewToken(c.Store, A(user, "id", "userId", "name"));
			c.Add(new XElement("GetTokenResult", new XElement("Token", A(t, "value")), new XElement("HardExpirationDate", A(t, "expires"))));
		}

		/// <summary>The token of a sign-in started with SetReturnURL's application: the user signed in under the secret id.</summary>
		void FetchToken(XmlCall c)
		{
			XElement signIn = All(c.Store, "signIns").FirstOrDefault(s => A(s, "secretId") == c.R("SecretId"));
			if (signIn == null) throw new ApiError(16118, "No user has signed in with secret id " + c.R("SecretId") + ".");
			XElement t = NewToken(c.Store, A(signIn, "user"));
			signIn.Remove();
			c.Add(new XElement("eBayAuthToken", A(t, "value")), new XElement("HardExpirationTime", A(t, "expires")));
		}

		void GetRuName(XmlCall c)
		{
			XElement app = Application(c);
			string useCase = c.R("UseCaseId");
			string ru = (A(app, "name") ?? "App") + "-" + (A(app, "developer") ?? "Dev") + (string.IsNullOrEmpty(useCase) ? "" : "-" + useCase);
			c.Add(new XElement("RuName", ru));
		}

		void GetAccount(XmlCall c)
		{
			string me = MeRequired(c);
			var activities = new List<XElement>();
			decimal balance = 0;
			foreach (XElement it in All(c.Store, "items").Where(it => Seller(it) == me).OrderBy(Start))
			{
				decimal fee = M((string)Fees(it).Element("ListingFee"));
				balance -= fee;
				activities.Add(Activity(Id(it) + "-I", Start(it), 1, Id(it), "Insertion fee", 0, fee, balance));
				foreach (XElement t in Transactions(it))
				{
					decimal fvf = Math.Round(M(A(t, "price")) * Math.Max(1, I(A(t, "quantity"))) * 0.0525m, 2);
					balance -= fvf;
					activities.Add(Activity(Id(it) + "-F" + A(t, "id"), D(A(t, "time")), 5, Id(it), "Final value fee", 0, fvf, balance));
				}
			}
			foreach (XElement d in All(c.Store, "disputes").Where(d => A(d, "seller") == me && d.Elements("resolution").Any(r => A(r, "type") == "3")))
			{
				decimal credit = Math.Round(Transactions(Item(c.Store, A(d, "item"))).Where(t => A(t, "id") == A(d, "transaction")).Sum(t => M(A(t, "price"))) * 0.0525m, 2);
				bool reversed = d.Elements("resolution").Any(r => A(r, "type") == "7");
				balance += reversed ? 0 : credit;
				if (!reversed) activities.Add(Activity("D" + A(d, "id"), D(A(d, "modified")), 8, A(d, "item"), "Final value fee credit", credit, 0, balance));
			}
			DateTime from = D(c.R("BeginDate")), to = c.R("EndDate") != null ? D(c.R("EndDate")) : DateTime.MaxValue;
			activities = activities.Where(a => D((string)a.Element("Date")) >= from && D((string)a.Element("Date")) <= to).ToList();
			int perPage = 100;
			c.Add(new XElement("Account", new XElement("AccountId", "E" + me), new XElement("Currency", 1),
				new XElement("PeriodView", new XElement("State", 1), new XElement("CurrentBalance", N(balance)), new XElement("PastDue", balance < 0 ? 1 : 0),
					new XElement("AmountPastDue", N(balance < 0 ? -balance : 0))),
				new XElement("TotalNumberOfPages", Pages(activities.Count, perPage)),
				new XElement("Activities", Page(activities, perPage, Math.Max(1, I(c.R("PageNumber")))))));
		}

		static XElement Activity(string id, DateTime date, int type, string item, string memo, decimal credit, decimal debit, decimal balance)
		{
			return new XElement("Activity", new XElement("Id", id), new XElement("Date", T(date)), new XElement("Activity", type), new XElement("ItemId", item),
				new XElement("Memo", memo), new XElement("Credit", N(credit)), new XElement("Debit", N(debit)), new XElement("Balance", N(balance)));
		}

		/// <summary>The application's call limits, with today's use counted from the calls answered.</summary>
		void GetAPIAccessRules(XmlCall c)
		{
			var counts = All(c.Store, "callCounts").ToDictionary(e => A(e, "name"), e => I(A(e, "count")));
			c.Add(new XElement("APIAccessRules", All(c.Store, "accessRules").Select(r =>
			{
				string name = A(r, "call");
				int used = name == "ApplicationAggregate" ? counts.Values.Sum() : counts.ContainsKey(name) ? counts[name] : 0;
				return new XElement("APIAccessRule", new XElement("CallName", name), new XElement("CountMode", 1),
					new XElement("DailyHardLimit", A(r, "dailyHard")), new XElement("DailySoftLimit", A(r, "dailySoft")), new XElement("DailyUsage", used),
					new XElement("HourlyHardLimit", A(r, "hourlyHard")), new XElement("HourlySoftLimit", A(r, "hourlySoft")), new XElement("HourlyUsage", used),
					new XElement("RuleStatus", 0), new XElement("RuleCurrentStatus", used >= I(A(r, "dailyHard")) ? 2 : used >= I(A(r, "dailySoft")) ? 1 : 0),
					new XElement("ModTime", T(new DateTime(2004, 1, 1))));
			})));
		}

		void ValidateTestUserRegistration(XmlCall c)
		{
			XElement user = User(c.Store, MeRequired(c));
			if (user == null) throw new ApiError(21, "User " + c.Me + " is not found.");
			if (B(A(user, "validated"))) throw new ApiError(10200, "The test user is already validated.");
			user.SetAttributeValue("validated", 1);
			c.Add(new XElement("CallStatus", new XElement("Status", "Success")));
		}

		/// <summary>Action 0 adds or updates the entry of the RuName, 1 deletes it; the display name is kept for the application.</summary>
		void SetReturnURL(XmlCall c)
		{
			XElement urls = c.Store.Section("returnUrls");
			if (c.R("ApplicationDisplayName") != null) urls.SetAttributeValue("displayName", c.R("ApplicationDisplayName"));
			string ru = c.R("RuName");
			if (string.IsNullOrEmpty(ru)) { if (c.R("ApplicationDisplayName") == null) throw new ApiError(37, "Input data for tag <RuName> is invalid or missing."); return; }
			XElement entry = urls.Elements("entry").FirstOrDefault(e => A(e, "ruName") == ru);
			string action = c.R("Action") ?? "0";
			if (action == "1" || string.Equals(action, "Delete", StringComparison.OrdinalIgnoreCase))
			{
				if (entry == null) throw new ApiError(10300, "RuName " + ru + " is not found.");
				entry.Remove();
				return;
			}
			if (entry == null) urls.Add(entry = new XElement("entry", new XAttribute("ruName", ru)));
			foreach (var f in new[] { "AcceptURL", "RejectURL", "TokenReturnMethod", "PrivacyPolicyURL" })
				if (c.R(f) != null) entry.SetAttributeValue(f, c.R(f));
		}

		void GetReturnURL(XmlCall c)
		{
			XElement urls = c.Store.Section("returnUrls");
			c.Add(new XElement("ApplicationDisplayName", A(urls, "displayName") ?? ""), new XElement("Entries", urls.Elements("entry").Select(e =>
				new XElement("Entry", new XElement("RuName", A(e, "ruName")), new XElement("AcceptURL", A(e, "AcceptURL") ?? ""), new XElement("RejectURL", A(e, "RejectURL") ?? ""),
					new XElement("TokenReturnMethod", A(e, "TokenReturnMethod") ?? "0"), new XElement("PrivacyPolicyURL", A(e, "PrivacyPolicyURL") ?? "")))));
		}

		// ---- 11. notification preferences ----

		/// <summary>Preferences of the application (role Application) or of the calling user (role User).</summary>
		void GetNotificationPreferences(XmlCall c)
		{
			string role = c.R("Role") ?? "Application";
			string owner = role == "User" ? MeRequired(c) : "";
			c.Add(new XElement("Preferences", All(c.Store, "notificationPreferences").Where(p => A(p, "role") == role && (A(p, "user") ?? "") == owner)
				.Select(p => new XElement("Preference", new XElement("Name", A(p, "name")), new XElement("Value", A(p, "value")), new XElement("Role", role)))));
		}

		void SetNotificationPreferences(XmlCall c)
		{
			XElement prefs = c.Store.Section("notificationPreferences");
			var posted = c.Req.Elements("Preferences").Elements("Preference").ToList();
			if (posted.Count == 0) throw new ApiError(37, "Input data for tag <Preferences> is invalid or missing.");
			foreach (XElement p in posted)
			{
				string name = (string)p.Element("Name"), role = (string)p.Element("Role") ?? "Application", value = (string)p.Element("Value");
				if (role != "Application" && role != "User") throw new ApiError(37, "Input data for tag <Role> is invalid: " + role);
				string owner = role == "User" ? MeRequired(c) : "";
				XElement e = prefs.Elements().FirstOrDefault(x => A(x, "name") == name && A(x, "role") == role && (A(x, "user") ?? "") == owner);
				if (e == null) prefs.Add(e = new XElement("preference", new XAttribute("name", name), new XAttribute("role", role), new XAttribute("user", owner)));
				e.SetAttributeValue("value", value);
			}
			c.Add(new XElement("Status", "Success"));
		}
	}
}
