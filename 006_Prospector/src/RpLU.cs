/*
 * Response types for XML serialization. RpL carries an LC collection, RpLU adds account details
 * and a category list, and RpB adds nothing. Most values appear twice over one field: once as a
 * public short-named property that XmlSerializer writes and reads, and once as an internal
 * descriptive property.
 */
using System.Collections;
using System.Xml.Serialization;

namespace ZalvoTra
{
	/// <summary>
	/// Lets XmlSerializer accept an RpLU wherever an RpL is declared.
	/// </summary>
	[XmlInclude(typeof(RpLU))]
	public class RpL : Rp
	{
		private LC licColl;

		// Required for serialization
		public RpL() {}

		public RpL(LC licColl)
		{
			this.licColl = licColl;
		}

		public LC e
		{
			get
			{
				return licColl;
			}
			set
			{
				licColl = value;
			}
		}

		internal LC LicenseCollection
		{
			get
			{
				return licColl;
			}
			set
			{
				licColl = value;
			}
		}
	}

	/// <summary>
	/// Adds Bid to the types XmlSerializer knows when it handles RpLU.
	/// </summary>
	[XmlInclude(typeof(Bid))]
	public class RpLU: RpL
	{
		private bool bIsLicenseOk = false;

		/// <summary>
		/// Null until assigned; nothing here creates the list.
		/// </summary>
		private ArrayList categoryList = null;

		private string sUserId = StringXorDecoder.Decode("");

		private string sPassword = StringXorDecoder.Decode("");

		private int nFeedbackRating;

		// Required for serialization
		public RpLU() {}

		public bool f
		{
			get
			{
				return bIsLicenseOk;
			}
			set
			{
				bIsLicenseOk = value;
			}
		}

		// Have web access
		public bool HaveWebAccess
		{
			// Shares bIsLicenseOk with f, and because both are public, both are serialized with
			// the same value.
			get
			{
				return bIsLicenseOk;
			}
			set
			{
				bIsLicenseOk = value;
			}
		}

		public ArrayList g
		{
			get
			{
				return categoryList;
			}
			set
			{
				categoryList = value;
			}
		}

		internal ArrayList CategoryList
		{
			get
			{
				return categoryList;
			}
			set
			{
				categoryList = value;
			}
		}

		public string h
		{
			get
			{
				return sUserId;
			}
			set
			{
				sUserId = value;
			}
		}

		internal string UserId
		{
			get
			{
				return sUserId;
			}
			set
			{
				sUserId = value;
			}
		}

		public string i
		{
			get
			{
				return sPassword;
			}
			set
			{
				sPassword = value;
			}
		}

		internal string Password
		{
			get
			{
				return sPassword;
			}
			set
			{
				sPassword = value;
			}
		}

		public int j
		{
			get
			{
				return nFeedbackRating;
			}
			set
			{
				nFeedbackRating = value;
			}
		}

		internal int FeedbackRating
		{
			get
			{
				return nFeedbackRating;
			}
			set
			{
				nFeedbackRating = value;
			}
		}
	}

	/// <summary>
	/// Adds no members to Rp; only its type sets it apart.
	/// </summary>
	public class RpB : Rp
	{
		// Required for serialization
		public RpB() {}
	}
}
