using StringCollection = System.Collections.Specialized.StringCollection;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using eBay.Service.Core.Soap;

internal class PagedSearchResults : IEnumerable
{
	public PagedSearchResults(string name, string url, ZalvoTra.Task task)
	{
		this.name = name;
		this.url = url;
		this.task = task;
	}

	public IEnumerator GetEnumerator()
	{
		AmountConverter.Initialize();
		return new PageEnumerator(this, name, url, task);
	}

	private string name;
	private string url;
	private ZalvoTra.Task task;

	private class PageEnumerator : IEnumerator
	{
		public PageEnumerator(PagedSearchResults outer, string name, string url, ZalvoTra.Task task)
		{
			this.outer = outer;
			this.name = name;
			this.url = url;
			this.task = task;
		}
		public object Current
		{
			get
			{
				// Extract and process the ItemIDs from the page
				StringCollection itemIDs = FetchIDs();
				ItemTypeCollection items = EbayService.GetItemsParallel(itemIDs, task);
				if (items.Count > 0)
				{
					// Print out some flavor for what that we got
					ZalvoTra.Prospector.SetStatusText(string.Format(StringDecoder.Decode("ᒻᓎᓝᓛᓒᓎᓟᓎᓍᒉᓒᓝᓎᓖᓜᒉᓤᒙᓦᒖᓤᒚᓦᒉᓏᓘᓛᒉᓌᓊᓙᓝᓞᓛᓎᓍᒉᓜᓎᓊᓛᓌᓑᒉᒋᓤᒛᓦᒋᒗᒗᒗ"), count + 1, count + items.Count, name));
					count += items.Count;
				}
				
				// return the result
				return items;
			}
		}

		public bool MoveNext()
		{
			// See if they have requested a cancel
			if (task != null && task.StopRequested()) return false;

			// Require a refresh if we're on the next page of the listing
			if (!started)
				started = true;
			else if (!FindNextPageLink(responseBody))
				return false;
			else
				url = FollowURL(lastResponseUri);

			return true;
		}
		public void Reset()
		{
			throw new NotImplementedException(StringDecoder.Decode("ᒻᓎᓙᓕᓊᓢᒼᓎᓊᓛᓌᓑᒾᓛᓕᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒻᓎᓜᓎᓝ"));
		}

		// Determines the (unique) IDs of the items on the current search page
		private StringCollection FetchIDs()
		{
			// The list of IDs we'll return
			StringCollection itemIDs = new StringCollection();

			// Use a new cookie container for each page
			CookieContainer newCookies = new CookieContainer();

			try
			{
				// Fetch the listing page and process results
				if (LoadURL(HttpCookieHelper.WebSession.Default, url, "", newCookies, out responseBody, out lastResponseUri))
				{
					// A form on the page has to be submitted before the results show
					Match formMatch = Regex.Match(responseBody, StringDecoder.Decode("ᒥᓏᓘᓛᓖᓄᓇᒧᓆᒓᒨᒼᓒᓐᓗᒲᓗᒯᓘᓛᓖ"), RegexOptions.Singleline | RegexOptions.IgnoreCase);
					StringBuilder formLog = new StringBuilder();

					if (formMatch.Success)
					{
						FormSubmitter.Submit(ref responseBody, ref lastResponseUri, StringDecoder.Decode("ᒼᓒᓐᓗᒲᓗᒯᓘᓛᓖ"), newCookies, ZalvoTra.eBayUser.GetUserName(), "", ZalvoTra.eBayUser.GetPassword(), 0m, 0, formLog);

						// A second form may follow the first one
						formMatch = Regex.Match(responseBody, StringDecoder.Decode("ᒥᓏᓘᓛᓖᒗᒓᒨᒪᓍᓞᓕᓝᒵᓘᓐᓒᓗ"), RegexOptions.Singleline | RegexOptions.IgnoreCase);
						if (formMatch.Success)
						{
							string formPattern = StringDecoder.Decode("ᒥᓏᓘᓛᓖᓄᓇᒧᓆᒓᒨᓊᓌᓝᓒᓘᓗᓅᓜᒓᒦᓅᓜᒓᒋᒑᓑᓝᓝᓙᒣᒘᒘᓌᓐᓒᒚᓄᓇᒧᓆᒓᒨᒒᒋᒗᒓᒨᒥᒘᓏᓘᓛᓖᒧ");
							if (!FormSubmitter.Submit(ref responseBody, ref lastResponseUri, StringDecoder.Decode("ᒪᓍᓞᓕᓝᒬᓘᓗᓜᓎᓗᓝ"), formPattern, newCookies, "", "", "", 0m, 0, formLog))
							{
								Logger.LogError(StringDecoder.Decode("ᒻᓎᓙᓕᓊᓢᒼᓎᓊᓛᓌᓑᒾᓛᓕᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒰᓎᓝᒲᓝᓎᓖᒲᓍᓜᒣᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓐᓒᓟᓎᒉᓊᓍᓞᓕᓝᒉᓌᓘᓗᓜᓎᓗᓝ"));
								return itemIDs;
							}
							if (!LoadURL(HttpCookieHelper.WebSession.Default, url, "", newCookies, out responseBody, out lastResponseUri))
								return itemIDs;
						}
					}

					// Parse all the links we hit off of this page to get the itemIDs
					MatchCollection itemLinks = Regex.Matches(responseBody, StringDecoder.Decode("ᒘᒑᓅᓍᓤᒡᒕᓦᒒᓅᒨᓌᓖᓍᒦᒿᓒᓎᓠᒲᓝᓎᓖ"), RegexOptions.Singleline);

					// Fall back to a looser pattern if nothing matched
					if (itemLinks.Count == 0)
					{
						itemLinks = Regex.Matches(responseBody, StringDecoder.Decode("ᓒᓝᓎᓖᓄᓃᒦᓆᒑᓅᓍᒔᒒ"), RegexOptions.Singleline);
					}
					
					foreach (Match itemLink in itemLinks)
					{
						string itemID = itemLink.Groups[1].Value;
						if (itemID.Length >= 5)
						{
							if (!itemIDs.Contains(itemID))
							{
								itemIDs.Add(itemID);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				AmountConverter.ReportException(StringDecoder.Decode("ᒻᓎᓙᓕᓊᓢᒼᓎᓊᓛᓌᓑᒾᓛᓕᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒰᓎᓝᒲᓝᓎᓖᒲᓍᓜ"), e);
				throw;
			}

			// Return the fetched links
			return itemIDs;
		}

		// Loads a URL, adding the required parameters first
		private bool LoadURL(HttpCookieHelper.WebSession session, string url, string data, CookieContainer cookies, out string output, out Uri uri)
		{
			if (TemporaryBrokenURL(url))
				AddUrlParameters(ref url, StringDecoder.Decode("ᓏᓜᓘᓘ"), StringDecoder.Decode("ᓏᓜᓘᓙ"), StringDecoder.Decode("ᒛ"));

			output = "";
			uri = null;
			try
			{
				return HttpCookieHelper.ExecuteRequest(session, url, data, cookies, out output, out uri);
			}
			catch (Exception e)
			{
				Logger.LogError(StringDecoder.Decode("ᒻᓎᓙᓕᓊᓢᒼᓎᓊᓛᓌᓑᒾᓛᓕᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒶᓊᓔᓎᒻᓎᓚᓞᓎᓜᓝᒑ") + url + StringDecoder.Decode("ᒒᒣᒉ") + e.ToString());
				output = "";
				return false;
			}
		}

		// Does this URL need the extra parameters?
		private static bool TemporaryBrokenURL(string url)
		{
			return (url.IndexOf(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᒗᓎᓋᓊᓢ")) != -1);
		}

		// Adds the supplied parameters with the supplied value to the URL
		private static void AddUrlParameters(ref string url, string param1, string param2, string value)
		{
			bool bInitial = (url.IndexOf(StringDecoder.Decode("ᓈᓀᒙ")) != -1);

			// Place a separator at the end of the URL to receive parameters, if required
			if (!bInitial && url.IndexOf(StringDecoder.Decode("ᒨ")) == -1)
				url = url + StringDecoder.Decode("ᒨ");

			// Add the parameter
			AddUrlParameters(ref url, bInitial, param1, value);

			// Add extra parameters as required
			if (param2.Length > 0)
				AddUrlParameters(ref url, bInitial, param2, value);
		}
		private static void AddUrlParameters(ref string url, bool bAdd, string param, string value)
		{
			if (url.IndexOf(param) == -1)
			{
				if (bAdd)
					url = url + StringDecoder.Decode("ᒺᒺ") + param + StringDecoder.Decode("ᓃ") + value;
				else
					url = url + StringDecoder.Decode("ᒏ") + param + StringDecoder.Decode("ᒦ") + value;
			}
			else
			{
				Match existing = Regex.Match(url, param + StringDecoder.Decode("ᒑᓃᓥᒦᓥᒎᒜᒭᒒ") + value, RegexOptions.IgnoreCase);
				if (!existing.Success)
					url = Regex.Replace(url, param + StringDecoder.Decode("ᒑᓃᓥᒦᓥᒎᒜᒭᒒᒑᓅᓍᒔᒒ"), bAdd ? (param + StringDecoder.Decode("ᓃ") + value) : (param + StringDecoder.Decode("ᒦ") + value));
			}
		}

		// Looks for the link to the next page
		private bool FindNextPageLink(string html)
		{
			nextPageLink = Regex.Match(html, NextPagePattern, RegexOptions.Singleline | RegexOptions.RightToLeft);
			return nextPageLink.Success;
		}

		private static string NextPagePattern
		{
			get
			{
				return StringDecoder.Decode("ᒥᓊᓅᓜᒔᓑᓛᓎᓏᒦᒋᒑᓄᓇᒧᒉᓆᒓᒨᒒᒋᒗᒓᒨᒥᓒᓖᓐᓅᓜᓄᓇᒧᓆᒓᒨᒑᓒᓌᓘᓗᒻᓝᒪᓛᓛᓘᓠᓈᒛᒙᓡᒛᒙᓥᓋᓝᓗᓜᓚᓞᓊᓛᓎᓛᓝᒪᓛᓛᓘᓠᒗᓐᓒᓏᒒ");
			}
		}

		// Gets the URL from the "next page" link we determined exists, and remembers it
		private string FollowURL(Uri current)
		{
			string linkURL = HtmlMinifier.DecodeEntities(nextPageLink.Groups[1].Value);
			if (linkURL.StartsWith(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘ")))
			{
				url = linkURL;
			}
			else
			{
				// Extract the hostname etc. from the current URL
				string hostname, path;
				GetUrlBase(current, out hostname, out path);

				// Combine the parts 
				if (linkURL.StartsWith(StringDecoder.Decode("ᒘ")))
					url = hostname + linkURL;
				else
					url = hostname + path + StringDecoder.Decode("ᒘ") + linkURL;
			}
			return url;
		}
		static private void GetUrlBase(Uri full, out string hostname, out string path)
		{
				hostname = full.GetLeftPart(UriPartial.Authority);
				path = full.AbsolutePath;

				Match typeName = Regex.Match(path, StringDecoder.Decode("ᒑᒗᒓᒒᒘ"));
				if (typeName.Success)
				{
					path = typeName.Groups[1].Value;
				}
		}
	
		// Variables used to track the enumeration
		string name, url;
		ZalvoTra.Task task;
		bool started = false;
		int count;

		// Outer class holding us
		PagedSearchResults outer;

		// Result from FetchIDs
		Match nextPageLink = null;
		private Uri lastResponseUri = null;
		string responseBody = "";
	}
}
