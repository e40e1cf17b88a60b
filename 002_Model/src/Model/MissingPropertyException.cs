/*
 * Exception for a required property left unset, carrying the class and property names along with a
 * message built from them.
 */
namespace eBay.SDK.Model
{
    #region Using Directives

    using System;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization;

	#endregion

	[ClassInterface(ClassInterfaceType.None)]
    [Serializable()]
	public class MissingPropertyException : SdkException, IMissingPropertyException
	{
		private string mClassName;
		private string mPropertyName;

		public string ClassName
		{
			get {return mClassName;}
		}

		public string PropertyName
		{
			get {return mPropertyName;}
		}

		#region Constructors

		public MissingPropertyException() : base() {}

		public MissingPropertyException (string message) : base(message) {}

		/// <summary>
		/// Only this constructor sets ClassName and PropertyName; every other constructor leaves
		/// both null.
		/// </summary>
		public MissingPropertyException (string className, string propertyName)
			: base (FormatErrMsg(className, propertyName))
		{
			mClassName = className;
			mPropertyName = propertyName;
		}

		/// <summary>
		/// Builds the message: className Order and propertyName Total give "Property Order.Total
		/// not set."
		/// </summary>
		private static string FormatErrMsg (string className, string propertyName)
		{
			string format = "Property {0}.{1} not set.";
			return string.Format (format, className, propertyName);
		}

		public MissingPropertyException(SerializationInfo info, StreamingContext context)
			: base(info, context) {}

		public MissingPropertyException(string message, Exception ex)
			: base(message, ex) {}

		#endregion Constructors
	}
}
