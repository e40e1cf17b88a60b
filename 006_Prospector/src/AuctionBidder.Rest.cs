using System;
using System.Collections.Generic;
using System.ComponentModel;
using AxSHDocVw;
using mshtml;

// The phases of a bid placed through eBay's bid page.
internal enum BidState { Idle, Navigating, Waiting, Posting, Confirming, Done, Cancelling }

// The rest of AuctionBidder: the bid page's steps. The bid page loads (Navigating); the bidder waits for the bid's
// time (Waiting: the end less the buffer, or now), posts the bid form (Posting), signs in on the review page with
// the bid's eBay ID and password (Confirming) and reads the answer page (Done). Any other page ends the bid with
// that page's message (so does a page other than eBay's bid pages).
internal partial class AuctionBidder
{
	private BidState mPhase = BidState.Idle;
	private bool mFailed;

	public void AddBidCompleted(BidCompletedHandler handler) { BidCompleted += handler; }
	public void RemoveBidCompleted(BidCompletedHandler handler) { BidCompleted -= handler; }

	/// <summary>True when eBay did not take the bid (the Label then holds its reason)</summary>
	public bool Failed { get { return mFailed; } }

	private bool ArePhasesPending()
	{
		return mPhase == BidState.Navigating || mPhase == BidState.Waiting || mPhase == BidState.Posting || mPhase == BidState.Confirming;
	}

	private void webBrowser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
	{
		LogPhase();
		if (mPhase == BidState.Cancelling)
		{
			mPhase = BidState.Idle;
			return;
		}
		if (!ArePhasesPending())
			return;
		HTMLDocument doc = GetDocument("bid page");
		bool bidPage = PageRegex.IsMatch(mWebBrowser.LocationURL);
		if (bidPage && mPhase == BidState.Navigating && GetFormByName(doc, Strings.TagMakeBidForm, true) != null)
		{
			mPhase = BidState.Waiting;
			mScheduledTime = mBid.BidTime;
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += new DoWorkEventHandler(WaitForSchedule);
			worker.RunWorkerCompleted += delegate
			{
				if (mPhase != BidState.Waiting)
					return;
				mPhase = BidState.Posting;
				PostFormFor("MakeBid");
			};
			worker.RunWorkerAsync();
		}
		else if (bidPage && mPhase == BidState.Posting && GetFormByName(doc, Strings.TagConfirmBidForm, true) != null)
		{
			mPhase = BidState.Confirming;
			Dictionary<string, string> signIn = new Dictionary<string, string>();
			signIn.Add("userid", mBid.EbayId);
			signIn.Add("pass", mBid.EbayPasswd);
			signIn.Add("quant", Math.Max(mBid.Qty, 1).ToString());
			PostFormFor("MakeBid", Strings.TagConfirmBidForm, signIn, 1);
		}
		else
		{
			// the answer: the page's first paragraph says what became of the bid
			IHTMLElement message = doc.getElementsByTagName("p").item(0) as IHTMLElement;
			mBidResult = message != null && message.innerText != null ? message.innerText.Trim() : doc.title;
			mFailed = !bidPage || mPhase != BidState.Confirming || doc.title.IndexOf("not accepted", StringComparison.OrdinalIgnoreCase) >= 0;
			if (!mFailed)
				mBid.HighBidder = mBidResult.IndexOf("high bidder", StringComparison.OrdinalIgnoreCase) >= 0
					|| mBidResult.IndexOf("bought", StringComparison.OrdinalIgnoreCase) >= 0;
			mBid.AppendToNotes(mBidResult);
			mPhase = BidState.Done;
			RaiseBidCompleted();
		}
	}

	// fills the named fields of the form called formName (else the form whose action holds 'action') and submits it;
	// when the page has neither yet it tries again a second later, up to 'attempts' times
	private void PostFormFor(string action, string formName, Dictionary<string, string> fieldValueMap, int attempts)
	{
		HTMLDocument doc = GetDocument(action);
		HTMLFormElement form = GetFormByName(doc, formName, true) ?? FormContainingAction(doc, action);
		if (form == null && ++mAttempt < attempts)
		{
			WaitForTime(1);
			PostFormFor(action, formName, fieldValueMap, attempts);
			return;
		}
		mAttempt = 0;
		if (form == null)
			GetFormByName(doc, formName);	// throws: no such form
		foreach (KeyValuePair<string, string> field in fieldValueMap)
			GetInputByName(form, field.Key).value = field.Value;
		form.submit();
	}
}
