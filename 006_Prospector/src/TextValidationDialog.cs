using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Asks for one or more eBay user IDs (separated by commas, semicolons or new lines) for the excluded-sellers list
	/// </summary>
	internal class TextValidationDialog : FieldDialog
	{
		private readonly TextBox names = new TextBox();
		private readonly List<string> values = new List<string>();

		public TextValidationDialog() : base("Add sellers")
		{
			names.Multiline = true;
			names.AcceptsReturn = true;
			names.ScrollBars = ScrollBars.Vertical;
			names.Height = 120;
			AddControl("Seller IDs (one per line or comma-separated):", names);
			AcceptButton = null;
		}

		public List<string> GetValues()
		{
			return values;
		}

		protected override string AcceptFields()
		{
			values.Clear();
			foreach (string s in Regex.Split(names.Text, "[,;\\s]+"))
			{
				if (s.Length == 0)
					continue;
				if (!Regex.IsMatch(s, "^[A-Za-z0-9._*-]{1,64}$"))
					return "Not a valid eBay user ID: " + s;
				values.Add(s);
			}
			return values.Count == 0 ? "Please enter at least one seller ID." : null;
		}
	}
}
