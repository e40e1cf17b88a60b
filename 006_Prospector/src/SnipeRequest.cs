namespace ZalvoTra
{
	/// <summary>A snipe handed to the bid server (BidForm's Snipe): the bid with its buffer, bid group and increment choice</summary>
	public class SnipeRequest : SnipeBid
	{
		public SnipeRequest() { }

		public SnipeRequest(string itemId, int qty, double maxBid, int buffer, string bidGroup, bool incrOK) : base(itemId, qty, maxBid)
		{
			Buffer = buffer;
			BidGroup = bidGroup;
			IncrOK = incrOK;
		}

		public int Buffer { get; set; }
		public string BidGroup { get; set; }
		public bool IncrOK { get; set; }
	}

	/// <summary>A Buy It Now purchase handed to the bid server (BidForm's Buy It Now)</summary>
	public class Sbin : SnipeBid
	{
		public Sbin() { }

		public Sbin(string itemId, int qty, double maxBid) : base(itemId, qty, maxBid) { }
	}
}
