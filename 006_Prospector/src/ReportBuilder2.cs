/// <summary>
/// Assembles a plain-text diagnostic report from settings, environment data, list sizes and search
/// subtract counts. BuildReport writes each section in a fixed order through small static
/// formatting helpers. The whole build sits in one try block. If any step throws, the exception
/// message is appended after the partial text and that text is still returned.
/// </summary>
internal class ReportBuilder2
{
    internal static string BuildReport(ZalvoTra.ProspectorSettings program, int serverPort, ZalvoTra.BidList blacklist, ZalvoTra.HideList hideList, ZalvoTra.HighlightList highlightList, ZalvoTra.NotesList notesList, ZalvoTra.WatchList watchList, ItemIdRegistry allSearches, SearchTreeView taskTreeView)
    {
        System.Text.StringBuilder output = new System.Text.StringBuilder(256);
        try {
            // This line is written only when server bidding is on.
            if(program.ServerBidding) {
                output.AppendFormat(StringDecoder.Decode("ᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒉᓙᓕᓞᓐᒖᓒᓗᒉᓊᓌᓝᓒᓟᓊᓝᓎᓍᓤᒙᓦ"), System.Environment.NewLine);
            }
            output.AppendFormat(StringDecoder.Decode("ᒾᓜᓎᓛᒉᓊᓐᓎᓗᓝᒣᒉᓤᒙᓦᓤᒚᓦ"), AppPaths.GetPath(), System.Environment.NewLine);
            output.AppendFormat(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒣᒉᓤᒙᓦᒕᒉ"), AppInfo.GetName());
            System.Version version = XmlHelper.GetVersion();
            AppendVersion(output, version);

            output.AppendFormat(StringDecoder.Decode("ᒷᓘᓍᓎᒣᒉᓤᒙᓦᓤᒚᓦ"), IdGenerator.GetId(), System.Environment.NewLine);
            output.AppendFormat(StringDecoder.Decode("ᓎᒫᓊᓢᒉᓀᒼᒭᒵᒣᒉᓤᒙᓦᓤᒚᓦ"), AmountConverter.GetInstance().Version, System.Environment.NewLine);
            
            // The second value is the constant 20000, not a setting.
            output.AppendFormat(StringDecoder.Decode("ᒬᓊᓕᓕᒉᓌᓘᓞᓗᓝᒣᒉᓤᒙᓦᒉᒘᒉᓤᒚᓦᓤᒛᓦ"), serverPort, 20000, System.Environment.NewLine);
            output.AppendFormat(StringDecoder.Decode("ᒾᓜᓎᒉᓎᓡᓝᓎᓛᓗᓊᓕᒉᓋᓒᓍᓍᓎᓛᒣᒉᓤᒙᓦᓤᒚᓦ"), (program.UseExternalBidder ? StringDecoder.Decode("ᓂᓎᓜ") : StringDecoder.Decode("ᒷᓘ")), System.Environment.NewLine);
            // A null URL is replaced before formatting.
            output.AppendFormat(StringDecoder.Decode("ᒮᓡᓝᓎᓛᓗᓊᓕᒉᓋᓒᓍᓍᓎᓛᒉᓝᓎᓖᓙᓕᓊᓝᓎᒣᒉᓤᒙᓦᓤᒚᓦ"), (program.ExternalBidderUrl != null ? program.ExternalBidderUrl : StringDecoder.Decode("")), System.Environment.NewLine);
            System.OperatingSystem osVersion = System.Environment.OSVersion;
            version = osVersion.Version;
            output.Append(StringDecoder.Decode("ᓀᓒᓗᓍᓘᓠᓜᒣᒉ"));
            AppendOsVersion(output, version);
            version = System.Environment.Version;

            output.Append(StringDecoder.Decode("ᒻᓞᓗᓝᓒᓖᓎᒣᒉ"));
            AppendOsVersion(output, version);
            uint RAMVal = SystemCompatibilityChecker.GetTotalPhysicalMemory();
            // Integer division truncates; for example, 2147483648 bytes gives 2048.
            uint MBRAMVal = RAMVal / (1024u * 1024u);
            output.AppendFormat(StringDecoder.Decode("ᒶᓎᓖᓘᓛᓢᒣᒉᓤᒙᓦᒉᒶᓋᓤᒚᓦ"), MBRAMVal, System.Environment.NewLine);

            System.Drawing.Size primaryMonitorSize = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
            output.AppendFormat(StringDecoder.Decode("ᒿᓒᓍᓎᓘᒣᒉᓤᒙᓦᒉᓡᒉᓤᒚᓦᓤᒛᓦ"), primaryMonitorSize.Width, primaryMonitorSize.Height, System.Environment.NewLine);

            // Each count is written as label, value and an optional newline. Only the final
            // global-subtracts count omits the newline.
            AppendCount(output, StringDecoder.Decode("ᒫᓒᓍᒉᓕᓒᓜᓝ"), blacklist.GetItemList().Count, true);
            
            AppendCount(output, StringDecoder.Decode("ᒱᓒᓍᓍᓎᓗ"), hideList.Count(), true);
            AppendCount(output, StringDecoder.Decode("ᒱᓒᓐᓑᓕᓒᓐᓑᓝᓎᓍ"), highlightList.Count(), true);
            AppendCount(output, StringDecoder.Decode("ᒷᓘᓝᓎᓜᒉᓕᓒᓜᓝ"), notesList.Count(), true);
            AppendCount(output, StringDecoder.Decode("ᓀᓊᓝᓌᓑᓎᓍ"), watchList.Items.Count, true);
            AppendCount(output, StringDecoder.Decode("ᒰᓕᓘᓋᓊᓕᒉᓜᓞᓋᓝᓛᓊᓌᓝᓜ"), allSearches.Count, false);
        
            AppendSearches(output, taskTreeView);
        }
        catch(System.Exception e) {
            // Text already built is kept, and the message is appended after it.
            output.Append(StringDecoder.Decode("ᒰᓎᓝᒼᓢᓜᓝᓎᓖᒲᓗᓏᓘᒣᒉ") + e.Message);
        }

        return output.ToString();
    }

    private static void AppendVersion(System.Text.StringBuilder builder, System.Version version)
    {
        builder.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒗᓤᒚᓦᒗᓤᒛᓦᒗᓤᒜᓦᓤᒝᓦ"), version.Major, version.Minor, version.Build, version.Revision, System.Environment.NewLine);
    }

    /// <summary>
    /// Uses the same format string as AppendVersion, and is called for both the operating-system
    /// version and the runtime version.
    /// </summary>
    private static void AppendOsVersion(System.Text.StringBuilder builder, System.Version version)
    {
        builder.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒗᓤᒚᓦᒗᓤᒛᓦᒗᓤᒜᓦᓤᒝᓦ"), version.Major, version.Minor, version.Build, version.Revision, System.Environment.NewLine);
    }

    private static void AppendCount(System.Text.StringBuilder builder, string label, int value, bool addNewline)
    {
        builder.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒣᒉᓤᒚᓦᓤᒛᓦ"), label, value, addNewline ? System.Environment.NewLine : StringDecoder.Decode(""));
    }

    /// <summary>
    /// Only top-level nodes whose Tag is an enabled SearchPage are examined. Below each page, only
    /// its direct enabled SearchGroup children are checked. An entry is added only when
    /// CountSubtracts is greater than 0.
    /// </summary>
    private static void AppendSearches(System.Text.StringBuilder builder, SearchTreeView taskTreeView)
    {
        System.Collections.ArrayList searches = new System.Collections.ArrayList();
        foreach (System.Windows.Forms.TreeNode node in taskTreeView.Nodes)
        {
            ZalvoTra.SearchPage page = node.Tag as ZalvoTra.SearchPage;
            if ((page != null) && page.Enabled)
            {
                if (page.CountSubtracts > 0)
                {
                    searches.Add(System.String.Format(StringDecoder.Decode("ᓤᒙᓦᒹᓊᓐᓎᒉᒋᓤᒚᓦᒋᒣᒉᓤᒛᓦ"), StringDecoder.Decode("ᒉᒉᒉ"), ((ZalvoTra.SearchFilter)page).GetAncestorPathAlt().Replace(StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"), StringDecoder.Decode("ᒘ")), page.CountSubtracts));
                }
				foreach (ZalvoTra.ResultPage childPage in page.Children)
				{
					if (childPage.Enabled && childPage is ZalvoTra.SearchGroup)
					{
						ZalvoTra.SearchGroup group = childPage as ZalvoTra.SearchGroup;
						if (group.CountSubtracts > 0)
						{
							searches.Add(System.String.Format(StringDecoder.Decode("ᓤᒙᓦᒰᓛᓘᓞᓙᒉᒋᓤᒚᓦᒋᒣᒉᓤᒛᓦ"), StringDecoder.Decode("ᒉᒉᒉ"), ((ZalvoTra.SearchFilter)group).GetAncestorPathAlt().Replace(StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"), StringDecoder.Decode("ᒘ")), group.CountSubtracts));
						}
					}
				}
            }
        }

        // Nothing is written when there are no entries. Entries are joined with newlines and
        // nothing follows the last one, so three entries give two separators.
        if (searches.Count > 0)
        {
            builder.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒵᓘᓌᓊᓕᒉᓜᓞᓋᓝᓛᓊᓌᓝᓜᒣᓤᒙᓦ"), System.Environment.NewLine);
            for (int i = 0; i < searches.Count; i++)
            {
                builder.Append(searches[i] as System.String);
                if (i < searches.Count - 1)
                {
                    builder.Append(System.Environment.NewLine);
                }
            }
        }
    }

    /// <summary>
    /// The private constructor stops instances from being created, so the class is used only
    /// through its static methods.
    /// </summary>
    private ReportBuilder2()
    {
    }
}
