namespace ZalvoTra
{
	/// <summary>
	/// Asks which result formats the options form resets to their defaults
	/// </summary>
	internal class FormatOptionsDialog : FieldDialog
	{
		public FormatOptionsDialog() : base("Reset to Defaults")
		{
			AddField("ResetListFormat", "Reset the List format", false);
			AddField("ResetTileFormat", "Reset the Tiled format", false);
			AddField("ResetReportFormat", "Reset the Report format", false);
		}

		public bool ResetListFormat() { return Get<bool>(); }

		public bool ResetTileFormat() { return Get<bool>(); }

		public bool ResetReportFormat() { return Get<bool>(); }

		protected override string AcceptFields()
		{
			return ResetListFormat() || ResetTileFormat() || ResetReportFormat() ? null : "Choose at least one format to reset.";
		}
	}
}
