using System;
using System.IO;
using eBay.SDK.API;
using eBay.SDK.Model;

namespace Model.Tests
{
	/// <summary>The stand-in server, started once for all tests, and sessions pointed at it as 002's callers make them.</summary>
	public static class Stand
	{
		public static readonly EbayServer.Server Server = EbayServer.Server.Start(0);
		public static string Url { get { return "http://127.0.0.1:" + Server.Port + "/ws/api.dll"; } }
		public static readonly LogFile Log = new LogFile(Path.Combine(Path.GetTempPath(), "Model.Tests.log"));

		/// <summary>A session of the user (user id and password), or of the token when one is given.</summary>
		public static ApiSession Session(string user, string password = "secret", string token = null)
		{
			var session = new ApiSession { Developer = "dev", Application = "app", Certificate = "cert", Url = Url, Log = Log };
			if (token != null) session.Token = new ApiToken("runame", token, DateTime.Now, DateTime.Now.AddDays(30));
			else { session.RequestUserId = user; session.RequestPassword = password; }
			return session;
		}
	}
}
