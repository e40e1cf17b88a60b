using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Arguments of the event raised when a session's token is replaced by a refreshed one.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class TokenRenewEventArgs : EventArgs
	{
		private IApiToken mOldToken;
		private IApiToken mNewToken;

		public TokenRenewEventArgs(IApiToken oldToken, IApiToken newToken)
		{
			mOldToken = oldToken;
			mNewToken = newToken;
		}

		public IApiToken OldToken { get { return mOldToken; } }
		public IApiToken NewToken { get { return mNewToken; } }
	}
}
