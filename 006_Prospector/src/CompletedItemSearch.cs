/*
 * A search that fixes every ItemSearch option except its name and search text, and builds its
 * query from the search text alone.
 */
using System.Text;

namespace ZalvoTra
{
	/// <summary>
	/// Represents an item search that will match on the completed items.
	/// </summary>
	public class CompletedItemSearch : ItemSearch
	{
		/// <summary>
		/// Every argument after the search text is a constant, so two instances differ only in name
		/// and text.
		/// </summary>
		internal CompletedItemSearch(string sName, string sSearchText)
            : base(sName, sSearchText, false, 0, ᒒ.ᐁ(""), 0, 0, 0, 0, 0, ᒒ.ᐁ(""), false, ᒒ.ᐁ(""), ᒒ.ᐁ(""), ᒒ.ᐁ(""), ᒒ.ᐁ(""), 0, 0, 0, 0, false, false, false, Search.EndingEnum.ShowAll, true)
		{
		}

		public override string ToString()
		{
			return ᒒ.ᐁ("") + ((SB)this).ᐂ() + ᒒ.ᐁ("x");
		}

		protected internal override string ToString(bool bFull)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(ᒒ.ᐁ("\u001957*6?.?>z"));
			sb.Append(base.ToString(bFull));
			return sb.ToString();
		}

		/// <summary>
		/// bShowThumbnails is ignored, so the query depends on sSearchText alone.
		/// </summary>
		protected override string FormatQuery(bool bShowThumbnails)
		{
            return ᐶ.ᐂ(sSearchText);
		}
	}
}
