using System;
using System.IO;
using System.Net;
using System.Text;

// The other half of HttpCookieHelper: the request kinds and the HTTP request itself.
internal partial class HttpCookieHelper
{
	internal enum WebSession { Get, Post, Default, BrowseApi }

	// with the cookies given as a header string ("" for none)
	internal static bool TryExecute(WebSession method, string URL, string POST, string cookies, out string recv, out Uri uriTmp)
	{
		CookieContainer cc = new CookieContainer();
		if (!string.IsNullOrEmpty(cookies)) cc.SetCookies(new Uri(URL), cookies.Replace(';', ','));
		return TryExecute(method, URL, POST, cc, out recv, out uriTmp);
	}

	// a page of a sign-in sequence, fetched with the session's cookies
	internal static bool GetAttemptLogon(WebSession method, string URL, string referer, CookieContainer cc, out string recv, out Uri uriTmp)
	{
		return TryExecute(method, URL, "", cc, out recv, out uriTmp);
	}

	// GET (or POST when there is post data or the method is Post); follows redirects; false on an HTTP error
	internal static bool ExecuteRequest(WebSession method, string URL, string POST, CookieContainer cc, out string recv, out Uri uriTmp)
	{
		HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
		request.CookieContainer = cc ?? new CookieContainer();
		request.UserAgent = AppPaths.GetPath();
		request.AllowAutoRedirect = true;
		if (method == WebSession.Post || !string.IsNullOrEmpty(POST))
		{
			byte[] body = Encoding.UTF8.GetBytes(POST ?? "");
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			request.ContentLength = body.Length;
			using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
		}
		using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
		using (StreamReader reader = new StreamReader(response.GetResponseStream()))
		{
			uriTmp = response.ResponseUri;
			recv = reader.ReadToEnd();
			return (int)response.StatusCode < 400;
		}
	}
}
