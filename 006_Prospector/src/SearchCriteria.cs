using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using eBay.Service.Core.Soap;

namespace ZalvoTra
{
	// The search editor: a new search of one kind (its own fields, the category list where the kind has a category,
	// then the filters every search has), or the filters of an existing search. OK checks the name and the ranges.
	internal class SearchCriteria : Form
	{
		readonly AppPaths.SearchSource kind;
		readonly SearchTreeView tree;
		readonly TreeNode parent;
		readonly bool editing;
		readonly Dictionary<string, Control> fields = new Dictionary<string, Control>();
		readonly TableLayoutPanel grid = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };

		// a choice in a list: the value and its text
		class Item
		{
			internal object Value; internal string Text;
			public override string ToString() { return Text; }
		}

		// a new search of this kind, under node (a page or a group); url: the browser's page (captured search, feed)
		internal SearchCriteria(AppPaths.SearchSource kind, CategoryCatalog catalog, string url, SearchTreeView tree, TreeNode node)
		{
			this.kind = kind;
			this.tree = tree;
			parent = node;
			Build("New " + kind);
			TextField("name", "Name", "");
			switch (kind)
			{
				case AppPaths.SearchSource.ItemSearch:
				case AppPaths.SearchSource.StoresSearch:
					TextField("text", "Search text", "");
					Choice("textRestr", "Words", ItemSearch.eSearchTextRestr.All);
					if (kind == AppPaths.SearchSource.ItemSearch)
						Check("titleDesc", "Search titles and descriptions", false);
					TextField("wordsExcl", "Words to exclude", "");
					if (kind == AppPaths.SearchSource.ItemSearch)
					{
						Categories(catalog);
						TextField("moreCats", "More categories (ids)", "");
						ListingFields();
					}
					else
					{
						TextField("store", "Store", "");
						Choice("storeRange", "Store items", StoreSearchCodeType.AllItemsInTheStore);
						Choice("order", "Order", SearchSortOrderCodeType.SortByEndDate);
					}
					break;
				case AppPaths.SearchSource.ProductIdSearch:
					Choice("prodIdType", "Product id type", ExternalProductCodeType.ISBN);
					TextField("prodId", "Product id", "");
					ListingFields();
					break;
				case AppPaths.SearchSource.SellerSearch:
					TextField("sellers", "Sellers (comma separated)", "");
					Choice("sellerOrder", "Order", new Item { Value = 1, Text = "Ending first" }, new Item { Value = 2, Text = "Newly listed first" });
					break;
				case AppPaths.SearchSource.BidderSearch:
					TextField("bidders", "Bidders (comma separated)", "");
					Check("completed", "Include completed listings", false);
					break;
				case AppPaths.SearchSource.CategorySearch:
					Categories(catalog);
					Choice("itemType", "Listing type", ItemTypeFilterCodeType.AllItemTypes);
					break;
				case AppPaths.SearchSource.CapturedSearch:
					TextField("url", "Captured page", url);
					break;
				case AppPaths.SearchSource.RssSearch:
					TextField("url", "Feed URL", url);
					break;
				case AppPaths.SearchSource.HalfSearch:
					TextField("prodCode", "Product code", "");
					Choice("halfType", "Code type", HalfSearch.eProductCodeType.ISBN);
					break;
				case AppPaths.SearchSource.AmazonSearch:
					Choice("amazonType", "Code type", AmazonSearch.eAmazonProductCodeType.ISBN);
					TextField("prodCode", "Product code", "");
					Choice("amazonSite", "Site", AmazonSearch.eAmazonSite.US);
					TextField("searchIndex", "Search index", "Books");
					Check("new", "New offers", true);
					Check("used", "Used offers", true);
					Check("collectible", "Collectible offers", false);
					Check("refurbished", "Refurbished offers", false);
					break;
			}
			bool full = kind != AppPaths.SearchSource.HalfSearch && kind != AppPaths.SearchSource.AmazonSearch && kind != AppPaths.SearchSource.RssSearch;
			FilterFields(null, full, kind != AppPaths.SearchSource.RssSearch);
		}

		// the filters of an existing search (its node's parent: parent)
		internal SearchCriteria(Search search, CategoryCatalog catalog, SearchTreeView tree, TreeNode parent)
		{
			this.tree = tree;
			this.parent = parent;
			editing = true;
			Build("Edit " + search.Name);
			FilterFields(search, true, true);
		}

		void Build(string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Size = new System.Drawing.Size(560, 640);
			Panel scroll = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
			scroll.Controls.Add(grid);
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			Button ok = new Button { Text = "OK" };
			ok.Click += OnOkClick;
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(scroll);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		// the listing filters of the item and product id searches
		void ListingFields()
		{
			Choice("itemType", "Listing type", ItemTypeFilterCodeType.AllItemTypes);
			Check("payPal", "PayPal only", false);
			Choice("regRestr", "Region", ItemSearch.eRegRestr.None);
			Choice("country", "Country", CountryCodeType.US);
			Choice("currency", "Currency", kind == AppPaths.SearchSource.ItemSearch ? CurrencyCodeType.ALL : CurrencyCodeType.USD);	// the search's own default
			Choice("site", "Search site", default(ItemSearch.eSearchSite));
			Choice("sellerRestr", "Seller restriction", ItemSearch.eSellerRestr.None);
			TextField("sellers", "Sellers", "");
			Check("inclSellers", "Only these sellers (else: not these)", true);
			TextField("store", "Store", "");
			Choice("storeRange", "Store items", StoreSearchCodeType.AllItemsInTheStore);
			TextField("distance", "Within miles of my postal code", "");
			Choice("order", "Order", SearchSortOrderCodeType.SortByEndDate);
			TextField("qty", "Minimum quantity", "");
		}

		// the filters every search has (s: the edited search, or null for the defaults)
		void FilterFields(Search s, bool full, bool prices)
		{
			if (prices)
			{
				TextField("minPrice", "Minimum price", s == null || s.MinPrice <= 0 ? "" : s.MinPrice.ToString());
				TextField("maxPrice", "Maximum price", s == null || s.MaxPrice <= 0 ? "" : s.MaxPrice.ToString());
			}
			if (full)
			{
				TextField("minBids", "Minimum bids", s == null || s.MinimumBids < 0 ? "" : s.MinimumBids.ToString());
				TextField("maxBids", "Maximum bids", s == null || s.MaximumBids < 0 ? "" : s.MaximumBids.ToString());
				Choice("pictures", "Pictures", s == null ? SearchFilter.ePictureRestr.None : s.PictureRestr);
				Check("newOnly", "New listings only", s != null && s.NewOnly);
				TextField("include", "Include (regex)", s == null ? "" : s.Include);
				TextField("exclude", "Exclude (regex)", s == null ? "" : s.Exclude);
				TextField("mustMatch", "Must match (regex)", s == null ? "" : s.MustMatch);
				TextField("mustNotMatch", "Must not match (regex)", s == null ? "" : s.MustNotMatch);
				Choice("thumbnails", "Thumbnails", s == null ? ResultPage.eThumbnails.Show : s.Thumbnails);
				Choice("sort", "Initial order", s == null ? ResultPage.SortEnum.EndAscending : s.InitialPrimary);
				Choice("ending", "Ending", s == null ? SearchFilter.EndingEnum.ShowAll : s.Ending);
				Check("subtractive", "Subtractive", s != null && s.Subtractive);
			}
			TextField("highlight", "Highlight", s == null ? "" : s.Highlight);
			Check("replaceHighlight", "Replace existing highlighting", s != null && s.ReplaceExistingHighlighting);
			TextField("memo", "Memo", s == null ? "" : s.Memo);
		}

		// the catalog's categories, indented by level ("" = all categories)
		void Categories(CategoryCatalog catalog)
		{
			List<Item> items = new List<Item> { new Item { Value = "", Text = "All categories" } };
			if (catalog != null)
				AddCategories(catalog.Categories, 0, items);
			Choice("category", "Category", items.ToArray());
		}

		static void AddCategories(ArrayList categories, int level, List<Item> items)
		{
			if (categories == null)
				return;
			foreach (Category c in categories)
			{
				items.Add(new Item { Value = c.Id, Text = new string(' ', 3 * level) + c.Name });
				AddCategories(c.SubCategories, level + 1, items);
			}
		}

		void Add(string key, string label, Control c)
		{
			int row = grid.RowCount++;
			grid.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
			grid.Controls.Add(c, 1, row);
			fields[key] = c;
		}

		void TextField(string key, string label, string value) { Add(key, label, new TextBox { Text = value ?? "", Width = 300 }); }
		void Check(string key, string label, bool value) { Add(key, label, new CheckBox { Checked = value, AutoSize = true }); }

		// an enum's values, the given one selected
		void Choice(string key, string label, object value)
		{
			List<Item> items = new List<Item>();
			foreach (object v in Enum.GetValues(value.GetType()))
				items.Add(new Item { Value = v, Text = v.ToString() });
			Choice(key, label, items.ToArray());
			((ComboBox)fields[key]).SelectedIndex = Array.IndexOf(Enum.GetValues(value.GetType()), value);
		}

		void Choice(string key, string label, params Item[] items)
		{
			ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
			cb.Items.AddRange(items);
			cb.SelectedIndex = 0;
			Add(key, label, cb);
		}

		string Str(string key) { Control c; return fields.TryGetValue(key, out c) ? c.Text.Trim() : ""; }
		bool Flag(string key, bool def) { Control c; return fields.TryGetValue(key, out c) ? ((CheckBox)c).Checked : def; }
		T Pick<T>(string key, T def)
		{
			Control c;
			return fields.TryGetValue(key, out c) && ((ComboBox)c).SelectedItem is Item ? (T)((Item)((ComboBox)c).SelectedItem).Value : def;
		}
		double Number(string key) { string s = Str(key); return s.Length == 0 ? 0 : SiteContext.ParseNumber(s); }
		int Count(string key) { int n; return int.TryParse(Str(key), out n) && n >= 0 ? n : -1; }

		void OnOkClick(object sender, EventArgs e)
		{
			string error = "";
			bool ok = editing || SearchFilter.ValidateName(Str("name"), out error);
			if (ok && !editing && tree != null && parent != null && tree.FindChildNode(parent, Str("name")) != null)
			{
				error = "There is already a search named " + Str("name") + " here.";
				ok = false;
			}
			if (ok && fields.ContainsKey("minPrice"))
				ok = SearchFilter.ValidatePriceRange((TextBox)fields["minPrice"], (TextBox)fields["maxPrice"], ref error);
			if (ok && fields.ContainsKey("minBids"))
				ok = SearchFilter.ValidateBidRange((TextBox)fields["minBids"], (TextBox)fields["maxBids"], ref error);
			foreach (string key in new[] { "text", "prodId", "sellers", "bidders", "url", "prodCode" })
				if (ok && fields.ContainsKey(key) && Str(key).Length == 0 && !(key == "sellers" && kind != AppPaths.SearchSource.SellerSearch))
				{
					error = "Please fill in " + grid.GetControlFromPosition(0, grid.GetRow(fields[key])).Text + ".";
					ok = false;
				}
			if (!ok)
			{
				MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		// The filters by their meaning (editing a search).
		internal double MinPrice() { return Number("minPrice"); }
		internal double MaxPrice() { return Number("maxPrice"); }
		internal int MinimumBids() { return Count("minBids"); }
		internal int MaximumBids() { return Count("maxBids"); }
		internal SearchFilter.ePictureRestr PictureRestrictions() { return Pick("pictures", SearchFilter.ePictureRestr.None); }
		internal bool NewOnly() { return Flag("newOnly", false); }
		internal string IncludeRegex() { return Str("include"); }
		internal string ExcludeRegex() { return Str("exclude"); }
		internal string MustMatchRegex() { return Str("mustMatch"); }
		internal string MustNotMatchRegex() { return Str("mustNotMatch"); }
		internal SearchFilter.EndingEnum EndingTimeInMinutes() { return Pick("ending", SearchFilter.EndingEnum.ShowAll); }
		internal bool GetSubtractive() { return Flag("subtractive", false); }
		internal ResultPage.eThumbnails Thumbnails() { return Pick("thumbnails", ResultPage.eThumbnails.Show); }
		internal ResultPage.SortEnum InitialPrimaryValue() { return Pick("sort", ResultPage.SortEnum.EndAscending); }
		internal string HighlightColor() { return Str("highlight"); }
		internal bool ReplaceExistingHighlighting() { return Flag("replaceHighlight", false); }
		internal string MemoText() { return Str("memo"); }

		// The values as the Add* handlers ask for them: they pass these getters in the order of the kinds' constructors,
		// so each getter gives the value of the constructor parameter at its place (named in the comment).
		internal string GetSearchText() { return Str("name"); }						// name
		internal string GetSearchDescriptions() { return Str("text"); }				// search text
		internal ItemSearch.eSearchTextRestr GetExactMatch() { return Pick("textRestr", ItemSearch.eSearchTextRestr.All); }
		internal bool GetIncludeEnded() { return Flag("titleDesc", false); }		// titles and descriptions
		internal string GetKeywordMode() { return Str("wordsExcl"); }				// words to exclude
		internal string GetCategoryId() { return Pick("category", ""); }
		internal string GetCompletedOnly() { return Str("moreCats"); }				// additional categories
		internal ItemTypeFilterCodeType GetCondition() { return Pick("itemType", ItemTypeFilterCodeType.AllItemTypes); }
		internal bool GetListingType() { return Flag("payPal", false); }			// PayPal only
		internal ItemSearch.eRegRestr GetBuyItNowOnly() { return Pick("regRestr", ItemSearch.eRegRestr.None); }
		internal CountryCodeType GetGalleryOnly() { return Pick("country", CountryCodeType.US); }
		internal CurrencyCodeType GetFreeShipping() { return Pick("currency", CurrencyCodeType.USD); }
		internal ItemSearch.eSearchSite GetLocalSearch() { return Pick("site", default(ItemSearch.eSearchSite)); }
		internal ItemSearch.eSellerRestr GetPostalCode() { return Pick("sellerRestr", ItemSearch.eSellerRestr.None); }
		internal string GetMaxDistance() { return Str("sellers"); }					// sellers
		internal bool GetLocatedIn() { return Flag("inclSellers", true); }			// include (not exclude) the sellers
		internal string GetAvailableTo() { return Str("store"); }					// store name
		internal StoreSearchCodeType GetSiteId() { return Pick("storeRange", StoreSearchCodeType.AllItemsInTheStore); }
		internal int GetSellerFilter() { int n; return int.TryParse(Str("distance"), out n) ? n : 0; }	// distance
		internal SearchSortOrderCodeType GetCurrency() { return Pick("order", SearchSortOrderCodeType.SortByEndDate); }
		internal int GetPaymentFilter() { int n; return int.TryParse(Str("qty"), out n) ? n : 0; }		// quantity
		internal ExternalProductCodeType GetProductIdType() { return Pick("prodIdType", ExternalProductCodeType.ISBN); }
		internal string GetProductId() { return Str("prodId"); }
		internal string GetSellerIds() { return Str("sellers"); }
		internal int GetSellerOptions() { return Pick("sellerOrder", 1); }			// GetSellerList order
		internal string GetBidderId() { return Str("bidders"); }
		internal bool GetBidderOptions() { return Flag("completed", false); }		// include completed
		internal string GetCapturedQuery() { return Str("url"); }
		internal string GetFeedUrl() { return Str("url"); }
		internal string GetHalfSearchType() { return Str("prodCode"); }				// product code
		internal HalfSearch.eProductCodeType GetHalfCategory() { return Pick("halfType", HalfSearch.eProductCodeType.ISBN); }
		internal AmazonSearch.eAmazonProductCodeType GetAmazonAssociateId() { return Pick("amazonType", AmazonSearch.eAmazonProductCodeType.ISBN); }
		internal string GetAmazonAccessKey() { return Str("prodCode"); }			// product code
		internal AmazonSearch.eAmazonSite GetAmazonLocale() { return Pick("amazonSite", AmazonSearch.eAmazonSite.US); }
		internal string GetAmazonSearchIndex() { return Str("searchIndex"); }
		internal bool GetAmazonSort() { return Flag("new", true); }					// monitor new offers
		internal bool GetAmazonKeywords() { return Flag("used", true); }			// monitor used offers
		internal bool GetAmazonBrowseNode() { return Flag("collectible", false); }	// monitor collectible offers
		internal bool GetAmazonMerchant() { return Flag("refurbished", false); }	// monitor refurbished offers
		internal double GetMinimumPrice() { return MinPrice(); }
		internal double GetMaximumPrice() { return MaxPrice(); }
		internal int GetMinimumBids() { return MinimumBids(); }
		internal int GetMaximumBids() { return MaximumBids(); }
		internal SearchFilter.ePictureRestr GetPictureRestriction() { return PictureRestrictions(); }
		internal bool GetEnding() { return NewOnly(); }								// new listings only
		internal string GetNewOnly() { return IncludeRegex(); }						// include
		internal string GetInclude() { return ExcludeRegex(); }						// exclude
		internal string GetExclude() { return MustMatchRegex(); }					// must match
		internal string GetMustMatch() { return MustNotMatchRegex(); }				// must not match
		internal ResultPage.eThumbnails GetMustNotMatch() { return Thumbnails(); }	// thumbnails
		internal ResultPage.SortEnum GetSellerExclusions() { return InitialPrimaryValue(); }	// display order
		internal string GetSortOrder() { return HighlightColor(); }					// highlight
		internal bool GetThumbnails() { return ReplaceExistingHighlighting(); }		// replace existing highlighting
		internal string GetMemo() { return MemoText(); }
	}
}
