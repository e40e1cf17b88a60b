using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Represents a LogoInfo class.
	/// </summary>
    [ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class LogoInfo : ILogoInfo
	{
		/// <summary>
		/// Url stays null until set. Width and Height start at 0 and accept any int, including
		/// negative values.
		/// </summary>
		private string mUrl;
		private int mWidth;
		private int mHeight;
		/// <summary>
		/// Gets or sets URL property.
		/// </summary>
		public string Url
		{
			get
			{
				return mUrl;
			}
			set
			{
				mUrl = value;
			}
		}
		/// <summary>
		/// Gets or sets Width property.
		/// </summary>
		public int Width
		{
			get
			{
				return mWidth;
			}
			set
			{
				mWidth = value;
			}
		}
		/// <summary>
		/// Gets or sets Height property.
		/// </summary>
		public int Height
		{
			get
			{
				return mHeight;
			}
			set
			{
				mHeight = value;
			}
		}
	}
}
