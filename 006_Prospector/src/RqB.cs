/*
 * Request types for XML serialization. RqB is an abstract base whose XmlInclude attributes let
 * XmlSerializer handle RqBE and RqBI where RqB is declared. RqBE carries an auth string and three
 * notification flags. Each value is a public short-named property for the serializer and an
 * internal descriptive one over the same field.
 */
using System.Xml.Serialization;

namespace ZalvoTra
{
	[XmlInclude(typeof(RqBE))]
	[XmlInclude(typeof(RqBI))]
	public abstract class RqB : Rq
	{
		// Required for serialization
		protected RqB()
		{}
	}

	public class RqBE : RqB
	{
		private string sAuth;
		private bool bSendOnOutbid;
		private bool bSendOnBid;
		private bool bSendOutcome;

		// Required for serialization
		public RqBE()
		{}

		/// <summary>
		/// Sets all four fields at once, while the parameterless constructor leaves the string null
		/// and the flags false.
		/// </summary>
		public RqBE(string sAuth, bool bSendOnOutbid, bool bSendOnBid, bool bSendOutcome)
		{
			this.sAuth = sAuth;
			this.bSendOnOutbid = bSendOnOutbid;
			this.bSendOnBid = bSendOnBid;
			this.bSendOutcome = bSendOutcome;
		}

		public string p
		{
			get
			{
				return sAuth;
			}
			set
			{
				sAuth = value;
			}
		}

		internal string Auth
		{
			get
			{
				return sAuth;
			}
			set
			{
				sAuth = value;
			}
		}

		/// <summary>
		/// r, s and t correspond to SendOnOutbid, SendOnBid and SendOutcome.
		/// </summary>
		public bool r
		{
			get
			{
				return bSendOnOutbid;
			}
			set
			{
				bSendOnOutbid = value;
			}
		}

		internal bool SendOnOutbid
		{
			get
			{
				return bSendOnOutbid;
			}
			set
			{
				bSendOnOutbid = value;
			}
		}

		public bool s
		{
			get
			{
				return bSendOnBid;
			}
			set
			{
				bSendOnBid = value;
			}
		}

		internal bool SendOnBid
		{
			get
			{
				return bSendOnBid;
			}
			set
			{
				bSendOnBid = value;
			}
		}

		public bool t
		{
			get
			{
				return bSendOutcome;
			}
			set
			{
				bSendOutcome = value;
			}
		}

		internal bool SendOutcome
		{
			get
			{
				return bSendOutcome;
			}
			set
			{
				bSendOutcome = value;
			}
		}
	}
}
