using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	// The listings of an RSS 2.0 feed (an eBay search's feed): each <item>'s item number (ItemID, guid or the link's number)
	// is fetched through GetItem.
	public class RssSearch: Search
	{
		protected string sUrl = "";
		static readonly Regex ItemNumber = new Regex(@"(\d{9,19})");

		public RssSearch(): base()
		{
		}

		internal RssSearch(string sName, string sUrl, string sHighlight, bool bReplaceExistingHighlighting, string sMemo, bool bEnabled)
			: base(sName, 0, 0, -1, -1, SB.ePictureRestr.None, false, "", "", "", "", RP.eThumbnails.Show, RP.SortEnum.EndAscending,
				sHighlight, bReplaceExistingHighlighting, SB.EndingEnum.ShowAll, sMemo, bEnabled, false)
		{
			this.sUrl = sUrl ?? "";
		}

		internal RssSearch(RssSearch other): base(other)
		{
			sUrl = other.sUrl;
		}

		internal void CopyFrom(RssSearch other)
		{
			CopySearchFields(other);
			sUrl = other.sUrl;
		}

		public override object Clone()
		{
			return new RssSearch(this);
		}

		public override string ToString()
		{
			return "RSS feed \"" + Name + "\"";
		}

		[FieldInfo("Feed URL", typeof(string))]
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
				string data;
				if (!HttpCookieHelper.TryFetchWithCookies(sUrl, new CookieContainer(), out data))
					throw new Exception("Unable to fetch feed " + sUrl);
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(data);
				foreach (XmlNode item in doc.SelectNodes("/rss/channel/item"))
				{
					XmlNode idNode = item.SelectSingleNode("*[local-name()='ItemID']") ?? item["guid"] ?? item["link"];
					Match m = idNode == null ? Match.Empty : ItemNumber.Match(idNode.InnerText);
					if (m.Success && (!AddFoundItem(EbayService.GetItem(m.Value), refContainer, level, ref nFound) || (task != null && task.StopRequested())))
						break;
				}
				stats.IncrementAdded(1);
			}
			catch (Exception e)
			{
				AddError("RssSearch " + Name + ": " + e.Message);
				stats.IncrementRemoved(1);
			}
			stats.IncrementUpdated(nFound);
			EndQuery();
		}

		protected internal override bool ValueEquals(SB other)
		{
			RssSearch s = other as RssSearch;
			return s != null && base.ValueEquals(other) && string.Equals(sUrl, s.sUrl);
		}

		protected internal override string ToString(bool bFull)
		{
			return "RSS Search " + base.ToString(bFull) + "Feed: " + sUrl + "\n";
		}
	}
}
