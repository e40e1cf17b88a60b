namespace ZalvoTra
{
	// How a text was found among the category names.
	internal enum MatchKind { None, Partial, Exact }

	// The rest of CategoryCatalog: finding a category by its name.
	public partial class CategoryCatalog
	{
		// an exact name wins over a name holding the text; position: the found category's index (its tag)
		private void SearchCategory(Category category, string text, ref MatchKind match, ref int position)
		{
			if (category == null || match == MatchKind.Exact)
				return;
			if (category.Name != null && category.Id != null)
			{
				if (string.Equals(category.Name, text, System.StringComparison.OrdinalIgnoreCase))
				{
					match = MatchKind.Exact;
					position = (int)category.GetTag();
					return;
				}
				if (match == MatchKind.None && category.Name.IndexOf(text, System.StringComparison.OrdinalIgnoreCase) >= 0)
				{
					match = MatchKind.Partial;
					position = (int)category.GetTag();
				}
			}
			if (category.HasSubCategories())
				foreach (Category child in category.SubCategories)
					SearchCategory(child, text, ref match, ref position);
		}
	}
}
