/*
 * Holds one string key and one string value. Both stay null after the parameterless constructor,
 * and either can be reassigned, including to null.
 */
using System;
using System.Runtime.InteropServices;

using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for KeyValue.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class KeyValue : IKeyValue
	{
		private string mKey;
		private string mValue;

		public KeyValue()
		{
		}

		public KeyValue(string key, string val)
		{
			mKey   = key;
			mValue = val;
		}

		#region IKeyValue
		/// <summary>
		/// Key
		/// </summary>
		public string Key
		{
			get { return mKey;   }
			set { mKey = value;}
		}

		/// <summary>
		/// Value
		/// </summary>
		public string Value
		{
			get { return mValue;   }
			set { mValue = value;}
		}
		#endregion
	}
}
