using System;

namespace eBay.SDK.Util
{
	/// <summary>
	/// Summary description for ControlTagItem.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ControlTagItem : IControlTagItem
	{
		private string mText;
		private object mTag;

		public ControlTagItem()
		{}
		public ControlTagItem(string text, object tag)
		{
			Text = text;
			Tag = tag;
		}
		#region Properties
		public string Text
		{
			get { return mText; }
			set { mText = value; }
		}
		public object Tag
		{
			get { return mTag; }
			set { mTag = value; }
		}
		#endregion
		//! <summary>
		//! ToString method overridden to provide the text only
		//! </summary>
		public override string ToString()
		{
			// Returns null when Text was never set, as after the parameterless constructor.
			return Text;
		}

	}
}
