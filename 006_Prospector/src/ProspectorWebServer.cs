/*
 * Runs an HTTP server on the loopback address for the application's embedded browser. One shared
 * instance opens the listener on the configured port, and a background thread accepts sockets and
 * hands each to HandleConnection on the thread pool. ProcessReceivedData matches request text
 * against a route pattern and picks a handler by prefix and command: redirects, a generated form
 * page, XML item data, function pages, search pages, or, when the text matches no route, a file
 * under the startup folder. A failed handler is replaced by an error page. cacheMutex guards the
 * two report caches, mutex guards the per-item build events, and pendingRefreshMutex guards the
 * refresh flag.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ZalvoTra;

/// <summary>
/// Class handling the HTTP communication between the local server and
/// the browser.
/// </summary>
internal partial class ProspectorWebServer : IDisposable
{
	/// <summary>
	/// Loopback listener created in the constructor. Run blocks on it and Dispose stops it.
	/// </summary>
	private Listener server;
	/// <summary>
	/// Runs Run's endless accept loop. Dispose aborts it.
	/// </summary>
	private Thread listeningThread;
	private Prospector prospector;
	private ProspectorSettings prefs;
	private SearchTreeView searchTreeView;
	private BrowserTabControl tabbedBrowser;
	private WatchList watchList;
	private HideList hideList;
	private HighlightList highlightList;
	private bool responseFlag;
	private NotesList notesList;
	private bool requestFlag;
	/// <summary>
	/// True while one RefreshBrowser call is updating the UI, so concurrent calls return without
	/// repeating the update. Read and written only under pendingRefreshMutex.
	/// </summary>
	private bool pendingRefresh;
	/// <summary>
	/// Built in the constructor from the same shared objects. It serves page and listing requests
	/// for the second prefix.
	/// </summary>
	private PageRequestHandler searchPageGenerator;
	/// <summary>
	/// Set by Dispose. ReceiveData polls it so connection handlers stop waiting for data during
	/// shutdown.
	/// </summary>
	private bool shuttingDown;
	/// <summary>
	/// Created lazily by GetInstance. Later calls return it and ignore their arguments.
	/// </summary>
	private static ProspectorWebServer instance;

	/// <summary>
	/// Maps an item ID to the ManualResetEvent of the Diagnose call now building that item's page
	/// data. Other callers wait on it instead of building again. Accessed only under mutex.
	/// </summary>
	private ListDictionary listeningThreads = new ListDictionary();
	private Mutex mutex = new Mutex();
	/// <summary>
	/// Age after which GenBidderReport discards a cached report and builds a new one.
	/// </summary>
	private TimeSpan refreshPeriod = TimeSpan.FromMinutes(15);
	/// <summary>
	/// Guards both caches below. It is held across lookup, insertion and report rendering.
	/// </summary>
	private Mutex cacheMutex = new Mutex();
	/// <summary>
	/// Bidder reports keyed by the id parameter, used when the list flag parameter is set.
	/// </summary>
	private AssociativeCache watchListCache = new AssociativeCache(20);
	/// <summary>
	/// Bidder reports keyed by the id parameter, used when the list flag is not set.
	/// </summary>
	private AssociativeCache searchCache = new AssociativeCache(20);
	private Mutex responseMutex = new Mutex();
	private Mutex requestMutex = new Mutex();
	private Mutex pendingRefreshMutex = new Mutex();
	private ListDictionary pendingRequests = new ListDictionary();

	/// <summary>
	/// Returns the shared server. The first call constructs it, which also starts listening;
	/// arguments passed to later calls have no effect.
	/// </summary>
	internal static ProspectorWebServer GetInstance(Prospector prospector,
		ref ProspectorSettings prefs,
		ref SearchTreeView searchTreeView,
		ref BrowserTabControl tabbedBrowser,
		ref WatchList watchList,
		ref HideList hideList,
		ref HighlightList highlightList,
		ref NotesList notesList,
		SortedList latestListings,
		SortedList rpPages)
	{
		if (instance == null)
		{
			instance = new ProspectorWebServer(prospector, ref prefs, ref searchTreeView,
				ref tabbedBrowser, ref watchList, ref hideList, ref highlightList,
				ref notesList, latestListings, rpPages);
		}
		return instance;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Only the managed path does work. It aborts the listener thread and ignores any failure,
	/// stops the listener, then sets shuttingDown so that ReceiveData loops in workers exit on
	/// their next poll.
	/// </summary>
	private void Dispose(bool disp)
	{
		if (disp)
		{
			try
			{
				Logger.LogTrace(StringDecoder.Decode("ᓀᒼᒣᒉᓊᓋᓘᓛᓝᓒᓗᓐᒉᓝᓑᓛᓎᓊᓍ"));
				// Aborting raises ThreadAbortException inside Run. Run's catch logs it at Debug,
				// and the runtime re-raises it after the catch, which ends the loop.
				listeningThread.Abort();
			}
			catch {}

			Logger.LogTrace(StringDecoder.Decode("ᓀᒼᒣᒉᓜᓝᓘᓙᓙᓒᓗᓐᒉᓕᓒᓜᓝᓎᓗᓎᓛ"));
			server.Stop();
			shuttingDown = true;
		}
	}

	/// <summary>
	/// Matches the URI with the same route pattern as ProcessReceivedData and parses the remaining
	/// text as parameters. For two of the routes it fetches a list of items, and adds each listed
	/// item not already hidden to hideList with its end time. It returns quietly on no match,
	/// unparsable parameters, or a null or empty list.
	/// </summary>
	public void ProcessRequest(string URI)
	{
		Match m = Regex.Match(URI, StringDecoder.Decode("ᓅᒨᒑᓅᒼᒔᒨᒒᒦᒑᓅᒼᒔᒨᒒᒑᓅᒏᓥᒍᒒ"));
		if (!m.Success)
		{
			return;
		}

		string prefix = m.Groups[1].Value;
		string command = m.Groups[2].Value;
		// Everything after the match is the parameter text that TryParseParameters expects.
		string rest = URI.Substring(m.Index + m.Length);

		ListDictionary urlParameters;
		if (!XmlHelper.TryParseParameters(rest, out urlParameters))
		{
			return;
		}

		ArrayList itemsList = null;
		if (prefix == StringDecoder.Decode("ᓏᓗ"))
		{
			if (command.Equals(StringDecoder.Decode("ᓋᓋ")))
			{
				itemsList = GetMainList(urlParameters);
			}
			else if (command.Equals(StringDecoder.Decode("ᓋᒜ")))
			{
				itemsList = GetMainListSize(urlParameters);
			}
		}
		else if (prefix == StringDecoder.Decode("ᓙᓐ"))
		{
			itemsList = searchPageGenerator.GetListings(XmlHelper.Unescape(command), urlParameters);
		}

		if (itemsList == null || itemsList.Count == 0)
		{
			return;
		}

		// Holding the list's SyncRoot keeps other code that locks the same root from changing the
		// list during iteration.
		lock (itemsList.SyncRoot)
		{
			foreach (eBayItem item in itemsList)
			{
				string itemID = item.ItemID;
				if (!hideList.IsHidden(itemID))
				{
					hideList.Hide(itemID, item.GetEndTime());
				}
			}
		}
	}

	/// <summary>
	/// Looks up the item named by the id parameter and returns the items of its cached page source.
	/// A missing id, item or page source gives null, and so does any exception; callers treat null
	/// as nothing to do.
	/// </summary>
	private ArrayList GetMainList(ListDictionary urlParameters)
	{
		try
		{
			string id = (string) urlParameters[StringDecoder.Decode("ᓒᓍ")];
			if (id == null)
			{
				return null;
			}

			eBayItem highLightItem = ItemCache.GetItem(id, 1);
			if (highLightItem == null)
			{
				return null;
			}

			CachedItemData cat = highLightItem.GetPageSource();
			return cat == null ? null : cat.GetItems();
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Returns the items of an already cached bidder report for id. It uses watchListCache when the
	/// list flag parameter equals the decoded constant, and searchCache otherwise. It never builds
	/// a report, so it finds nothing until GenBidderReport has cached one for that id.
	/// </summary>
	private ArrayList GetMainListSize(ListDictionary urlParameters)
	{
		try
		{
			cacheMutex.WaitOne();
			string id = (string) urlParameters[StringDecoder.Decode("ᓒᓍ")];
			string isList = (string) urlParameters[StringDecoder.Decode("ᓒᓌ")];
			bool list = isList == StringDecoder.Decode("ᒚ");
			BidderSearchReport cachedList = (BidderSearchReport)
				(list ? watchListCache[id] : searchCache[id]);

			return cachedList == null ? null : cachedList.GetItems();
		}
		catch
		{
			return null;
		}
		finally
		{
			cacheMutex.ReleaseMutex();
		}
	}

	/// <summary>
	/// Stores the shared objects, creates the page generator, starts the listener on prefs.Port,
	/// then launches Run on its own thread. Connections are therefore accepted before GetInstance
	/// returns.
	/// </summary>
	private ProspectorWebServer(Prospector prospector,
		ref ProspectorSettings prefs,
		ref SearchTreeView searchTreeView,
		ref BrowserTabControl tabbedBrowser,
		ref WatchList watchList,
		ref HideList hideList,
		ref HighlightList highlightList,
		ref NotesList notesList,
		SortedList latestListings,
		SortedList rpPages)
	{
		searchPageGenerator = new PageRequestHandler(prospector, prefs,
			searchTreeView, watchList, latestListings, rpPages);

		this.prospector = prospector;
		this.prefs = prefs;
		this.searchTreeView = searchTreeView;
		this.tabbedBrowser = tabbedBrowser;
		this.watchList = watchList;
		this.hideList = hideList;
		this.highlightList = highlightList;
		this.notesList = notesList;

		// Binding to IPAddress.Loopback accepts connections only from the local machine.
		server = new Listener(IPAddress.Loopback, prefs.Port);
		server.Start();
		ThreadStart ts = new ThreadStart(Run);
		listeningThread = new Thread(ts);
		listeningThread.Start();
		Logger.LogFatal(StringDecoder.Decode("ᓀᓎᓋᒼᓎᓛᓟᓎᓛᒉᓛᓎᓊᓍᓢ"));
	}

	/// <summary>
	/// Listens for connections from TCP network clients
	/// </summary>
	private void Run()
	{
		// Each connected socket is queued to the thread pool, so the loop returns to AcceptSocket
		// at once. Ordinary exceptions are logged as errors and the loop goes on.
		while (true)
		{
			try
			{
				Socket socket = server.AcceptSocket();
				if (socket.Connected)
				{
					ThreadPoolHelper.QueueWorkItem(new WaitCallback(HandleConnection), socket);
				}
			}
			catch (Exception e)
			{
				Logger.LogLevel l = (e is ThreadAbortException)
					? Logger.LogLevel.Debug : Logger.LogLevel.Error;

				Logger.Log(l, StringDecoder.Decode("ᓀᒼᒗᒼᓝᓊᓛᓝᒣᒉ") + e.Message);
			}
		}
	}

	private void ConfigureSocket(Socket socket)
	{
		socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, 1);
	}

	/// <summary>
	/// Sleeps 100 ms, then polls Available every 100 ms until data arrives, shuttingDown is set, or
	/// waitTime reaches 600. It then reads exactly the bytes available at that moment in one
	/// Receive and decodes them as UTF-8. Worst case: 1 initial sleep plus 599 loop sleeps gives
	/// 600 × 100 ms, about 60 seconds.
	/// </summary>
	private string ReceiveData(Socket socket)
	{
		StringBuilder request = new StringBuilder();
		Byte[] data = null;

		try
		{
			Thread.Sleep(100);
			int waitTime = 0;
			while (socket.Available == 0)
			{
				if ((++waitTime == 600) || shuttingDown)
				{
					break;
				}
				Thread.Sleep(100);
			}

			int bytesAvailable = socket.Available;
			// Zero here means the wait ended without data. The empty string tells the caller
			// nothing was received.
			if (bytesAvailable == 0)
			{
				request.Length = 0;
			}
			else
			{
				data = new Byte[bytesAvailable];

				socket.Receive(data);

				request.Append(Encoding.UTF8.GetString(data, 0, bytesAvailable));
			}
		}
		catch
		{
			request.Length = 0;
		}

		return request.ToString();
	}

	/// <summary>
	/// Uses the first pattern to put group 1, lower-cased, into headerType and group 2 into
	/// version, and returns false with a log entry if it fails. A second, optional pattern supplies
	/// two integers for offset and length. Both stay 0 when that pattern does not match.
	/// </summary>
	private static bool ParseRequest(string s,
			out string headerType,
			out string version,
			out int offset,
			out int length)
	{
		headerType = version = "";
		offset = length = 0;

		Match m = Regex.Match(s, StringDecoder.Decode("ᓏᓗᒦᒑᓞᓜᓙᓥᓜᓠᓥᓜᓙᓥᓠᓥᓠᓖᓥᓑᓥᓑᓖᓥᓋᓥᓗᓥᓙᒒᓅᒏᓒᓍᒦᒑᓄᒙᒖᒢᒕᒪᒖᒯᒕᓊᒖᓏᒕᓅᒕᓆᒔᒒ"));
		if (!m.Success)
		{
			Logger.LogError(StringDecoder.Decode("ᓀᒼᒗᒹᓊᓛᓜᓎᒻᓎᓚᓞᓎᓜᓝᒣᒉᓗᓘᒉᓖᓊᓝᓌᓑ"));
			return false;
		}

		headerType = m.Groups[1].Value.ToLower();
		version = m.Groups[2].Value;

		m = Regex.Match(s, StringDecoder.Decode("ᓌᓡᒦᒑᓅᓍᒔᒒᓅᒏᓌᓢᒦᒑᓅᓍᒔᒒ"));
		if (m.Success)
		{
			string first = m.Groups[1].Value;
			string second = m.Groups[2].Value;
			// If a conversion throws, values already assigned stay. For example, a valid first
			// group and a non-numeric second group set offset and leave length at 0.
			try
			{
				offset = Convert.ToInt32(first);
				length = Convert.ToInt32(second);
			}
			catch
			{
			}
		}

		return true;
	}

	/// <summary>
	/// The flag is tested and set under pendingRefreshMutex, so a call that finds a refresh in
	/// progress returns at once and drops its own update. The update calls
	/// prospector.UpdateSearchList through prospector.Invoke with both cache arguments and the
	/// item. The selected tab is reloaded only when that returns true, and the flag is cleared
	/// afterwards.
	/// </summary>
	private void RefreshBrowser(eBayItem item,
		int updateSearchCache, int updateWatchCache)
	{
		bool doUpdate = false;
		try
		{
			pendingRefreshMutex.WaitOne();
			if (!pendingRefresh)
			{
				pendingRefresh = true;
				doUpdate = true;
			}
		}
		finally
		{
			pendingRefreshMutex.ReleaseMutex();
		}

		if (doUpdate)
		{
			bool b;
			b = (bool) prospector.Invoke(
				new Prospector.ItemClickPredicate(prospector.UpdateSearchList),
				new object[] {updateSearchCache, updateWatchCache, item});
			if (b)
			{
				tabbedBrowser.ReloadSelected();
			}

			try
			{
				pendingRefreshMutex.WaitOne();
				pendingRefresh = false;
			}
			finally
			{
				pendingRefreshMutex.ReleaseMutex();
			}
		}
	}

	/// <summary>
	/// A route match splits the text into prefix, command and parameter text, and each prefix
	/// selects its own handler group. Text that matches no route is treated as a file path.
	/// Redirects return early with their own status. Every other path ends with succeeded true,
	/// because a false result or exception is replaced by an error page, so the first status text
	/// is appended and Ok is returned.
	/// </summary>
	private ResponseStatus ProcessReceivedData(string d,
			ref StringBuilder status,
			ref StringBuilder header,
			ref byte[] data)
	{
		bool succeeded = true;
		try
		{
			Match m = Regex.Match(d, StringDecoder.Decode("ᓅᒨᒑᓅᒼᒔᒨᒒᒦᒑᓅᒼᒔᒨᒒᒑᓅᒏᓥᒍᒒ"));
			if (m.Success)
			{
				string prefix  = m.Groups[1].Value;
				string command = m.Groups[2].Value;
				string rest = d.Substring(m.Index + m.Length);
				ListDictionary urlParameters;
				succeeded = XmlHelper.TryParseParameters(rest, out urlParameters);
				if (succeeded)
				{
					if (string.Equals(prefix, StringDecoder.Decode("ᓛᓍ")))
					{
						if (command == StringDecoder.Decode("ᓊ"))
						{
							string itemID = (string) urlParameters[StringDecoder.Decode("ᓒᓍ")];
							string url    = (string) urlParameters[StringDecoder.Decode("ᓕᓘᓌ")];
							// itemID may be null and is passed on as is. Only a missing url
							// parameter fails this command.
							if (url == null)
							{
								succeeded = false;
							}
							else
							{
								// Redirect fills its own status and header and returns directly,
								// skipping the error-page and status steps below.
								return Redirect(itemID, url, ref status, ref header, ref data);
							}
						}
						else if (command == StringDecoder.Decode("ᓠ"))
						{
							succeeded = BuildFormPage(urlParameters, ref data, ref header);
						}
						else
						{
							succeeded = false;
						}
					}
					else if (string.Equals(prefix, StringDecoder.Decode("ᓕᓘᓌ")))
					{
						// The target here is the unescaped command text itself, with no item ID.
						return Redirect(null, XmlHelper.Unescape(command), ref status, ref header, ref data);
					}
					else if (string.Equals(prefix, StringDecoder.Decode("ᓡᓖᓕ")))
					{
						header.Append(StringDecoder.Decode("ᑶᑳᒬᓘᓗᓝᓎᓗᓝᒖᒽᓢᓙᓎᒣᒉᓝᓎᓡᓝᒘᓡᓖᓕ"));
						header.Append(StringDecoder.Decode("ᑶᑳᒬᓊᓌᓑᓎᒖᒬᓘᓗᓝᓛᓘᓕᒣᒉᓗᓘᒖᓌᓊᓌᓑᓎ"));
						header.Append(StringDecoder.Decode("ᑶᑳᒮᓡᓙᓒᓛᓎᓜᒣᒉᒖᒚ"));
						// The headers are appended before the handler runs, so they remain even
						// when a failure swaps the body for the error page.
						succeeded = GenericResponse(command, urlParameters, ref data, ref header);
					}
					else
					{
						header.Append(StringDecoder.Decode("ᑶᑳᒬᓘᓗᓝᓎᓗᓝᒖᒽᓢᓙᓎᒣᒉᓝᓎᓡᓝᒘᓑᓝᓖᓕ"));
						header.Append(StringDecoder.Decode("ᑶᑳᒬᓊᓌᓑᓎᒖᒬᓘᓗᓝᓛᓘᓕᒣᒉᓗᓘᒖᓌᓊᓌᓑᓎ"));
						header.Append(StringDecoder.Decode("ᑶᑳᒮᓡᓙᓒᓛᓎᓜᒣᒉᒖᒚ"));
						if (prefix == StringDecoder.Decode("ᓏᓗ"))
						{
							succeeded = FunctionResponse(command, urlParameters, ref data, ref header);
						}
						else if (prefix == StringDecoder.Decode("ᓙᓐ"))
						{
							succeeded = PageResponse(XmlHelper.Unescape(command), urlParameters, ref data, ref header);
						}
						else
						{
							succeeded = false;
						}
					}
				}
			}
			else
			{
				// The whole received text becomes a path relative to the startup folder.
				succeeded = GetFile(d, ref data, ref header);
			}
		}
		catch (Exception e)
		{
			Logger.LogError(StringDecoder.Decode("ᓀᒼᒗᒱᓊᓗᓍᓕᓎᒰᓎᓝᒉᓎᓛᓛᓘᓛᒣᒉ") + e.ToString());
			succeeded = false;
		}

		if (!succeeded)
		{
			// The error page is encoded with SiteContext's text encoding; the other generated
			// bodies use UTF-8.
			Encoding enc = SiteContext.GetTextEncoding();
			data = enc.GetBytes(MakeErrorPage(d));
			succeeded = true;
		}

		status.Append(succeeded ? StringDecoder.Decode("ᒛᒙᒙᒉᒸᒴ") :
			StringDecoder.Decode("ᒝᒙᒙᒉᒫᓊᓍᒉᒻᓎᓚᓞᓎᓜᓝ"));

		return succeeded ? ResponseStatus.Ok : ResponseStatus.BadRequest;
	}

	/// <summary>
	/// Appends a header whose value comes from SiteContext.FormatSiteMessage(itemID, url), plus the
	/// redirect status text. data is not touched.
	/// </summary>
	private ResponseStatus Redirect(string itemID,
			string url,
			ref StringBuilder status,
			ref StringBuilder header,
			ref byte[] data)
	{
		header.Append(StringDecoder.Decode("ᑶᑳᒵᓘᓌᓊᓝᓒᓘᓗᒣᒉ"));
		header.Append(SiteContext.FormatSiteMessage(itemID, url));
		status.Append(StringDecoder.Decode("ᒜᒙᒠᒉᒽᓎᓖᓙᓘᓛᓊᓛᓢᒉᒻᓎᓍᓒᓛᓎᓌᓝ"));
		return ResponseStatus.TemporaryRedirect;
	}

	/// <summary>
	/// Reads one parameter that itself holds a parameter string, parses it, and writes an HTML
	/// page. The page's form action is formatted from AppInfo.GetBaseUrl(), and there is one input
	/// per parsed entry. A missing or unparsable parameter returns false, which leads to the error
	/// page.
	/// </summary>
	private bool BuildFormPage(ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		string fields = (string) urlParameters[StringDecoder.Decode("ᓍᓒᓌᓝ")];
		if (fields == null)
		{
			return false;
		}

		ListDictionary settings;
		if (!XmlHelper.TryParseParameters(fields, out settings))
		{
			return false;
		}

		header.Append(StringDecoder.Decode("ᑶᑳᒬᓘᓗᓝᓎᓗᓝᒖᒽᓢᓙᓎᒣᒉᓝᓎᓡᓝᒘᓑᓝᓖᓕ"));
		header.Append(StringDecoder.Decode("ᑶᑳᒬᓊᓌᓑᓎᒖᒬᓘᓗᓝᓛᓘᓕᒣᒉᓗᓘᒖᓌᓊᓌᓑᓎ"));
		header.Append(StringDecoder.Decode("ᑶᑳᒮᓡᓙᓒᓛᓎᓜᒣᒉᒖᒚ"));

		StringBuilder html = new StringBuilder();
		html.AppendFormat(StringDecoder.Decode("ᒥᓑᓝᓖᓕᒧᒥᓑᓎᓊᓍᒧᒥᓝᓒᓝᓕᓎᒧᓤᒙᓦᒥᒘᓝᓒᓝᓕᓎᒧᒥᒘᓑᓎᓊᓍᒧ"),
			StringDecoder.Decode("ᒹᓛᓘᓌᓎᓜᓜᓒᓗᓐᒉᒬᓘᓖᓙᓕᓎᓝᓎᓍᒉᒼᓎᓊᓛᓌᓑ"));
		html.Append(StringDecoder.Decode("ᒥᓋᓘᓍᓢᒉᓘᓗᒵᓘᓊᓍᒦᒋᓍᓘᓌᓞᓖᓎᓗᓝᒗᓛᓍᓏᓘᓛᓖᒗᓜᓞᓋᓖᓒᓝᒑᒒᒤᒋᒧ"));
		html.AppendFormat(StringDecoder.Decode("ᒥᓏᓘᓛᓖᒉᓖᓎᓝᓑᓘᓍᒦᒋᓐᓎᓝᒋᒉᓗᓊᓖᓎᒦᒋᓛᓍᓏᓘᓛᓖᒋᒉᓊᓌᓝᓒᓘᓗᒦᒋᓤᒙᓦᒋᒧ"),
			AppInfo.GetBaseUrl());

		// Keys and values go through HtmlMinifier.EncodeText before they are inserted into the
		// markup.
		foreach (DictionaryEntry e in settings)
		{
			html.AppendFormat(StringDecoder.Decode("ᒥᓒᓗᓙᓞᓝᒉᓝᓢᓙᓎᒦᒋᓑᓒᓍᓍᓎᓗᒋᒉᓗᓊᓖᓎᒦᒋᓤᒙᓦᒋᒉᓟᓊᓕᓞᓎᒦᒋᓤᒚᓦᒋᒧ"),
				HtmlMinifier.EncodeText((string) e.Key),
				HtmlMinifier.EncodeText((string) e.Value));
		}
		html.Append(StringDecoder.Decode("ᒥᒘᓏᓘᓛᓖᒧ"));
		html.Append(StringDecoder.Decode("ᒥᓙᒧ"));
		html.Append(StringDecoder.Decode("ᒥᓌᓎᓗᓝᓎᓛᒧᒥᓒᓖᓐᒉᓜᓛᓌᒦᒋᒼᓟᓛᒘᒼᓎᓊᓛᓌᓑᒗᓐᓒᓏᒋᒧᒏᓗᓋᓜᓙᒤᒥᓏᓘᓗᓝᒉᓏᓊᓌᓎᒦᒋᒿᓎᓛᓍᓊᓗᓊᒋᒉᓜᓒᓣᓎᒦᒋᒛᒋᒧᒹᓛᓘᓌᓎᓜᓜᓒᓗᓐᒉᓛᓎᓚᓞᓎᓜᓝᒗᒗᒗᒥᒘᓏᓘᓗᓝᒧᒥᒘᓌᓎᓗᓝᓎᓛᒧ"));
		html.Append(StringDecoder.Decode("ᒥᒘᓋᓘᓍᓢᒧᒥᒘᓑᓝᓖᓕᒧ"));

		data = Encoding.UTF8.GetBytes(html.ToString());
		return true;
	}

	/// <summary>
	/// Recognises a single command. Anything else returns false.
	/// </summary>
	private bool GenericResponse(string d,
			ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		bool succeeded = false;
		string command = d;
		if (command != null && command == StringDecoder.Decode("ᓐᓒ"))
		{
			succeeded = GenItemResponse(urlParameters, ref data, ref header);
		}
		return succeeded;
	}

	/// <summary>
	/// Builds a small XML fragment for the item named by id, with one AddElement call each for
	/// GetPictureUrl, Title, ConvertedPriceAmount and GetShippingText(false). An item not found in
	/// ItemCache yields an empty body that still counts as success. A missing id or any exception
	/// returns false.
	/// </summary>
	private bool GenItemResponse(ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		try
		{
			string itemID = (string) urlParameters[StringDecoder.Decode("ᓒᓍ")];
			if (itemID == null)
			{
				return false;
			}

			eBayItem item = ItemCache.GetItem(itemID, 5);
			string xml = "";
			StringBuilder sb;
			if (item != null)
			{
				sb = new StringBuilder();
				sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓝᓎᓖᒉᓒᓍᒦᒋᓤᒙᓦᒋᒧ"), item.ItemID);
				AddElement(sb, StringDecoder.Decode("ᓙᓒᓌ"), StringDecoder.Decode("ᓙᓒᓌ"),
					item.GetPictureUrl());
				AddElement(sb, StringDecoder.Decode("ᓝᓒᓝᓕᓎ"), StringDecoder.Decode("ᓝᓒᓝᓕᓎ"),
					item.Title);
				AddElement(sb, StringDecoder.Decode("ᓚᓝᓢᒪᓟᓊᓒᓕᓊᓋᓕᓎ"), StringDecoder.Decode("ᓚᓝᓢᒪᓟᓊᓒᓕᓊᓋᓕᓎ"),
					item.ConvertedPriceAmount().ToString());
				AddElement(sb, StringDecoder.Decode("ᓜᓑᓒᓙᓙᓒᓗᓐ"), StringDecoder.Decode("ᓜᓑᓒᓙᓙᓒᓗᓐ"),
					item.GetShippingText(false));
				sb.Append(StringDecoder.Decode("ᒥᒘᓒᓝᓎᓖᒧ"));
				xml = sb.ToString();
			}

			data = Encoding.UTF8.GetBytes(xml);
			return true;
		}
		catch (Exception e)
		{
			Logger.LogError(StringDecoder.Decode("ᒱᓊᓗᓍᓕᓎᓁᓖᓕᒰᓎᓝᒲᓗᓏᓘᒣᒉ") + e.Message);
			return false;
		}
	}

	/// <summary>
	/// Only the value is escaped. Name and id are inserted as given, and every caller passes fixed
	/// strings.
	/// </summary>
	private void AddElement(StringBuilder sb, string name, string id, string value)
	{
		sb.AppendFormat(StringDecoder.Decode("ᒥᓤᒙᓦᒉᓒᓍᒦᒋᓤᒚᓦᒋᒧᓤᒛᓦᒥᒘᓤᒙᓦᒧ"),
			name, id, XmlHelper.Escape(value));
	}

	/// <summary>
	/// Schedules RefreshSelectedTab for every function command, unknown ones included, then
	/// dispatches to BestTime, Diagnose, GenBidderReport, Quit or one of three fixed
	/// UnsupportedSite pages. Unknown commands return false.
	/// </summary>
	private bool FunctionResponse(string d,
			ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		RefreshSelectedTab();
		bool succeeded = true;
		string command = d;
		if (command == StringDecoder.Decode("ᓊᓝ"))
		{
			succeeded = BestTime(urlParameters, ref data, ref header);
		}
		else if (command == StringDecoder.Decode("ᓋᓋ"))
		{
			succeeded = Diagnose(urlParameters, ref data, ref header);
		}
		else if (command == StringDecoder.Decode("ᓋᒜ"))
		{
			succeeded = GenBidderReport(urlParameters, ref data, ref header);
		}
		else if (command == StringDecoder.Decode("ᓎᓡᓒᓝ"))
		{
			// Quit writes no body, so data keeps whatever the caller passed in.
			Quit();
			succeeded = true;
		}
		else if (command == StringDecoder.Decode("ᓞᓗᓜᓙᒭᓎ"))
		{
			UnsupportedSite(StringDecoder.Decode("ᒰᓎᓛᓖᓊᓗᓢ"), ref data);
			succeeded = true;
		}
		else if (command == StringDecoder.Decode("ᓞᓗᓜᓙᒪᓝ"))
		{
			UnsupportedSite(StringDecoder.Decode("ᒪᓞᓜᓝᓛᓒᓊ"), ref data);
			succeeded = true;
		}
		else if (command == StringDecoder.Decode("ᓞᓗᓜᓙᒬᓑ"))
		{
			UnsupportedSite(StringDecoder.Decode("ᒼᓠᓒᓝᓣᓎᓛᓕᓊᓗᓍ"), ref data);
			succeeded = true;
		}
		else
		{
			succeeded = false;
		}
		return succeeded;
	}

	/// <summary>
	/// Off the UI thread it reposts itself with BeginInvoke and returns without waiting. On the UI
	/// thread it calls MoveTab on the selected tab with 1, and does nothing if no tab is selected.
	/// </summary>
	private void RefreshSelectedTab()
	{
		if (!tabbedBrowser.InvokeRequired)
		{
			TabPage tpNav = tabbedBrowser.SelectedTab;
			if (tpNav != null)
			{
				tabbedBrowser.MoveTab(tpNav, 1);
			}
		}
		else
		{
			tabbedBrowser.BeginInvoke(new RefreshTabDelegate(RefreshSelectedTab));
		}
	}

	/// <summary>
	/// Builds the page header through PageRenderer, then a message containing the requested path
	/// after HtmlMinifier.EncodeText.
	/// </summary>
	private string MakeErrorPage(string path)
	{
		StringBuilder html = new StringBuilder();
		html.Append(StringDecoder.Decode("ᒥᓑᓝᓖᓕᒧ"));
		PageRenderer.AppendPageHeader(html, path, 0);
		html.Append(StringDecoder.Decode("ᒥᓋᓘᓍᓢᒧ"));
		html.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧᒽᓑᓎᒉᓛᓎᓜᓘᓞᓛᓌᓎᒉᒋ"));
		html.Append(HtmlMinifier.EncodeText(path));
		html.Append(StringDecoder.Decode("ᒋᒉᓒᓜᒉᓗᓘᓝᒉᓊᓟᓊᓒᓕᓊᓋᓕᓎᒗᒥᒘᓜᓖᓊᓕᓕᒧ"));
		html.Append(StringDecoder.Decode("ᒥᒘᓋᓘᓍᓢᒧᒥᒘᓑᓝᓖᓕᒧ"));
		return html.ToString();
	}

	/// <summary>
	/// Collects statistics from ItemCache and renders them through a ReportBuilder built with
	/// prefs. It returns true whenever no exception is thrown.
	/// </summary>
	private bool BestTime(ListDictionary urlParameters,
		ref byte[] data,
		ref StringBuilder header)
	{
		int catID;
		DateTime since;
		ArrayList t0s, t0es;
		ItemCache.CollectStatistics(out catID, out since, out t0s, out t0es);

		ReportBuilder otg = new ReportBuilder(prefs, catID, t0s, t0es);
		data = Encoding.UTF8.GetBytes(otg.Render());
		return true;
	}

	/// <summary>
	/// Returns the item's diagnosis from its cached page data. That data is rebuilt when absent,
	/// when its category id is 0, or when it is older than 30 minutes. A missing id returns false,
	/// and an item not found in ItemCache yields a short HTML notice and true.
	/// </summary>
	private bool Diagnose(ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		string itemID = (string) urlParameters[StringDecoder.Decode("ᓒᓍ")];
		if (itemID == null)
		{
			return false;
		}
		eBayItem item = ItemCache.GetItem(itemID, 1);
		StringBuilder sb;
		if (item == null)
		{
			sb = new StringBuilder();
			sb.Append(StringDecoder.Decode("ᒥᓑᓝᓖᓕᒧᒥᓋᓘᓍᓢᒧ"));
			sb.Append(StringDecoder.Decode("ᓀᓎᒉᓊᓛᓎᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓛᓎᓝᓛᓒᓎᓟᓎᒉᓝᓑᓒᓜᒉᓒᓝᓎᓖᒉᓏᓛᓘᓖᒉᓎᒫᓊᓢᒗ"));
			sb.Append(StringDecoder.Decode("ᒥᒘᓋᓘᓍᓢᒧᒥᒘᓑᓝᓖᓕᒧ"));
			data = Encoding.UTF8.GetBytes(sb.ToString());
			return true;
		}
		CachedItemData c = item.GetPageSource();
		if (c != null)
		{
			if (c.GetCategoryId() == 0)
			{
				c = null;
			}
			else if ((DateTime.Now - c.GetTimestamp()).TotalMinutes > 30)
			{
				c = null;
			}
		}

		if (c == null)
		{
			ManualResetEvent mre;
			bool earlyComplete;
			try
			{
				// Only the first caller per item ID registers an event and builds. Concurrent
				// callers find the event, wait on it, then reread the page source.
				mutex.WaitOne();
				mre = (ManualResetEvent) listeningThreads[itemID];
				earlyComplete = (mre != null);
				if (!earlyComplete)
				{
					mre = new ManualResetEvent(false);
					listeningThreads[itemID] = mre;
				}
			}
			finally
			{
				mutex.ReleaseMutex();
			}

			if (!earlyComplete)
			{
				c = new CachedItemData(itemID);
				item.SetPageSource(c);
				try
				{
					mutex.WaitOne();
					// The builder calls SetPageSource before Set, so released waiters read the new
					// data. Removal under the same mutex means a later stale request starts a
					// fresh build instead of waiting on a spent event.
					mre.Set();
					listeningThreads.Remove(itemID);
				}
				finally
				{
					mutex.ReleaseMutex();
				}
			}
			else
			{
				mre.WaitOne();
				c = item.GetPageSource(); // May have changed in the meantime
			}
		}

		// A waiter can still see null here if the page source was cleared after the build
		// finished.
		if (c == null)
		{
			Logger.LogError(StringDecoder.Decode("ᓀᒼᒗᒱᓊᓗᓍᓕᓎᒰᓎᓝᒯᓞᓗᓌᓝᓒᓘᓗᒫᓒᓍᓍᓎᓛᓜᒫᓒᓍᓜᒣᒉᓗᓞᓕᓕᒉᓋᓒᓍᓜ"));
			return false;
		}
		data = Encoding.UTF8.GetBytes(c.GetDiagnosis());
		return true;
	}

	/// <summary>
	/// Picks the cache by the list flag. It reuses the cached report unless it is missing or older
	/// than refreshPeriod, and otherwise builds and stores a new one under id. It renders with
	/// BuildReport while still holding cacheMutex, so report requests run one at a time. Example: a
	/// report created 20 minutes ago exceeds 15 minutes and is replaced.
	/// </summary>
	private bool GenBidderReport(ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		string id = (string) urlParameters[StringDecoder.Decode("ᓒᓍ")];
		string isList = (string) urlParameters[StringDecoder.Decode("ᓒᓌ")];
		bool list = isList == StringDecoder.Decode("ᒚ");
		try
		{
			try
			{
				cacheMutex.WaitOne();
				BidderSearchReport report = (BidderSearchReport)
					(list ? watchListCache[id] : searchCache[id]);
				if (report == null || DateTime.Now - report.GetCreationTime() > refreshPeriod)
				{
					report = new BidderSearchReport(id, list);
					if (list)
					{
						watchListCache[id] = report;
					}
					else
					{
						searchCache[id] = report;
					}
				}
				data = Encoding.UTF8.GetBytes(report.BuildReport());
			}
			catch
			{
				// Returning from inside the inner try still runs the outer finally, which releases
				// cacheMutex.
				return false;
			}
		}
		finally
		{
			cacheMutex.ReleaseMutex();
		}
		return true;
	}

	private void Quit()
	{
		Prospector.QuitApplication();
	}

	/// <summary>
	/// Wraps a fixed message naming the site in ReportFormatter2's page layout. The site text is
	/// appended without encoding, and callers pass constants.
	/// </summary>
	private void UnsupportedSite(string site, ref byte[] data)
	{
		StringBuilder page = new StringBuilder();
		StringBuilder msg = new StringBuilder();
		msg.Append(StringDecoder.Decode("ᒥᓙᒧ"));
		msg.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧ"));
		msg.Append(StringDecoder.Decode("ᒽᓑᓒᓜᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᓒᓜᒉᓗᓘᓝᒉᓜᓞᓙᓙᓘᓛᓝᓎᓍᒉᓋᓢᒉ"));
		msg.Append(StringDecoder.Decode("ᓎᒫᓊᓢᒉ"));
		msg.Append(site);
		msg.Append(StringDecoder.Decode("ᒗ"));
		msg.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
		ReportFormatter2.GetInstance().Format(page, "",
			StringDecoder.Decode("ᒬᓘᓖᓙᓕᓎᓝᓎᓍᒉᒲᓝᓎᓖᒉᓜᓎᓊᓛᓌᓑ"), "", "", msg.ToString(), false);
		data = Encoding.UTF8.GetBytes(page.ToString());
	}

	/// <summary>
	/// If a particular parameter is present, its value is converted to a long, formatted by
	/// DurationFormatter, and the result parsed back into urlParameters by AddParameters. The
	/// original parameter is then removed whether or not conversion worked.
	/// searchPageGenerator.TryGetBytes then produces the body.
	/// </summary>
	private bool PageResponse(string page,
			ListDictionary urlParameters,
			ref byte[] data,
			ref StringBuilder header)
	{
		Logger.LogDebug(StringDecoder.Decode("ᓀᒼᒉᒰᒮᒽᒉ") + page);
		if (urlParameters.Contains(StringDecoder.Decode("ᓌᓐ")))
		{
			string length = (string) urlParameters[StringDecoder.Decode("ᓌᓐ")];
			// -1 marks a failed conversion. A parameter whose value is literally -1 is also
			// skipped.
			long fileLength = -1;
			try
			{
				fileLength = Convert.ToInt64(length);
			}
			catch (Exception e)
			{
				Logger.LogError(string.Format(StringDecoder.Decode("ᓀᒼᒗᒱᓊᓗᓍᓕᓎᒰᓎᓝᒹᓊᓐᓎᒣᒉᓤᒙᓦᒕᒉᓒᓍᒦᓤᒚᓦ"),
					e.Message, length));
			}

			if (fileLength != -1)
			{
				string formatted = DurationFormatter.Format(fileLength);
				XmlHelper.AddParameters(formatted, ref urlParameters);
			}
			urlParameters.Remove(StringDecoder.Decode("ᓌᓐ"));
		}

		return searchPageGenerator.TryGetBytes(page, urlParameters, ref data);
	}

	/// <summary>
	/// Resolves the path under the startup folder and rejects anything outside it. It reads the
	/// whole file into array and closes the reader and stream in finally. A missing file or read
	/// error returns false.
	/// </summary>
	private bool GetFile(string path, ref byte[] array, ref StringBuilder header)
	{
		FileInfo fileInfo = null;
		FileStream fileStream = null;
		BinaryReader binaryReader = null;

		try
		{
			try
			{
				path = Application.StartupPath + path;
				fileInfo = new FileInfo(path);
				// The trailing separator keeps sibling folders out. With a startup path of C:\App
				// the root is C:\App\, so C:\AppData\x does not start with it and is rejected.
				string root = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
				if (!fileInfo.FullName.StartsWith(root, StringComparison.OrdinalIgnoreCase))
				{
					return false;
				}
				if (!fileInfo.Exists)
				{
					return false;
				}
				fileStream = fileInfo.OpenRead();
				binaryReader = new BinaryReader(fileStream, Encoding.UTF8);
				array = binaryReader.ReadBytes((int) fileStream.Length);
			}
			catch (Exception e)
			{
				Logger.LogError(StringDecoder.Decode("ᓀᒼᒉᒰᒮᒽᒉᓛᓎᓜᓘᓞᓛᓌᓎᒉ") + path
					+ StringDecoder.Decode("ᒣᒉ") + e.Message);
				return false;
			}
		}
		finally
		{
			if (binaryReader != null)
			{
				binaryReader.Close();
			}

			if (fileStream != null)
			{
				fileStream.Close();
			}
		}

		// An extension unknown to MimeTypes adds no content-type header, but the file is still
		// returned.
		string mimeType;
		if (MimeTypes.TryGetMimeType(fileInfo.Extension, out mimeType))
		{
			header.Append(StringDecoder.Decode("ᑶᑳᒬᓘᓗᓝᓎᓗᓝᒖᒽᓢᓙᓎᒣᒉ"));
			header.Append(mimeType);
		}

		return true;
	}

	/// <summary>
	/// The option is set in the constructor, before Start binds the socket.
	/// </summary>
	private class Listener : TcpListener
	{
		public Listener(IPAddress addr, int nPort) : base(addr, nPort)
		{
			// Make the socket to be immediately reusable in case of Dispose + (re)init
			Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
		}
	}

	/// <summary>
	/// Matches RefreshSelectedTab's signature so it can repost itself through BeginInvoke.
	/// </summary>
	private delegate void RefreshTabDelegate();
}
