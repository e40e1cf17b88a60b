/*
 * Builds a report page from auto-tracking results. Render fills one StringBuilder with a body made
 * from the settings, the visited count and two lists of per-user entries, then hands that body and
 * a template path to ReportFormatter2, which writes the finished page into a second StringBuilder.
 * Each helper appends to the shared body builder in the order Render calls it, so output order
 * follows call order. All literal text comes from StringDecoder.Decode; only the counts, aliases
 * and URLs from SiteContext and AppInfo are inserted at run time.
 */
using System.Collections;
using System.Text;
using System.Windows.Forms;

internal class ReportBuilder
{
    /// <summary>
    /// Only AutoTracking is read from these settings; it decides whether anything but one fixed
    /// fragment is rendered.
    /// </summary>
    private ZalvoTra.ProspectorSettings pref;
    /// <summary>
    /// Set from nVisited; it decides whether the seller and bid sections appear and which summary
    /// text TrackedItemsSummary writes.
    /// </summary>
    private int total;
    
    /// <summary>
    /// Each element must be a DictionaryEntry with a string key and an int value, because the loops
    /// cast to those types and throw InvalidCastException on anything else.
    /// </summary>
    private ArrayList sellers;
    private ArrayList bidders;
    
    /// <summary>
    /// Evaluated once per instance at construction, joining the application's start folder with a
    /// decoded relative part; Render passes it to the formatter as the template.
    /// </summary>
    private string m_strTemplate = Application.StartupPath + StringDecoder.Decode("ᓅᒘᒼᓟᓛᒘᒪᓞᓝᓘᒽᓛᓊᓌᓔᓒᓗᓐᒗᓐᓒᓏ");
    
    /// <summary>
    /// Keeps the references as given, so changes the caller makes to the lists before Render are
    /// seen. Nulls are not checked: with AutoTracking on and nVisited above zero, a null list makes
    /// the foreach throw.
    /// </summary>
    public ReportBuilder(ZalvoTra.ProspectorSettings prefs, int nVisited, ArrayList arySellers, ArrayList aryBidders)
    {
        pref = prefs;
        total = nVisited;
        sellers = arySellers;
        bidders = aryBidders;
    }
        
    public string Render()
    {
        StringBuilder sb = new StringBuilder();
        
        // With AutoTracking off, neither the count nor the lists are read and the body is a single
        // fixed fragment, still wrapped by the template.
        if (pref.AutoTracking)
        {
            PrintDatesToTrack(sb);
            TrackedItemsSummary(sb);
            
            // Zero or a negative count skips both list sections, so the lists are never read then.
            // For example, nVisited 0 renders the dates text, the zero-count summary and the
            // tracker fragments only.
            if (total > 0)
            {
                sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒜᒞᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                SellerInformation(sb);
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                BidInformation(sb);
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧᒥᒘᓝᓊᓋᓕᓎᒧ"));
            }
            PrintTrackerInformation(sb);
        }
        else
        {
            sb.Append(StringDecoder.Decode("ᒪᓞᓝᓘᒉᒽᓛᓊᓌᓔᓒᓗᓐᒉᓒᓜᒉᓗᓘᓝᒉᓎᓗᓊᓋᓕᓎᓍᒗ"));                    
        }
                    
        StringBuilder page = new StringBuilder();
        
        // Format writes its result into page instead of returning it; the decoded title, the two
        // empty strings and false are fixed for every report.
        ReportFormatter2.GetInstance().Format(page, m_strTemplate,
                        StringDecoder.Decode("ᒪᓞᓝᓘᒉᒽᓛᓊᓌᓔᓒᓗᓐ"), "", "",
                        sb.ToString(), false);
        
        return page.ToString();
    }
    
    void PrintDatesToTrack(StringBuilder sb)
    {
        sb.Append(StringDecoder.Decode("ᒥᓙᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
        sb.Append(StringDecoder.Decode("ᒪᓞᓝᓘᒉᒽᓛᓊᓌᓔᓒᓗᓐᒉᓙᓛᓒᓟᓊᓝᓎᓕᓢᒉᓖᓘᓗᓒᓝᓘᓛᓜᒉᓝᓑᓎᒉ"));
        sb.Append(StringDecoder.Decode("ᓕᓒᓜᓝᓒᓗᓐᓜᒉᓝᓑᓊᓝᒉᓢᓘᓞᒉᓕᓘᓘᓔᒉᓊᓝᒕᒉᓊᓗᓍᒉᓛᓎᓝᓛᓒᓎᓟᓎᓜᒉᓜᓎᓕᓕᓎᓛᒉ"));
        sb.Append(StringDecoder.Decode("ᓊᓗᓍᒉᓋᓒᓍᓍᓎᓛᒉ"));
        sb.Append(StringDecoder.Decode("ᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓝᓑᓊᓝᒉᓖᓒᓐᓑᓝᒉᓋᓎᒉᓞᓜᓎᓏᓞᓕᒉᓝᓘᒉᓢᓘᓞᒗ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));        
    }
        
    /// <summary>
    /// Outputs a summary of what we did.
    /// </summary>
    void TrackedItemsSummary(StringBuilder sb)
    {
        sb.Append(StringDecoder.Decode("ᒥᓙᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
        // A zero count appends two fixed fragments; otherwise one fragment is followed by the
        // number itself, so a total of 12 appends the prefix and then "12".
        if (total == 0)
        {
            sb.Append(StringDecoder.Decode("ᒷᓘᒉᓒᓝᓎᓖᓜᒉᓑᓊᓟᓎᒉᓋᓎᓎᓗᒉᓕᓘᓘᓔᓎᓍᒉᓊᓝᒉᓜᓘᒉᓝᓑᓎᓛᓎᒉᓒᓜᒉᓗᓘᒉ"));
            sb.Append(StringDecoder.Decode("ᓍᓊᓝᓊᒉᓝᓘᒉᓙᓛᓎᓜᓎᓗᓝᒗ"));
        }
        else
        {
            sb.Append(StringDecoder.Decode("ᒷᓞᓖᓋᓎᓛᒉᓘᓏᒉᓒᓝᓎᓖᓜᒉᓕᓘᓘᓔᓎᓍᒉᓊᓝᒉᓜᓘᒉᓏᓊᓛᒉᓒᓗᒉᓝᓑᓒᓜᒉᓜᓎᓜᓜᓒᓘᓗᒣᒉ"));
            sb.Append(total);
        }        
        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));        
    }
        
    /// <summary>
    /// Outputs the sellers summary section.
    /// </summary>
    void SellerInformation(StringBuilder sb)
    {
        // Unlike BidInformation, this has no empty-list branch: an empty sellers list still writes
        // the header and closing fragments with no rows between them.
        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
        sb.Append(StringDecoder.Decode("ᒽᓑᓎᓜᓎᒉᓊᓛᓎᒉᓝᓑᓎᒉᓜᓎᓕᓕᓎᓛᓜᒉᓘᓏᒉᓝᓑᓎᒉᓒᓝᓎᓖᓜ"));
        sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
        sb.Append(StringDecoder.Decode("ᓝᓑᓊᓝᒉᓢᓘᓞᒉᓕᓘᓘᓔᓎᓍᒉᓊᓝᒗᒉᒬᓕᓒᓌᓔᒉᓘᓗᒉᓝᓑᓎ"));
        sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
        sb.Append(StringDecoder.Decode("ᓕᓒᓗᓔᓜᒉᓝᓘᒉᓟᓒᓎᓠᒉᓝᓑᓎᓒᓛᒉᓘᓝᓑᓎᓛᒉᓒᓝᓎᓖᓜᒗ"));
        sb.Append(StringDecoder.Decode("ᒥᓙᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒐᒜᒐᒉᓛᓞᓕᓎᓜᒦᒰᒻᒸᒾᒹᒼᒉᓏᓛᓊᓖᓎᒦᒫᒸᓁᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓑᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
        sb.Append(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓑᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓑᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
        sb.Append(StringDecoder.Decode("ᒬᓘᓞᓗᓝ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓑᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓋᓘᓍᓢᒧ"));
        // Each entry adds one row with a linked alias and its int value; the appends before and
        // after the loop enclose these rows.
        foreach (System.Collections.DictionaryEntry de in sellers)
        {    
            string Alias = (string)de.Key;
            int fb = (int)de.Value;
            
            sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓍᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
            // Gets three arguments: the site URL, the alias escaped with Uri.EscapeDataString for
            // its place in the link, and the alias encoded with HtmlMinifier.EncodeText for the
            // visible text. The same alias needs both forms because it appears in two contexts.
            sb.AppendFormat(StringDecoder.Decode("ᒥᓊᒉᓑᓛᓎᓏᒦᒐᓤᒙᓦᒨᒿᓒᓎᓠᒼᓎᓕᓕᓎᓛᓜᒸᓝᓑᓎᓛᒲᓝᓎᓖᓜᒏᓒᓗᓌᓕᓞᓍᓎᒦᒙᒏᓞᓜᓎᓛᓒᓍᒦᓤᒚᓦᒏᓜᓘᓛᓝᒦᒜᒏᓛᓘᓠᓜᒦᒛᒞᒏᓜᓒᓗᓌᓎᒦᒖᒚᒏᓛᓍᒦᒚᒐᒧᓤᒛᓦᒥᒘᓊᒧ"), SiteContext.GetSiteUrl(), System.Uri.EscapeDataString(Alias), HtmlMinifier.EncodeText(Alias)); 
            sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᒐᓌᓎᓗᓝᓎᓛᒐᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
            sb.Append(fb);
            sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓋᓘᓍᓢᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓙᒧ"));
    }
    
    /// <summary>
    /// Outputs the bidders summary section
    /// </summary>
    void BidInformation(StringBuilder sb)
    {
        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
        // An empty list replaces the header, rows and inner closing fragments with one alternative
        // fragment; the fragments appended at the end of the method are added in both cases.
        if (bidders.Count == 0)
            sb.Append(StringDecoder.Decode("ᒽᓑᓎᓛᓎᒉᓠᓎᓛᓎᒉᓗᓘᒉᓟᓊᓕᓒᓍᒉᓋᓒᓍᓍᓎᓛᓜᒉᓏᓘᓛᒉᓝᓑᓎᒉᓒᓝᓎᓖᓜᒉᓝᓑᓊᓝᒉᓠᓎᓛᓎᒉᓜᓎᓎᓗᒗ"));        
        else
        {
            sb.Append(StringDecoder.Decode("ᒽᓑᓎᓜᓎᒉᓊᓛᓎᒉᓝᓑᓎᒉᓋᓒᓍᓍᓎᓛᓜᒉᓏᓘᓛᒉᓝᓑᓎᒉᓒᓝᓎᓖᓜ"));
            sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
            sb.Append(StringDecoder.Decode("ᓝᓑᓊᓝᒉᓢᓘᓞᒉᓕᓘᓘᓔᓎᓍᒉᓊᓝᒗᒉᒬᓕᓒᓌᓔᒉᓘᓗᒉᓝᓑᓎ"));
            sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
            sb.Append(StringDecoder.Decode("ᓕᓒᓗᓔᓜᒉᓝᓘᒉᓟᓒᓎᓠᒉᓝᓑᓎᓒᓛᒉᓘᓝᓑᓎᓛᒉᓋᓒᓍᓜᒗ"));
            sb.Append(StringDecoder.Decode("ᒥᓙᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒐᒜᒐᒉᓛᓞᓕᓎᓜᒦᒰᒻᒸᒾᒹᒼᒉᓏᓛᓊᓖᓎᒦᒫᒸᓁᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓑᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
            sb.Append(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓑᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓑᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
            sb.Append(StringDecoder.Decode("ᒬᓘᓞᓗᓝ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓑᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓋᓘᓍᓢᒧ"));
            // Same row layout as the sellers loop, but the link is built piece by piece starting
            // from AppInfo.GetFeedbackUrl() instead of a single format string.
            foreach (System.Collections.DictionaryEntry de in bidders)
            {    
                string Alias = (string)de.Key;
                int fb = (int)de.Value;
                
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓝᓍᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓊᒉᓑᓛᓎᓏᒦᒐ"));
                // The escaped alias is appended right after this URL with no separator in between.
                sb.Append(AppInfo.GetFeedbackUrl());
                sb.Append(System.Uri.EscapeDataString(Alias));
                sb.Append(StringDecoder.Decode("ᒏ"));
                sb.Append(StringDecoder.Decode("ᓒᓌ"));
                sb.Append(StringDecoder.Decode("ᒦᒙ"));
                sb.Append(StringDecoder.Decode("ᒐᒧ"));
                sb.Append(HtmlMinifier.EncodeText(Alias));
                sb.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᒐᓌᓎᓗᓝᓎᓛᒐᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
                sb.Append(fb);
                sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
             }
             sb.Append(StringDecoder.Decode("ᒥᒘᓝᓋᓘᓍᓢᒧ"));
             sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓙᒧ"));
    }
    
    void PrintTrackerInformation(StringBuilder sb)
    {    
        // Appends only two fixed fragments and reads no state, so its output is the same for every
        // report.
        sb.Append(StringDecoder.Decode("ᒥᓙᒧ"));                    
        sb.Append(StringDecoder.Decode("ᒥᒘᓙᒧ"));
    }        
}
