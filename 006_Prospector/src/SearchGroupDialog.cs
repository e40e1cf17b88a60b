using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Asks for a new search group under a search page
	/// </summary>
	internal class SearchGroupDialog : FieldDialog
	{
		private readonly SearchTreeView tree;
		private readonly TreeNode parent;

		public SearchGroupDialog(SearchTreeView searchTree, TreeNode parentNode) : base("New Search Group")
		{
			tree = searchTree;
			parent = parentNode;
			AddField("GetSearchText", "Name:", "");
			AddField("GetThumbnails", "Thumbnails:", ResultPage.eThumbnails.Show);
			AddField("GetSortOrder", "Sort order:", ResultPage.SortEnum.EndAscending);
			AddField("GetAlwaysTrue", "Enabled:", true);
			AddField("GetSubtractive", "Subtractive:", false);
			AddField("GetMinimumPrice", "Minimum price:", 0.0);
			AddField("GetMaximumPrice", "Maximum price:", 0.0);
			AddField("GetMinimumBids", "Minimum bids (-1 = any):", -1);
			AddField("GetMaximumBids", "Maximum bids (-1 = any):", -1);
			AddField("GetPictureRestriction", "Pictures:", SearchFilter.ePictureRestr.None);
			AddField("GetNewOnly", "New listings only:", false);
			AddField("GetInclude", "Include words:", "");
			AddField("GetExclude", "Exclude words:", "");
			AddField("GetMustMatch", "Must match:", "");
			AddField("GetMustNotMatch", "Must not match:", "");
			AddField("GetEnding", "Ending:", SearchFilter.EndingEnum.ShowAll);
			AddField("GetMemo", "Memo:", "");
		}

		protected override string AcceptFields()
		{
			string name = GetSearchText();
			if (name.Trim().Length == 0)
				return "Please enter a name for the search group.";
			if (parent != null && tree.FindChildNode(parent, name) != null)
				return "\"" + parent.Text + "\" already holds a group named \"" + name + "\".";
			return null;
		}

		public string GetSearchText() { return Get<string>(); }
		public ResultPage.eThumbnails GetThumbnails() { return Get<ResultPage.eThumbnails>(); }
		public ResultPage.SortEnum GetSortOrder() { return Get<ResultPage.SortEnum>(); }
		public bool GetAlwaysTrue() { return Get<bool>(); }
		public bool GetSubtractive() { return Get<bool>(); }
		public double GetMinimumPrice() { return Get<double>(); }
		public double GetMaximumPrice() { return Get<double>(); }
		public int GetMinimumBids() { return Get<int>(); }
		public int GetMaximumBids() { return Get<int>(); }
		public SearchFilter.ePictureRestr GetPictureRestriction() { return Get<SearchFilter.ePictureRestr>(); }
		public bool GetNewOnly() { return Get<bool>(); }
		public string GetInclude() { return Get<string>(); }
		public string GetExclude() { return Get<string>(); }
		public string GetMustMatch() { return Get<string>(); }
		public string GetMustNotMatch() { return Get<string>(); }
		public SearchFilter.EndingEnum GetEnding() { return Get<SearchFilter.EndingEnum>(); }
		public string GetMemo() { return Get<string>(); }
	}
}
