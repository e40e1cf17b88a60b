using System;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Contains a 16 byte universal unique identifier.
	/// </summary>
	[Serializable] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class Uuid:IUuid
	{
		private Guid mGuid = Guid.Empty;

		/// <summary>
		/// Creates a new uuid.
		/// </summary>
		public Uuid():base()
		{
		}
    
		/// <summary>
		/// Creates a new uuid.
		/// </summary>
		public Uuid(bool newUuid):base()
		{
			if(newUuid)
			{
				NewGuid();
			}
			else
			{
				mGuid = Guid.Empty;
			}
		}

		/// <summary>
		/// Creates a uuid from its string form.
		/// </summary>
		public Uuid(string s):base()
		{
			FromString(s);
		}

		/// <summary>
		/// Sets the uuid from its string form.
		/// </summary>
		public void FromString(string s)
		{
			mGuid = new Guid(s);
		}

		/// <summary>
		/// Sets the uuid from a 16-element byte array.
		/// </summary>
		public void FromBytes(byte[] bytes)
		{
			mGuid = new Guid(bytes);
		}

		/// <summary>
		/// Determines whether the Uuid is empty.
		/// </summary>
		/// <returns>true if Uuid is empty; otherwise false.</returns>
		public bool Empty
		{
			get {return mGuid==Guid.Empty;}
		}

		/// <summary>
		/// Sets the Uuid to empty.
		/// </summary>
		public void SetEmpty()
		{
			mGuid = Guid.Empty;
		}
	
		/// <summary>
		/// Returns a string representation of the value of this instance of the Uuid.
		/// </summary>
		/// <returns>String representation of the value of this instance</returns>
		public override String ToString()
		{
			return(mGuid.ToString());
		}
	
		/// <summary>
		/// Returns a 16-element byte array that contains the value of this instance.
		/// </summary>
		/// <returns>An 16-element byte array.</returns>
		public byte[] ToByteArray()
		{
			return(mGuid.ToByteArray());
		}
	
		/// <summary>
		/// Creates a new unique identifier.
		/// </summary>
		public void NewGuid()
		{
			mGuid = Guid.NewGuid();
		}
	}
}
