/*
 * Places an eBay bid for one item by driving an embedded web browser on the UI thread. PlaceBid
 * loads the item from ItemCache, picks a per-site culture, hooks the browser's DocumentComplete
 * event and navigates to the site's bid page; the phases after that run in
 * webBrowser_DocumentComplete. WaitUntilIdle, ChangeBid and RaiseBidCompleted unhook that handler,
 * and PlaceBid hooks it again on its next run. The form and input lookup helpers throw on missing
 * elements unless asked to return null. The culture chosen for the item's site formats the bid
 * amount posted into the form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;
using ZalvoTra;
using eBay.Service.Call;
using System.Media;
using AxSHDocVw;

internal partial class AuctionBidder
{
	private delegate void BidAction();
	private delegate void CloseAction();
	public delegate void BidCompletedHandler(AuctionBidder bidder, Bid bid);
	/// <summary>
	/// Raised by RaiseBidCompleted after the browser handler is unhooked, with this bidder and its
	/// current bid.
	/// </summary>
	public event BidCompletedHandler BidCompleted;

	static int Version = 2;

	private static Regex PageRegex = new Regex(StringDecoder.Decode("ᒑᒼᓒᓐᓗᒲᓗᓥᒶᓊᓔᓎᒫᓒᓍᓥᒫᓒᓗᒬᓘᓗᓏᓒᓛᓖᓥᒿᓒᓎᓠᒲᓝᓎᓖᓥᓘᓏᓏᓎᓛᒗᓎᓋᓊᓢᓥᓙᓊᓢᓖᓎᓗᓝᓜᒗᓎᓋᓊᓢᒒ"), RegexOptions.IgnoreCase);

	/// <summary>
	/// One culture per eBay site; FixupCulture picks one into mCulture, and PostFormFor uses it to
	/// format the max bid.
	/// </summary>
	private static CultureInfo AustraliaCulture = new CultureInfo(3081);
	private static CultureInfo FlemishCulture = new CultureInfo(2067);
	private static CultureInfo CanadaCulture = new CultureInfo(4105);
	private static CultureInfo FranceCulture = new CultureInfo(1036);
	private static CultureInfo IndiaCulture = new CultureInfo(2057);
	private static CultureInfo ItalyCulture = new CultureInfo(1040);
	private static CultureInfo NetherlandsCulture = new CultureInfo(1043);
	private static CultureInfo SingaporeCulture = new CultureInfo(1033);
	private static CultureInfo SpainCulture = new CultureInfo(3082);
	private static CultureInfo GreatBritainCulture = new CultureInfo(2057);
	private static CultureInfo StatesCulture = new CultureInfo(1033);
	private static CultureInfo AustriaCulture = new CultureInfo(3079);
	private static CultureInfo SwitzerlandCulture = new CultureInfo(1031);
	private static CultureInfo GermanyCulture = new CultureInfo(1031);
	private static CultureInfo HongKongCulture = new CultureInfo(3076);
	private static CultureInfo IrelandCulture = new CultureInfo(6153);
	private static CultureInfo PolandCulture = new CultureInfo(1045);

	private DateTime mScheduledTime;
	/// <summary>
	/// True only while WaitForTime is pumping messages; the finally block there resets it even if a
	/// pumped handler throws.
	/// </summary>
	private bool mWaiting;
	private CultureInfo mCulture;
	private Prospector mApp;
	private Bid mBid;
	private eBayItem mItem;
	private BrowserTab mBrowserTab;
	private AxWebBrowser mWebBrowser;
	/// <summary>
	/// Kept so the same delegate can be removed later; null means no handler is attached, which
	/// lets PlaceBid attach it at most once.
	/// </summary>
	private DWebBrowserEvents2_DocumentCompleteEventHandler mWebBrowseEventHandler;
	private int mAttempt;
	private string mBidResult = "";

	public AuctionBidder(Prospector app, Bid bid)
	{
		mApp = app;
		mBid = bid;
		// mItem is still null here, so this always yields StatesCulture; PlaceBid sets the real
		// culture once the item is loaded.
		FixupCulture();
	}

	public void PlaceBid()
	{
		// Browser work must run on the UI thread, so a call from another thread reposts itself
		// with BeginInvoke and returns at once, without waiting for the bid to start.
		if (mApp.InvokeRequired == false)
		{
			mItem = ItemCache.GetItem(mBid.ItemId, 1);

			if (mItem == null)
			{
				throw new Exception(Strings.FailedAuctionData);
			}

			// Called again because mItem is now known, so the culture matches the item's site.
			FixupCulture();

			mBrowserTab = mApp.GetBrowserContext();
			mWebBrowser = mBrowserTab.GetWebBrowser();
			if (mWebBrowseEventHandler == null)
			{
				mWebBrowseEventHandler = new DWebBrowserEvents2_DocumentCompleteEventHandler(webBrowser_DocumentComplete);
				mWebBrowser.DocumentComplete += mWebBrowseEventHandler;
			}
			mPhase = BidState.Navigating;
			String url = GetBidUrl();
			mBrowserTab.Navigate( ref url );
			return;
		}
		mApp.BeginInvoke(new BidAction(PlaceBid));
	}

	public void WaitUntilIdle()
	{
		// Setting Cancelling is what tells the pending phases to stop; the loop then pumps
		// messages so those phases can run on this thread and finish.
		if (ArePhasesPending() == true)
		{
			mPhase = BidState.Cancelling;

			while (ArePhasesPending() == true)
			{
				System.Windows.Forms.Application.DoEvents();
			}

			// Clean up
			CancelWebBrowserEvents();

			// Resets the retry count so the next PlaceBid starts fresh.
			mAttempt = 0;
		}
	}

	public void ChangeBid(Bid bid)
	{
		// The old bid must be fully idle and unhooked before the new one is swapped in, or the old
		// handler would act on the new bid.
		WaitUntilIdle();
		mBid = bid;
		PlaceBid();
	}

	private void CancelWebBrowserEvents()
	{
		// Invoke is synchronous, so when called from another thread the handler is removed before
		// this method returns.
		if(mWebBrowser.InvokeRequired == false)
		{
			LogMsg(Strings.FinishingBid, "");
			if (mWebBrowseEventHandler != null)
			{
				// Unlink web browser handlers
				mWebBrowser.DocumentComplete -= mWebBrowseEventHandler;
				// Nulling the field lets PlaceBid attach a fresh handler later.
				mWebBrowseEventHandler = null;
			}
		}
		else
		{
			mWebBrowser.Invoke(new CloseAction(CancelWebBrowserEvents));
		}
	}

	public void RaiseBidCompleted()
	{
		LogMsg(Strings.FinishingBid, "");
		CancelWebBrowserEvents();

		if (BidCompleted != null)
		{
			BidCompleted(this, mBid);
		}
	}

	public string Label
	{
		get { return mBidResult; }
	}

	public bool HasBuffer
	{
		get { return mBid.Buffer > 0; }
	}

	public BidState Phase
	{
		get { return mPhase; }
	}

	private string ItemName
	{
		get
		{
			// Trimmed, cut to 8 characters, then trimmed again: "  Vintage Camera " becomes
			// "Vintage Camera", then "Vintage ", then "Vintage".
			string itemTitle = mItem.Title.Trim();
			itemTitle = itemTitle.Substring(0, Math.Min(8, itemTitle.Length));
			itemTitle = itemTitle.Trim();
			return String.Format(Strings.TXTBidActionWithTitle, mBid.BidType.ToString(), itemTitle);
		}
	}

	private void LogPhase()
	{
		LogMsg(Strings.BidPhase, mPhase.ToString());
	}

	private string GetBidUrl()
	{
		if (mItem == null)
		{
			return "http://k2b-bulk.ebay.com/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
		}

		string url;
		// Picks the host for the item's site; both Belgian sites share one host, and unlisted
		// sites fall back to the US host.
		switch (mItem.Site)
		{
			case eBay.Service.Core.Soap.SiteCodeType.US:
				url = "http://k2b-bulk.ebay.com/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Australia:
				url = "http://k2b-bulk.ebay.com.au/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Canada:
				url = "http://k2b-bulk.ebay.ca/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.France:
				url = "http://k2b-bulk.ebay.fr/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Germany:
				url = "http://k2b-bulk.ebay.de/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Italy:
				url = "http://k2b-bulk.ebay.it/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.UK:
				url = "http://k2b-bulk.ebay.co.uk/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Spain:
				url = "http://k2b-bulk.ebay.es/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Austria:
				url = "http://k2b-bulk.ebay.at/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Belgium_Dutch:
				url = "http://k2b-bulk.ebay.be/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Belgium_French:
				url = "http://k2b-bulk.ebay.be/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.HongKong:
				url = "http://k2b-bulk.ebay.com.hk/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.India:
				url = "http://k2b-bulk.ebay.in/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}";
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Netherlands:
				url = "http://k2b-bulk.ebay.nl/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Poland:
				url = "http://k2b-bulk.ebay.pl/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Singapore:
				url = "http://k2b-bulk.ebay.com.sg/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Switzerland:
				url = "http://k2b-bulk.ebay.ch/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Ireland:
				url = "http://k2b-bulk.ebay.ie/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}";
				break;
			default:
				url = "http://k2b-bulk.ebay.com/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid&item={0}"; 
				break;
		}
		// The item ID fills the {0} placeholder in the chosen pattern.
		return String.Format(url, mItem.ItemID);
	}

	private HTMLFormElement FormMatchingAction(HTMLDocument doc, string action)
	{
		IHTMLElementCollection formCollection = doc.getElementsByTagName("form");

		// Returns the first form whose action equals the given text, ignoring case, or null if
		// none does. An element in the collection that is not an HTMLFormElement throws.
		foreach (IHTMLElement element in formCollection)
		{
			HTMLFormElement form = element as HTMLFormElement;

			if (form == null)
			{
				throw new Exception("FormMatchingAction: Failed to get HTML Form!");
			}

			if(string.Compare(form.action, action, true) == 0)
			{
				return form;
			}
		}
		return null;
	}

	private string GetMemberHREFWithText(HTMLFormElement form, string text)
	{
		IHTMLElementCollection elementCollection = form.getElementsByTagName("a");

		// The text is used as a case-insensitive regular expression, not a literal, and is rebuilt
		// for each anchor; anchors with an empty href are skipped, and the first matching href is
		// returned.
		foreach (IHTMLElement element in elementCollection)
		{
			IHTMLAnchorElement anchor = element as IHTMLAnchorElement;

			if (anchor == null)
			{
				throw new Exception("GetMemberHREF: Failed to get HTML Anchor Element!");
			}

			string href = anchor.href;

			if (!String.IsNullOrEmpty(href))
			{
				Regex rgx = new Regex(text, RegexOptions.IgnoreCase);
				Match match = rgx.Match(href);

				if (match.Success)
				{
					return href;
				}
			}
		}
		return null;
	}

	private HTMLFormElement FormContainingAction(HTMLDocument doc, string action)
	{
		IHTMLElementCollection formCollection = doc.getElementsByTagName("form");

		foreach (IHTMLElement element in formCollection)
		{
			HTMLFormElement form = element as HTMLFormElement;

			if (form == null)
			{
				throw new Exception("FormMatchingAction: Failed to get HTML Form!");
			}

			// Unlike FormMatchingAction, this is a case-sensitive substring test, so an action of
			// "MakeBid" matches any form whose action contains it.
			if (form.action.Contains(action))
			{
				return form;
			}
		}
		return null;
	}

	private void PostFormFor(string action)
	{
		Dictionary<string, string> fieldValueMap = new Dictionary<string, string>();
		// The amount is formatted with the site's culture, so on a site whose culture uses a comma
		// as the decimal separator the posted value holds a comma.
		fieldValueMap.Add("maxbid", mBid.MaxBid.ToString(Strings.BidDecimalFormat, mCulture));
		PostFormFor(action, Strings.TagMakeBidForm, fieldValueMap, 5);
	}

	/// <summary>
	/// A BackgroundWorker DoWork handler that blocks its worker thread until mScheduledTime in
	/// local time; if that time has passed it returns at once.
	/// </summary>
	private void WaitForSchedule(object sender, DoWorkEventArgs e)
	{
		LogMsg(Strings.WaitingForTime, string.Format(Strings.TXTTime, mScheduledTime.ToLongTimeString()));
		TimeSpan ts = mScheduledTime - DateTime.Now;

		if (ts > TimeSpan.Zero)
		{
			Thread.Sleep(ts);
		}
	}

	private void LogMsg(string phase, string text)
	{
		// Reads mItem.ItemID, so mItem must be loaded before any call; empty text logs the blank
		// description instead.
		Logger.LogDebug(String.Format(Strings.TXTLogFormat, mItem.ItemID, phase, 
									(text.Length > 0) ? String.Format(Strings.TXTDescriptionText, text): Strings.TXTBlank));
	}

	private HTMLDocument GetDocument(String failReason)
	{
		// Throws with failReason when the browser holds no HTML document, for example before a
		// page has loaded.
		HTMLDocument document = mWebBrowser.Document as HTMLDocument;

		if (document == null)
		{
			throw new Exception(String.Format(Strings.ErrorNotCurrentStateUnexpected, failReason));
		}

		return document;
	}

	private HTMLFormElement GetFormByName(HTMLDocument doc, string formName)
	{
		return this.GetFormByName(doc, formName, false);
	}

	private HTMLFormElement GetFormByName(HTMLDocument doc, string formName, bool returnNull)
	{
		// Takes the first element in the document named formName; the cast throws if that element
		// is not a form, and a missing form throws unless returnNull is true.
		HTMLFormElement form = (HTMLFormElement)doc.all.item(formName, 0);
		if (form == null && returnNull == false)
		{
			throw new Exception(String.Format(Strings.ErrorNoSuchFormFound, formName));
		}
		return form;
	}

	private HTMLInputElement GetInputByName(HTMLFormElement form, string inputName)
	{
		return this.GetInputByName(form, inputName, false);
	}

	private HTMLInputElement GetInputByName(HTMLFormElement form, string inputName, bool returnNull)
	{
		// Same rule as GetFormByName, but scoped to one form's fields.
		HTMLInputElement button = (HTMLInputElement) form.item(inputName, 0);
		if (button == null && returnNull == false)
		{
			throw new Exception(String.Format(Strings.ErrorNoSuchFormFieldFound, inputName));
		}
		return button;
	}

	private void WaitForTime(double time)
	{
		DateTime endTime = DateTime.Now + TimeSpan.FromSeconds(time);
		try
		{
			mWaiting = true;
			// Spins pumping UI messages for the given seconds (2.5 waits two and a half seconds),
			// so browser events keep firing during the wait. An exception from a pumped handler is
			// logged and ends the wait early.
			while (DateTime.Now < endTime)
			{
				System.Windows.Forms.Application.DoEvents();
			}
		}
		catch (Exception exc)
		{
			Logger.LogError("Failure while ProcessingOffWebPage" + exc.ToString());
		}
		finally
		{
			mWaiting = false;
		}
	}

	private void FixupCulture()
	{
		// With no item loaded yet, defaults to StatesCulture.
		if (mItem == null)
		{
			mCulture = StatesCulture;
			return;
		}

		switch (mItem.Site)
		{
			case eBay.Service.Core.Soap.SiteCodeType.US:
				mCulture = StatesCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Australia:
				mCulture = AustraliaCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Canada:
				mCulture = CanadaCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.France:
				mCulture = FranceCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Germany:
				mCulture = GermanyCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Italy:
				mCulture = ItalyCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.UK:
				mCulture = GreatBritainCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Spain:
				mCulture = SpainCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Austria:
				mCulture = AustriaCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Belgium_Dutch:
				mCulture = FlemishCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Belgium_French:
				// Both Belgian sites use FlemishCulture.
				mCulture = FlemishCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.HongKong:
				mCulture = HongKongCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.India:
				mCulture = IndiaCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Netherlands:
				mCulture = NetherlandsCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Poland:
				mCulture = PolandCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Singapore:
				mCulture = SingaporeCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Switzerland:
				mCulture = SwitzerlandCulture;
				break;
			case eBay.Service.Core.Soap.SiteCodeType.Ireland:
				mCulture = IrelandCulture;
				break;
			default:
				mCulture = StatesCulture;
				break;
		}
	}
}
