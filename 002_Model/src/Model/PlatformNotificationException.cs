/*
 * An ApplicationException subtype that also implements IPlatformNotificationException and offers
 * the usual exception constructors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace eBay.SDK.Model
{
	[ClassInterface(ClassInterfaceType.None)]	
	[Serializable()]
	public class PlatformNotificationException : System.ApplicationException, IPlatformNotificationException
	{
		public PlatformNotificationException()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public PlatformNotificationException(string message): base(message)
		{
		}

		/// <summary>
		/// Used when deserializing, so the Serializable exception can be rebuilt from its stored
		/// state.
		/// </summary>
		public PlatformNotificationException(SerializationInfo info, StreamingContext context): base(info, context) 
		{}

		/// <summary>
		/// Keeps the causing exception as InnerException.
		/// </summary>
		public PlatformNotificationException(string message, Exception ex): base(message, ex) 
		{}
	}
}
