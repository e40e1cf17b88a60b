using System;
using System.Runtime.InteropServices;
using eBay.SDK.Util;
using eBay.SDK.Model;

namespace eBay.SDK.Model.Item
{
	#region ExternalProductIdentifier Class
	/// <summary>
	/// This class has <b>ExternalProductIdentifier</b> definitions.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class ExternalProductIdentifier : IExternalProductIdentifier
	{
		private string mIdentifier;
		/// <summary>
		/// A new identifier is treated as ISBN unless Type is set.
		/// </summary>
		private IdentifierTypes mType = IdentifierTypes.ISBN;
		private bool mReturnSearchResultWithError = false;
		/// <summary>
		/// Constructs an <see cref="ExternalProductIdentifier" /> object. 
		/// </summary>
		public ExternalProductIdentifier()
		{}
		/// <summary>
		/// Makes an independent copy of <see cref="ExternalProductIdentifier" /> object.
		/// </summary>
		public IExternalProductIdentifier Clone()
		{
			// Every field is a string, enum or bool, so the shallow copy is fully independent.
			return (IExternalProductIdentifier)this.MemberwiseClone();
		}


		/// <summary>
		/// The product identifier value that you are using to identify a product on eBay.
		/// </summary>
		public string Identifier
		{
			get
			{
				return mIdentifier;
			}
			set
			{
				mIdentifier=value;
			}
		}
		/// <summary>
		/// The product identifier used.
		/// </summary>
		public IdentifierTypes Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType=value;
			}
		}

		/// <summary>
		/// This setting is used to request that an error condition be reported even when valid product matches were found.
		/// This is in addition to any warning already returned.
		/// </summary>
		public bool ReturnSearchResultWithError
		{
			get
			{
				return mReturnSearchResultWithError;
			}
			set
			{
				mReturnSearchResultWithError = value;
			}
		}
	}
	#endregion
}
