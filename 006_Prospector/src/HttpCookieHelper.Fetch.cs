using System;
using System.Net;
using System.Text;
using ZalvoTra;

internal partial class HttpCookieHelper
{
	#region Dependencies
	#region DllImports
	[System.Runtime.InteropServices.DllImport("wininet.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	public static extern bool InternetGetCookie(string lpszUrlName, string lpszCookieName, StringBuilder lpszCookieData, ref int lpdwSize);

	[System.Runtime.InteropServices.DllImport("wininet.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	public static extern bool InternetSetCookie(string lpszUrlName, string lpszCookieName, string lpszCookieData);
	#endregion

	private static ProspectorSettings app;


	internal static void SetProfile(ProspectorSettings main)
	{
		app = main;
	}
	#endregion

	internal static bool TryFetch(string URL, out string sReturn)
	{
		Uri uriTmp;
		DateTime dtmTmp;
		TimeSpan sync;

		return TryFetch(URL, out sReturn, out uriTmp, out dtmTmp, out sync);
	}

	internal static bool TryFetch(string URL, out string sReturn, out Uri uriTmp)
	{
		DateTime dtmTmp;
		TimeSpan sync;

		return TryFetch(URL, out sReturn, out uriTmp, out dtmTmp, out sync);
	}

	internal static bool TryFetch(string URL, out string sReturn, out Uri uriTmp, out DateTime dtmTimestamp, out TimeSpan timetaken)
	{
		sReturn = StringDecoder.Decode("");
		uriTmp = null;
		dtmTimestamp = DateTime.MaxValue;
		timetaken = TimeSpan.Zero;

		bool blnTmp = true;

		try
		{
			DateTime dtmTemp = DateTime.Now;
			TryExecute(WebSession.Get, URL, StringDecoder.Decode(""), StringDecoder.Decode(""), out sReturn, out uriTmp);
			dtmTimestamp = DateTime.Now;

			TimeSpan tsTmp2 = dtmTimestamp - dtmTemp;
			timetaken = TimeSpan.FromMilliseconds(tsTmp2.TotalMilliseconds / 2);
		}
		catch (System.Net.WebException exc)
		{
			Logger.LogError(StringDecoder.Decode("ᒺᓞᓎᓛᓢᒉ") + URL + StringDecoder.Decode("ᒣ") + exc.Message);
			blnTmp = false;
		}
		catch (Exception exc)
		{
			Logger.LogError(StringDecoder.Decode("ᒺᓞᓎᓛᓢᒉ") + URL + StringDecoder.Decode("ᒣ") + exc.Message);

			blnTmp = false;
		}

		return blnTmp;
	}

	internal static HttpWebRequest CreateRequest(string URL)
	{
		ServicePointManager.Expect100Continue = false;

		Uri u = new Uri(URL);
		HttpWebRequest request = (HttpWebRequest)WebRequest.Create(u);
		SiteContext.AddRequestHeader(request);
		request.CookieContainer = CreateCookieContainer(u);
		
		return request;
	}

	internal static bool FetchFollowingRedirects(HttpWebRequest request, string POST, out string recv, out Uri uriTmp)
	{
		recv = StringDecoder.Decode("");
		uriTmp = null;

		int count = 0;
		while (count < 10)
		{
			HttpWebResponse response = null;
			try
			{
				request.AllowAutoRedirect = false;
				response = (HttpWebResponse)request.GetResponse();

				if (!request.HaveResponse)
				{
					return false;
				}

				uriTmp = response.ResponseUri;
				SetCookies(uriTmp, response.Cookies);

				#region Return data
				System.IO.Stream streamResponse = null;
				System.IO.StreamReader streamRead = null;
				try
				{
					streamResponse = response.GetResponseStream();
					streamRead = new System.IO.StreamReader(streamResponse, System.Text.Encoding.GetEncoding(StringDecoder.Decode("ᒾᒽᒯᒖᒡ")));
					recv = streamRead.ReadToEnd();
				}
				catch (Exception exc)
				{
					Logger.LogError(StringDecoder.Decode("ᒻᓎᓊᓍᒯᓛᓘᓖᒾᓛᓕᒗᓛᓎᓊᓍᒣᒉ") + exc.Message);
					return false;
				}
				finally
				{
					if (streamResponse != null)
					{
						streamResponse.Close();
					}

					if (streamRead != null)
					{
						streamRead.Close();
					}
				}
				#endregion
				#region redirect
				if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Redirect)
				{
					WebHeaderCollection headerCollection = response.Headers;

					POST = headerCollection[StringDecoder.Decode("ᓕᓘᓌᓊᓝᓒᓘᓗ")];

					if (POST == null || POST.Length == 0)
					{
						return false;
					}

					count++;

					request = CreateRequest(POST);
				} else
				{
					return true;
				}
				#endregion
			}
			catch (Exception exc)
			{
				Logger.LogError(StringDecoder.Decode("ᒻᓎᓊᓍᒯᓛᓘᓖᒾᓛᓕᒗᓕᓘᓘᓙᒣᒉ") + exc.Message);
				return false;
			}
			finally
			{
				if (response != null)
				{
					response.Close();
				}
			}
		}

		return false;
	}

	public static bool TryFetchWithCookies(string URL, CookieContainer cc, out string recv)
	{
		Uri uriTmp;
		return TryExecute(WebSession.Get, URL, StringDecoder.Decode(""), cc, out recv, out uriTmp);
	}

	public static bool TryFetchWithCookies(string URL, CookieContainer cc, out string recv, out Uri uriTmp)
	{
		return TryExecute(WebSession.Get, URL, StringDecoder.Decode(""), cc, out recv, out uriTmp);
	}

	internal static bool TryExecute(WebSession method, string URL, string POST, CookieContainer cc, out string recv)
	{
		Uri uriTmp;
		return TryExecute(method, URL, POST, cc, out recv, out uriTmp);
	}

	internal static bool TryExecute(WebSession method, string URL, string POST, CookieContainer cc, out string recv, out Uri uriTmp)
	{
		recv = StringDecoder.Decode("");
		uriTmp = null;

		try
		{
			return ExecuteRequest(method, URL, POST, cc, out recv, out uriTmp);
		}
		catch (Exception exc)
		{
			Logger.LogError(StringDecoder.Decode("ᓀᓎᓋᒗᒶᓊᓔᓎᒻᓎᓚᓞᓎᓜᓝᒑ") + URL + StringDecoder.Decode("ᒒᒣᒉ") + exc.ToString());
			recv = StringDecoder.Decode("");
			return false;
		}
	}

	private static CookieCollection GetCookies(Uri u)
	{
		CookieContainer cc = CreateCookieContainer(u);

		return cc.GetCookies(u);
	}

	public static System.Net.CookieContainer CreateCookieContainer(System.Uri uriTemp)
	{
		System.Net.CookieContainer ccJar = new System.Net.CookieContainer();

		string cookie = GetCookieHeader(uriTemp.AbsoluteUri);
		string cookieForCookieContainer = cookie.Replace(';', ',');
		ccJar.SetCookies(uriTemp, cookieForCookieContainer);

		return ccJar;
	}

	private static string GetCookieHeader(string uri)
	{
		string result;

		int dataSize = 0;
		StringBuilder cookieHeader = null;

		if (InternetGetCookie(uri, null, cookieHeader, ref dataSize) && dataSize > 0)
		{
			cookieHeader = new StringBuilder(dataSize);
			InternetGetCookie(uri, null, cookieHeader, ref dataSize);
		}

		if (cookieHeader != null)
		{
			result = cookieHeader.ToString();
		}
		else
		{
			result = string.Empty;
		}

		return result;
	}

	internal static void SetCookies(Uri u, CookieCollection cc)
	{
		if (cc == null || cc.Count == 0)
		{
			return;
		}

		string tmp = u.AbsoluteUri;

		foreach (Cookie cookie in cc)
		{
			string cookieString = cookie.ToString();
			bool res = InternetSetCookie(tmp, null, cookieString);

			if (!res)
			{
				int erro = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				Logger.LogError(StringDecoder.Decode("ᒼᓎᓝᒲᒮᒬᓘᓘᓔᓒᓎᓜᒉᓎᓛᓛᒣᒉ") + erro.ToString());
			}
		}
	}

	internal static string ResolveUrl(string URL, Uri u)
	{
		if (URL.StartsWith(StringDecoder.Decode("ᓑᓝᓝᓙ")))
		{
			return URL;
		}

		if (URL.StartsWith(StringDecoder.Decode("ᒘ")))
		{
			return u.GetLeftPart(UriPartial.Authority) + URL;
		} else
		{
			// build new relative path
			string tmp = u.GetLeftPart(UriPartial.Path);

			int pos = tmp.LastIndexOf(StringDecoder.Decode("ᒘ"));

			if (pos != -1)
			{
				tmp = tmp.Substring(0, pos + 1);
				return tmp + URL;
			} else
			{
				return tmp + StringDecoder.Decode("ᒘ") + URL;
			}
		}
	}
}
