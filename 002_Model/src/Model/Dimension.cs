using System;
using System.Runtime.InteropServices;
namespace eBay.SDK.Model
{
	#region Dimension Class
	/// <summary>
	/// Represent a dimension.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class Dimension : IDimension
	{
		private double mDepth;
		private double mLength;
		private double mWidth;
		/// <summary>
		/// Holds the names of properties whose setters have run. Nothing in this class removes a
		/// name.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();

        /// <summary>
        /// Creates a new instance of a Dimension object
        /// </summary>
		public Dimension()
		{}
		/// <summary>
		/// Define Clone() method. 
		/// </summary>
		/// <remarks>This method calls MemberwiseClone to get a shallow copy of the object.</remarks>
		/// <returns>The cloned object</returns>
		public IDimension Clone()
		{
			// The shallow copy shares mModifiedProperties with the original. A setter called on
			// the clone also shows up in the original's list.
			return (IDimension)this.MemberwiseClone();
		}
		#region Public Propreties
		/// <summary>
		/// Exposes a StringCollection object so that caller can check whether a particular
		/// field is modified.
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get
			{
				return mModifiedProperties;
			}
		}
		/// <summary>
		/// Gets or sets depth. 
		/// </summary>
		public double Depth
		{
			get
			{
				return mDepth;
			}
			set
			{
				mDepth = value;
				// The recorded string is the literal property name. Callers must check for exactly
				// "Depth", "Length" or "Width".
				mModifiedProperties.AddUnique("Depth");
			}
		}

		/// <summary>
		/// Gets or sets length.
		/// </summary>
		public double Length
		{
			get
			{
				return mLength;
			}
			set
			{
				mLength = value;
				mModifiedProperties.AddUnique("Length");
			}
		}

		/// <summary>
		/// Gets or sets width.
		/// </summary>
		public double Width
		{
			get
			{
				return mWidth;
			}
			set
			{
				mWidth = value;
				mModifiedProperties.AddUnique("Width");
			}
		}

		#endregion
	}
	#endregion
}
