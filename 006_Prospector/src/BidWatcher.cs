using LogLevel = Logger.LogLevel;
using System;
using System.Threading;
using System.Text;
using ZalvoTra;

//
// Watches a bid's item until its auction ends and reports its status.
//
internal partial class BidWatcher
{
	// Refresh the item when its data is older than this.
	private static TimeSpan ms_OutbidNoticeAlertSpan = TimeSpan.FromMinutes(15);

	private static BidList m_BL = null;

	// The bid and thread for this watcher.
	private Bid m_Bid;
	private Thread m_ItemThread = null;

	private event BidStatusHandler StatusChanged;

    internal static void SetBidLog(BidList fromBL)
    {
        m_BL = fromBL;
    }

	// Constructors
	public BidWatcher(Bid bid)
	{
		m_Bid = bid;
	}

    // Events
    public void AddStatusHandler(BidStatusHandler eventHandler)
    {
        this.StatusChanged += eventHandler;
    }
    public void RemoveStatusHandler(BidStatusHandler eventHandler)
    {
        if (null != this.StatusChanged)
        {
            this.StatusChanged -= eventHandler;
        }
    }

	// Methods
	public void Start()
	{
		ThreadStart TStart = new ThreadStart(this.ManageSnipe);
		m_ItemThread = new Thread(TStart);
		m_ItemThread.Start();
	}

	public void Stop()
	{
		Abort();
		m_ItemThread = null;
	}

	public bool IsAlive
	{
		get { return (m_ItemThread.IsAlive); }
	}

	public void Interrupt()
	{
		m_Bid.OutbidNoticeSent = false;

		try
		{
			if (m_ItemThread.IsAlive)
			{
				m_ItemThread.Interrupt();
			}
		}
		catch (ThreadStateException)
		{
		}
		catch (Exception ex)
		{
			Logger.LogError(string.Format(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒑᓤᒙᓦᒒᒗᒬᓑᓊᓗᓐᓎᒫᓒᓍᒣᒉᓤᒚᓦ"), m_Bid.ItemId, ex.ToString()));
		}
	}

    public void Abort()
    {
        Abort(m_ItemThread);
    }

    private void Abort(Thread thread)
	{
		try
		{
			if ((thread != null) && (thread.IsAlive))
			{
				thread.Abort();
			}
		}
		catch (ThreadStateException)
		{
		}
		catch (Exception ex)
		{
			Logger.LogError(string.Format(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒑᓤᒙᓦᒒᒗᒪᓋᓘᓛᓝᒽᓑᓛᓎᓊᓍᒣᒉᓤᒚᓦ"), m_Bid.ItemId, ex.Message));
		}
	}

	private void ManageSnipe()
	{
		try
		{
			// Get the item and report the initial status.
			eBayItem item = ItemCache.GetItem(m_Bid.ItemId, ItemSource.Bid);

			if ((item != null) && (!item.IsPlaceholderTitle()) && (null != this.StatusChanged))
			{
                this.StatusChanged(this, m_Bid, 0, "");
			}

			// Loop and wait while an auction expires.  Sometimes the thread is interrupted.  When this happens,
			// loop and wait again.
			for (; ; )
			{
				try
				{
					for (; (m_Bid != null) && !m_Bid.HasEnded(); )
					{
						TimeSpan WaitTime = m_Bid.End - DateTime.Now;

						Thread.Sleep(GetNextTaskSleepDurationInMilliseconds((int)WaitTime.TotalMilliseconds));

						UpdateItemStatus(ref item);

						if ((item != null) && item.IsPlaceholderTitle())
						{
							UpdateBid(item);
							break;
						}

						if (this.StatusChanged != null)
						{
							this.StatusChanged(this, m_Bid, 1, GetDisplayTimeRemaining(WaitTime));
						}
					}

					if (!m_Bid.Complete)
					{
						// The auction has ended; get the final status.
						UpdateItemStatus(ref item);

						FinishAuction(item);
					}

					break;
				}
				catch
				{
					Logger.LogInfo(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒉᓏᓘᓛᒉ") + m_Bid.ItemId + StringDecoder.Decode("ᒉᓒᓗᓝᓎᓛᓛᓞᓙᓝᓎᓍ"));
					// Wait a few seconds in case we get some spinning.
					Thread.Sleep(5000);
				}
			}
		}
		catch
		{
			Logger.Log(LogLevel.Info, StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒉᓏᓘᓛᒉ") + m_Bid.ItemId + StringDecoder.Decode("ᒉᓊᓋᓘᓛᓝᓎᓍ"));
		}
	}

	//
	// Get the current auction status.
	//
	private void UpdateItemStatus(ref eBayItem item)
	{
		// Get the item from the cache.
		item = ItemCache.GetItem(m_Bid.ItemId, ItemSource.Watch);

		if ((item != null) && (!item.IsPlaceholderTitle()))
		{
			// How long since the item was last updated.
			TimeSpan ts = DateTime.Now - item.UpdateTime;

			// If the item data is stale, refresh it.
			if ((ts > ms_OutbidNoticeAlertSpan))
			{
                item = ItemCache.GetItem(m_Bid.ItemId, ItemSource.Bid);

				m_BL.NotifyBidUpdated(m_Bid);

                if (null != this.StatusChanged)
                {
					string strDisplayCurrentPrice = Currency.FormatAmount(item.Currency, item.CurrentPriceAmount(), false);
                    this.StatusChanged(this, m_Bid, 2, strDisplayCurrentPrice);
                }
			}
		}
	}
	
	//
	// Update bid object.
	//
	private void UpdateBid(eBayItem item)
	{
		m_Bid.Title = item.Title;
		m_Bid.End = item.End;
	}

	//
	// Calculate the next desired time this thread needs to wake up.
	//
	static private int GetNextTaskSleepDurationInMilliseconds(int remainingMilliseconds)
	{
		// Handle the infrequent case...
		if (remainingMilliseconds <= 0)
		{
			return 1 * 1000;
		}
		// Handle the short delay...
		if (remainingMilliseconds <= 1 * 60 * 1000)
		{
			return GetBestOverHalfTimeRemaining(remainingMilliseconds, 1000, 1000);
		}

		// Otherwise the remaining time is greater than 1 minute.
		return GetBestOverHalfTimeRemaining(remainingMilliseconds, 60000, 1000);
	}

	static private int GetBestOverHalfTimeRemaining(int remainingMilliseconds, int remainingUnits, int sleepUnits)
	{
		int quotient;
		int remainder;
		quotient = Math.DivRem(remainingMilliseconds, remainingUnits, out remainder);

		// Arrange so the sleep time falls on an exact 'remainingUnits'.
		if (remainder == 0)
		{
			if (quotient <= 1)
			{
				return sleepUnits;
			}

			return remainingUnits;
		}

		return remainder;
	}

	//
	// Waits for the ended auction's final data and records whether it was won.
	//
	private void FinishAuction(eBayItem item)
	{
		Logger.LogFatal(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒑ") + m_Bid.ItemId + StringDecoder.Decode("ᒒᒣᒉᒰᓎᓝᒸᓞᓝᓌᓘᓖᓎ"));

		// Make sure we delay long enough so that newly finished items will have completed by the time we compare things.
		TimeSpan ts = m_Bid.End + TimeSpan.FromSeconds(30) - DateTime.Now + SiteContext.ServerTimeOffset;
		if (ts.Ticks > 0)
		{
			Thread.Sleep(ts);
		}

		// Loop for a while waiting for the auction to end.
		for (int RetryCount = 0; RetryCount < 20; RetryCount++)
		{
			if ((item == null) || !item.IsPlaceholderTitle())
			{
				item = ItemCache.GetItem(m_Bid.ItemId, ItemSource.PendingWins);
			}

			if (item != null)
			{
				break;
			}

			// Back off exponentially between retries.
			int Units = 1;
			for (Int32 cnt = 0; cnt < RetryCount; cnt++)
			{
				Units <<= 1;
			}

			int WaitTime = 30000 * Units;
			Thread.Sleep(WaitTime);
		}

		if (item == null)
		{
			return;
		}

		Logger.LogFatal(string.Format(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒑᓤᒙᓦᒕᒉᓤᒚᓦᒒᒣᒉᓋᓒᓍᒗᓑᓋᒦᓤᒛᓦᒕᒉᓒᓝᓎᓖᒗᓑᓋᒦᓤᒜᓦᒕᒉᓒᓜᒱᓋᒦᓤᒝᓦ"), eBayUser.UserId(), m_Bid.ItemId, m_Bid.HighBidder, item.GetHighBidderId(), item.IsCurrentUserBidder()));

		// Make sure both the db and the bid agree.
		bool iWon = item.IsCurrentUserBidder();
		if (iWon && item.WonNeedsVerification)
		{
			iWon = item.IsReserveMet();
		}

		m_Bid.HighBidder = iWon;
		m_Bid.Complete = true;

		if (iWon)
		{
			if (m_Bid.BidGroup.Length > 0)
			{
				// Settle the other bids in the bid group.
				m_BL.ResolveGroupConflict(m_Bid.BidGroup, m_Bid);
			}
		}
		else
		{
			double Margin = m_Bid.MaxBid - item.CurrentPriceAmount();
			double Increment = item.BidIncrement;

			// The maximum bid was above the current price, but not by enough.
			if ((Margin > 0.0) && (Margin < Increment))
			{
				m_Bid.AppendToNotes(StringDecoder.Decode("ᓂᓘᓞᓛᒉᓋᓒᓍᒉᓍᓒᓍᒉᓗᓘᓝᒉᓖᓎᓎᓝᒉᓎᒫᓊᓢᒐᓜᒉᓋᓒᓍᒉᓒᓗᓌᓛᓎᓖᓎᓗᓝᒉᓛᓎᓚᓞᓒᓛᓎᓖᓎᓗᓝᓜᒗ"));
				m_BL.NotifyBidUpdated(m_Bid);
			}
		}

		FinishBid(item);
	}

	private void FinishBid(eBayItem item)
	{
		Logger.LogFatal(string.Format(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒑᓤᒙᓦᒒᒗᒻᓎᓙᓘᓛᓝᒸᓞᓝᓌᓘᓖᓎ"), m_Bid.ItemId));

		if (this.StatusChanged != null)
		{
			// Update the status.
            this.StatusChanged(this, m_Bid, 1, StringDecoder.Decode("ᒮᓗᓍᓎᓍ"));

			// Show current price so the user can see the effect of anybody else's bid.
			string strDisplayCurrentPrice = Currency.FormatAmount(item.Currency, item.CurrentPriceAmount(), false);
            this.StatusChanged(this, m_Bid, 2, strDisplayCurrentPrice);

			// Show the maximum bid.
            this.StatusChanged(this, m_Bid, 4, m_Bid.GetDisplayMaxBid());
		}
		else
		{
			Logger.LogFatal(string.Format(StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᒑᓤᒙᓦᒒᒗᒻᓎᓙᓘᓛᓝᒸᓞᓝᓌᓘᓖᓎᒣᒉᓗᓘᒉᓎᓟᓎᓗᓝᒉᓛᓎᓐᓒᓜᓝᓎᓛᓎᓍ"), m_Bid.ItemId));
		}
	}

	private static string GetDisplayTimeRemaining(TimeSpan timeSpan)
	{
		if (timeSpan.TotalSeconds <= 0)
		{
            return StringDecoder.Decode("ᒮᓗᓍᓎᓍ");
		}

		StringBuilder sb = new StringBuilder(32);
		if (timeSpan.TotalSeconds > 60)
		{
			int days = timeSpan.Days;
			bool hasDays = (days >= 1);
			if (hasDays)
			{
				Append(sb, days, StringDecoder.Decode("ᓍᒉ"));
			}

			int hours = timeSpan.Hours;
			if (hasDays || (hours >= 1))
			{
				Append(sb, hours, StringDecoder.Decode("ᓑᒉ"));
			}

			sb.Append(timeSpan.Minutes);
			sb.Append(StringDecoder.Decode("ᓖ"));
		}
		else
		{
			Append(sb, timeSpan.Seconds, StringDecoder.Decode("ᓜ"));
		}

		return sb.ToString();
	}

	static private void Append(StringBuilder sb, int value, string suffix)
	{
		sb.Append(value);
		sb.Append(suffix);
	}
}
