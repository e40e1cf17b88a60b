namespace ZalvoTra
{
	/// <summary>
	/// Asks for a new search page. The getters are named as the caller (Prospector.AddSearch) calls them;
	/// it passes them, in order, to the full SearchPage constructor, whose parameter each comment names.
	/// </summary>
	internal class NewSearchDialog : FieldDialog
	{
		private readonly SearchTreeView tree;

		public NewSearchDialog(SearchTreeView searchTree) : base("New Search Page")
		{
			tree = searchTree;
			AddField("GetSearchPageText", "Name:", "");
			AddField("GetSelectedIconChoice", "Icon:", SearchPage.eIconChoice.UseDef);
			AddField("GetSelectedIconFile", "Custom icon file:", "");
			AddField("GetBackgroundColor", "Start page:", "");
			AddField("GetFormatColors", "Enabled:", true);
			AddField("GetUseParentFont", "Subtractive:", false);
			AddField("GetNameFont", "Minimum price:", 0.0);
			AddField("GetNameFontAutoSize", "Maximum price:", 0.0);
			AddField("GetDescFont", "Minimum bids (-1 = any):", -1);
			AddField("GetDescFontAutoSize", "Maximum bids (-1 = any):", -1);
			AddField("GetValueFont", "Pictures:", SearchFilter.ePictureRestr.None);
			AddField("GetValueFontAutoSize", "New listings only:", false);
			AddField("GetMiscTextFont", "Include words:", "");
			AddField("GetMiscTextFontAutoSize", "Exclude words:", "");
			AddField("GetExtraText1Font", "Must match:", "");
			AddField("GetExtraText1FontAutoSize", "Must not match:", "");
			AddField("GetUseCondensedListingTable", "Ending:", SearchFilter.EndingEnum.ShowAll);
			AddField("GetListingTableRowHeight", "Memo:", "");
		}

		protected override string AcceptFields()
		{
			string name = GetSearchPageText();
			if (name.Trim().Length == 0)
				return "Please enter a name for the search page.";
			if (tree.FindRootNode(name) != null)
				return "A search page named \"" + name + "\" already exists.";
			return null;
		}

		public string GetSearchPageText() { return Get<string>(); }					// sName
		public SearchPage.eIconChoice GetSelectedIconChoice() { return Get<SearchPage.eIconChoice>(); }	// iconChoice
		public string GetSelectedIconFile() { return Get<string>(); }				// sPathCustomIcon
		public string GetBackgroundColor() { return Get<string>(); }				// sStartPage
		public bool GetFormatColors() { return Get<bool>(); }						// bEnabled
		public bool GetUseParentFont() { return Get<bool>(); }						// bSubtractive
		public double GetNameFont() { return Get<double>(); }						// nMinPrice
		public double GetNameFontAutoSize() { return Get<double>(); }				// nMaxPrice
		public int GetDescFont() { return Get<int>(); }								// nMinBids
		public int GetDescFontAutoSize() { return Get<int>(); }						// nMaxBids
		public SearchFilter.ePictureRestr GetValueFont() { return Get<SearchFilter.ePictureRestr>(); }	// picRestr
		public bool GetValueFontAutoSize() { return Get<bool>(); }					// bNewOnly
		public string GetMiscTextFont() { return Get<string>(); }					// sInclude
		public string GetMiscTextFontAutoSize() { return Get<string>(); }			// sExclude
		public string GetExtraText1Font() { return Get<string>(); }					// sMustMatch
		public string GetExtraText1FontAutoSize() { return Get<string>(); }			// sMustNotMatch
		public SearchFilter.EndingEnum GetUseCondensedListingTable() { return Get<SearchFilter.EndingEnum>(); }	// ending
		public string GetListingTableRowHeight() { return Get<string>(); }			// memo
	}
}
