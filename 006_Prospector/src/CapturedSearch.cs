using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	// The listings of a search page captured from the browser: the page at Url (and the pages its Next links lead to)
	// is read for item links, and each item is fetched through GetItem.
	public class CapturedSearch: Search
	{
		protected string sUrl = "";
		const int MaxPages = 20;
		static readonly Regex ItemLink = new Regex(@"(?:[?&;]item=|/)(\d{9,19})(?=\?cmd=ViewItem|[""'?#&])", RegexOptions.IgnoreCase);
		static readonly Regex NextLink = new Regex(@"<a[^>]+href\s*=\s*[""']([^""']+)[""'][^>]*>(?:(?!</a>).)*?Next", RegexOptions.IgnoreCase | RegexOptions.Singleline);

		public CapturedSearch(): base()
		{
		}

		internal CapturedSearch(string sName, string sUrl, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids,
			SB.ePictureRestr picRestr, bool bNewOnly, string sInclude, string sExclude, string sMustMatch, string sMustNotMatch,
			RP.eThumbnails thumbnails, RP.SortEnum displayOrder, string sHighlight, bool bReplaceExistingHighlighting,
			SB.EndingEnum ending, string sMemo, bool bEnabled, bool bSubtractive)
			: base(sName, nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch,
				thumbnails, displayOrder, sHighlight, bReplaceExistingHighlighting, ending, sMemo, bEnabled, bSubtractive)
		{
			this.sUrl = sUrl ?? "";
		}

		internal CapturedSearch(CapturedSearch other): base(other)
		{
			sUrl = other.sUrl;
		}

		internal void CopyFrom(CapturedSearch other)
		{
			CopySearchFields(other);
			sUrl = other.sUrl;
		}

		public override object Clone()
		{
			return new CapturedSearch(this);
		}

		public override string ToString()
		{
			return "captured search \"" + Name + "\"";
		}

		[FieldInfo("Url", typeof(string))]
		public string Url
		{
			get { return sUrl; }
			set { sUrl = value ?? ""; }
		}

		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			bItemsRemaining = false;
			Prospector.SetStatusText("Making query for " + ToString() + "...");
			int nFound = 0;
			try
			{
				HashSet<string> seen = new HashSet<string>();
				CookieContainer cc = new CookieContainer();
				string url = sUrl;
				for (int nPage = 0; url != null && nPage < MaxPages; nPage++)
				{
					string data;
					if (!HttpCookieHelper.TryFetchWithCookies(url, cc, out data))
						throw new Exception("Unable to fetch captured page " + url);
					foreach (Match m in ItemLink.Matches(data))
					{
						string id = m.Groups[1].Value;
						if (!seen.Add(id))
							continue;
						if (!AddFoundItem(EbayService.GetItem(id), refContainer, level, ref nFound) || (task != null && task.StopRequested()))
						{
							url = null;
							break;
						}
					}
					Match next = url == null ? Match.Empty : NextLink.Match(data);
					url = next.Success ? new Uri(new Uri(url), HttpUtility.HtmlDecode(next.Groups[1].Value)).AbsoluteUri : null;
				}
				stats.IncrementAdded(1);
			}
			catch (Exception e)
			{
				AddError("CapturedSearch " + Name + ": " + e.Message);
				stats.IncrementRemoved(1);
			}
			stats.IncrementUpdated(nFound);
			EndQuery();
		}

		protected internal override bool ValueEquals(SB other)
		{
			CapturedSearch s = other as CapturedSearch;
			return s != null && base.ValueEquals(other) && string.Equals(sUrl, s.sUrl);
		}

		protected internal override string ToString(bool bFull)
		{
			return "Captured Search " + base.ToString(bFull) + "Url: " + sUrl + "\n";
		}
	}
}
