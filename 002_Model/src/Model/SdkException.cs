using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Interface of the exceptions thrown by the SDK.
	/// </summary>
	public interface ISdkException
	{
		string Message { get; }
	}

	/// <summary>
	/// Interface of the exception for platform notifications.
	/// </summary>
	public interface IPlatformNotificationException
	{
	}

	/// <summary>
	/// Exception thrown by the SDK.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable()]
	public class SdkException : ApplicationException, ISdkException
	{
		public SdkException() : base() {}
		public SdkException(string message) : base(message) {}
		public SdkException(string message, Exception ex) : base(message, ex) {}
		public SdkException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
