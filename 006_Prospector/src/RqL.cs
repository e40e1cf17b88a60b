/*
 * Request types that carry an LC collection, a contact string and a version pair, for XML
 * serialization. RqL is the abstract base, and its XmlInclude attributes let RqLR and RqLU be
 * accepted where RqL is declared. RqLR adds a license id and RqLU adds nothing. Each value is a
 * public short-named property for the serializer and an internal descriptive one over the same
 * field.
 */
using System.Xml.Serialization;


namespace ZalvoTra
{
	[XmlInclude(typeof(RqLR))]
	[XmlInclude(typeof(RqLU))]
	public abstract class RqL: Rq
	{
		private string sContactEmail = StringXorDecoder.Decode("\n\nk\u0005j");

		/// <summary>
		/// The version defaults are 1 and 3 until a caller or deserialization replaces them.
		/// </summary>
		private int nProspectorMajor = 1;

		private int nProspectorMinor = 3;

		/// <summary>
		/// Protected so subclasses can read it; it is null when the parameterless constructor is
		/// used.
		/// </summary>
		protected LC licInfo;

		// Required for serialization
		public RqL() {}

		/// <summary>
		/// Takes only the license collection, so contact and version keep their field defaults.
		/// </summary>
		public RqL(LC licColl)
		{
			licInfo = licColl;
		}
  
		/// <summary>
		/// p, q, r and s correspond to ContactEmail, MajorVersion, MinorVersion and
		/// LicenseCollection.
		/// </summary>
		public string p
		{
			get
			{
				return sContactEmail;
			}
			set
			{
				sContactEmail = value;
			}
		}

		internal string ContactEmail
		{
			get
			{
				return sContactEmail;
			}
			set
			{
				sContactEmail = value;
			}
		}

		public int q
		{
			get
			{
				return nProspectorMajor;
			}
			set
			{
				nProspectorMajor = value;
			}
		}

		internal int MajorVersion
		{
			get
			{
				return nProspectorMajor;
			}
			set
			{
				nProspectorMajor = value;
			}
		}

		public int r
		{
			get
			{
				return nProspectorMinor;
			}
			set
			{
				nProspectorMinor = value;
			}
		}

		internal int MinorVersion
		{
			get
			{
				return nProspectorMinor;
			}
			set
			{
				nProspectorMinor = value;
			}
		}

		public LC s
		{
			get
			{
				return licInfo;
			}
			set
			{
				licInfo = value;
			}
		}

		internal LC LicenseCollection
		{
			get
			{
				return licInfo;
			}
			set
			{
				licInfo = value;
			}
		}
	}

	public class RqLR : RqL
	{
		protected string sLicenseId = StringXorDecoder.Decode("");

		// Required for serialization
		public RqLR() {}

		public RqLR(LC licColl) : base(licColl) {}
  
		public RqLR(LC licColl, string sLicenseId) : base(licColl)
		{
			this.sLicenseId = sLicenseId;
		}
  
		public string t
		{
			get
			{
				return sLicenseId;
			}
			set
			{
				sLicenseId = value;
			}
		}

		internal string LicenseId
		{
			get
			{
				return sLicenseId;
			}
			set
			{
				sLicenseId = value;
			}
		}
	}

	public class RqLU : RqL
	{
		// Required for serialization
		public RqLU() {}

		/// <summary>
		/// Adds nothing to RqL; only its type sets it apart.
		/// </summary>
		public RqLU(LC licColl) : base(licColl) {}
	}
}
