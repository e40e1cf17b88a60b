/*
 * Runs one bidder search as soon as an instance is created and later turns its results into an
 * HTML report. The constructor wraps a single BidderSearch in a search group and calls RunSearch.
 * RunSearch queues the group's update tasks on a TaskRunner, reports progress through the static
 * status controls, and blocks until the job is done. BuildReport then applies stored settings to
 * the results and renders either a fixed no-items message or the formatted item list. It adds a
 * count header and an update-time header, and passes everything to ReportFormatter2.
 * SetProgressControls has to be called before construction, or RunSearch hands the tracker unset
 * controls.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZalvoTra;

//
// Runs a search for a bidder's items and builds an HTML report of the results.
//
internal partial class BidderSearchReport
{
	// These are static object references to UI elements accessed from a different thread.
	static private ControlContainerItem m_DlStatus;
	/// <summary>
	/// These are static, so all instances share the last controls given to SetProgressControls, and
	/// each RunSearch passes them to a new ProgressTracker.
	/// </summary>
	static private ProgressBar m_DlProgress;

	private string m_strUserID;
	private ZalvoTra.SearchGroup m_SearchGroup;
	private int m_ItemCount;
	private DateTime m_Time;
	private ListDictionary m_UserInsertedSearches = new ListDictionary();
	/// <summary>
	/// The formatter fills this through a ref argument during BuildReport. A non-empty list sets
	/// the last argument of the report formatter call, and ExpiredItemList exposes it.
	/// </summary>
	private ArrayList m_ExpiredItemNumbers = new ArrayList();
	/// <summary>
	/// The report formatter receives this path under the application's startup folder.
	/// </summary>
	private string m_strPath = System.Windows.Forms.Application.StartupPath + StringDecoder.Decode("ᓅᒘᒼᓟᓛᒘᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒫᓒᓍᓍᓎᓛᒗᓐᓒᓏ");

	public static void SetProgressControls(ControlContainerItem dlStatus, ProgressBar dlProgress)
	{
		m_DlStatus = dlStatus;
		m_DlProgress = dlProgress;
	}

	// Constructors
	public BidderSearchReport(string sBidder, bool bIncCompleted)
	{
		m_strUserID = sBidder;

		m_SearchGroup = new ZalvoTra.SearchGroup(sBidder, ResultPage.eThumbnails.Show, ResultPage.SortEnum.EndAscending, true);
		BidderSearch BSearch = new BidderSearch(StringDecoder.Decode("ᒫᓒᓍᓜᒉᓋᓢᒉᒫᓒᓍᓍᓎᓛ"), sBidder, bIncCompleted,
			0.0, 0.0, -1, -1, SearchFilter.ePictureRestr.None, false, "", "", "", "",
			ResultPage.eThumbnails.Show, ResultPage.SortEnum.EndAscending, "", false, SearchFilter.EndingEnum.ShowAll, "", true, false);
		m_SearchGroup.AddSearch(BSearch);
		// The constructor does not return until the search job finishes, because RunSearch waits
		// for completion.
		RunSearch();
		// The count is read right after the search, before stored settings are applied, so it can
		// differ from the count BuildReport shows.
		m_ItemCount = ((ResultPage)m_SearchGroup).ItemList.Count;
		// Set after the search, so it marks when the results were fetched; BuildReport prints it
		// as the update time.
		m_Time = DateTime.Now;
	}

	// Properties.
	public int ItemCount { get { return m_ItemCount; } }

	public SearchGroup SearchGroup { get { return m_SearchGroup; } }

	public DateTime Time {  get { return m_Time; } }

	//
	// Generate an HTML document for all the items.
	//
	public string BuildReport()
	{
		System.Text.StringBuilder SB = new System.Text.StringBuilder();

		// First get all of the items...
		ArrayList resultArray;
		m_SearchGroup.ApplyStoredSettings(m_UserInsertedSearches, out resultArray);

		// With no results, a fixed message replaces the item list, and the expired list is not
		// touched.
		if (resultArray.Count == 0) 
		{
			SB.Append(StringDecoder.Decode("ᒥᓙᒧ"));
			SB.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧ"));
			SB.Append(StringDecoder.Decode("ᒷᓘᒉᓒᓝᓎᓖᓜᒉᓠᓎᓛᓎᒉᓏᓘᓞᓗᓍᒗ"));
			SB.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
			SB.Append(StringDecoder.Decode("ᒥᓙᒧ"));
			SB.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧᒥᓜᓖᓊᓕᓕᒧ"));
			SB.Append(StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓗᓘᓝᓎᒉᓝᓑᓊᓝᒉᓙᓛᓒᓟᓊᓌᓢᒉᓕᓊᓠᓜᒉᓒᓗᒉᓜᓘᓖᓎᒉ"));
			SB.Append(StringDecoder.Decode("ᒮᓞᓛᓘᓙᓎᓊᓗᒉᓌᓘᓞᓗᓝᓛᓒᓎᓜᒉᓍᓘᒉᓗᓘᓝᒉᓊᓕᓕᓘᓠᒉᓎᒫᓊᓢᒉᓝᓘᒉ"));
			SB.Append(StringDecoder.Decode("ᓙᓊᓜᓜᒉᓘᓗᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓒᓗᓟᓘᓕᓟᓒᓗᓐᒉᓋᓒᓍᓍᓎᓛᓜᒉᓏᓛᓘᓖᒉ"));
			SB.Append(StringDecoder.Decode("ᓝᓑᓘᓜᓎᒉᓌᓘᓞᓗᓝᓛᓒᓎᓜᒗ"));
			SB.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧᒥᒘᓜᓖᓊᓕᓕᒧ"));
		}
		else
		{
			int iResultCount = 0;
			// Items are formatted from index 0 through Count-1, which covers the whole result
			// array.
			Formatters.Instance.Format(SB, StringDecoder.Decode("ᒫᓒᓍᓜᒉᓋᓢᒉᒫᓒᓍᓍᓎᓛ"), null, resultArray, 0, resultArray.Count-1, false, false,
				ResultPage.eThumbnails.Show, true, ref iResultCount,
				ref m_ExpiredItemNumbers);
		}
		
		// Get a count of the total items.
		int TotalItems = resultArray.Count;

		System.Text.StringBuilder strBldr = new System.Text.StringBuilder();

		strBldr.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓊᒐᒧᒥᓜᓖᓊᓕᓕᒧ"));
		strBldr.Append(StringDecoder.Decode("ᒑ"));
		strBldr.Append(TotalItems);
		strBldr.Append(StringDecoder.Decode("ᒉᓒᓝᓎᓖᓜᒒ"));
		strBldr.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧᒥᒘᓜᓖᓊᓕᓕᒧ"));

		string strThumbnail = strBldr.ToString();
		// Setting Length to 0 lets the same builder be reused for the next header.
		strBldr.Length = 0;

		strBldr.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓊᒐᒧᒥᓜᓖᓊᓕᓕᒧ"));
		strBldr.Append(StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᓍᒉ"));
		strBldr.Append(m_Time.ToString(StringDecoder.Decode("ᓍᓍᓍᒉᒶᒶᒶᒖᓍᒉᒱᒱᒣᓖᓖ")));
		strBldr.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧᒥᒘᓜᓖᓊᓕᓕᒧ"));

		string strInfo = strBldr.ToString();
		strBldr.Length = 0;

		ReportFormatter2.Instance.Format(strBldr, m_strPath, StringDecoder.Decode("ᒫᓒᓍᓜᒉᓖᓊᓍᓎᒉᓋᓢᒉ") + m_strUserID, strThumbnail, strInfo, SB.ToString(), (m_ExpiredItemNumbers.Count > 0));

		return (strBldr.ToString());
	}

	//
	// This is the main search control.  It creates a job to update the main search,
	// runs it and waits for it to complete.
	//
	private void RunSearch()
	{
        // These are declared outside the try so the catch can stop a started job and the finally
        // can close the tracker.
        TaskRunner Job = null;
        ProgressTracker queueListener = null;

        try
        {
            ZalvoTra.Prospector.SetStatusText(StringDecoder.Decode("ᒬᓘᓖᓙᓒᓕᓒᓗᓐᒉᓜᓎᓊᓛᓌᓑᓎᓜᒗᒗᒗ"));

            // Create the job.
            Job = new TaskRunner(true);

            // Create a queue listener.
            queueListener = new ProgressTracker(m_DlStatus, m_DlProgress);
            Job.TaskCompleteEvent += new ZalvoTra.Job.TaskCompleteDelegate(queueListener.ReportTaskCompleted);

            // Create the stats object, which is unused here.
            ZalvoTra.UpdateStats Stats = new ZalvoTra.UpdateStats();

            // Add tasks for the search to the job.
            m_SearchGroup.AppendUpdateDelegates(Job, Job.Tasks, Job.Args, Stats, m_SearchGroup, false, SearchFilter.SubtractFilterLevel.None);

            // Start the job running.
            queueListener.Begin(Job.Tasks.Count);
            // The tracker is told the task total before the job starts, so completion events can
            // be measured against it.
            Job.Start();
            // For blocking background completion, wait here.
            Job.WaitForCompletion();

            // Status text is cleared only on success; after an exception it stays as set.
            ZalvoTra.Prospector.SetStatusText("");
        }
        catch (Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒫᒜᒗᒭᓘᒼᓎᓊᓛᓌᓑᒣᒉ") + ex.Message);

            if (Job != null)
            {
                Job.Stop();
                // A failed job is stopped and given up to 60 seconds to wind down. The exception
                // is not rethrown, so the constructor goes on with whatever results exist.
                Job.WaitForCompletion(TimeSpan.FromSeconds(60));
            }
        }
        finally
        {
            if (queueListener != null)
            {
                // Finish runs whether the search succeeded or failed.
                queueListener.Finish();
            }
        }
	}

    internal ArrayList ExpiredItemList
    {
        get
        {
            // Callers get the same list object the formatter fills, not a copy.
            return this.m_ExpiredItemNumbers;
        }
    }
}
