/*
 * Looks up listings for one product code and merges the matches into the search's item set.
 * InitStatics must supply the WatchList before any Query, because every fetched item is checked
 * against it. Query builds a request URL from the code and code type, fetches it with a fresh
 * CookieContainer and parses the reply with ProductLookup. It keeps watched items and those
 * passing MatchItem, then always runs NewListingNotifier and marks the search Updated. Fetch and
 * parse failures go through HandleIndivSubError and count as one removal.
 */
using System;
using System.Net;

using mshtml;

using eBay.Service.Core.Soap;
    
using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	public class HalfSearch: Search
	{
		/// <summary>
		/// A value of this type is formatted into the request URL alongside the product code.
		/// </summary>
		public enum eProductCodeType
		{
			ISBN = 0,
			EAN,
			UPC,
		}

		protected string prodCode = "";
		protected eProductCodeType prodCodeType;

		/// <summary>
		/// Shared by all instances, set only by InitStatics, and null until that call.
		/// </summary>
		private static WatchList del;

		public static void InitStatics(WatchList watchList)
		{
			del = watchList;
		}

		public HalfSearch(): base()
		{
		}

		/// <summary>
		/// Fixes every base filter not exposed here: -1 for both bid bounds, no picture
		/// restriction, empty text filters, thumbnails shown, price-ascending sort, all endings and
		/// no subtractive mode.
		/// </summary>
		internal HalfSearch(
            string sName, 
            string prodCode,
			eProductCodeType prodCodeType,
            double nMinPrice, 
            double nMaxPrice, 
            string sHighlight,
			bool bReplaceExistingHighlighting,
            string sMemo,
            bool bEnabled
            ): base(
            sName,
            nMinPrice,
            nMaxPrice,
            -1,
            -1,
            SB.ePictureRestr.None,
            false,
            "",
            "",
            "",
            "",
            RP.eThumbnails.Show,
            RP.SortEnum.PriceAscending,
            sHighlight,
			bReplaceExistingHighlighting,
            SB.EndingEnum.ShowAll,
			sMemo,
            bEnabled,
			false
            )
		{
			this.prodCode = prodCode;
			this.prodCodeType = prodCodeType;
		}
		
		internal HalfSearch(HalfSearch other): base(other)
		{
			prodCode = other.prodCode;
			prodCodeType = other.prodCodeType;
		}

		internal void CopyFrom(HalfSearch other)
		{
			CopySearchFields(other);
            prodCode = other.prodCode;
			prodCodeType = other.prodCodeType;
		}

		public override object Clone()
		{
			return new HalfSearch(this);
		}

		public override string ToString()
		{
			return StringDecoder.Decode("ᒱᓊᓕᓏᒗᓌᓘᓖᒉᓜᓎᓊᓛᓌᓑᒉᒋ") + Name + StringDecoder.Decode("ᒋ");
		}

		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			Prospector.SetStatusText(StringDecoder.Decode("ᒶᓊᓔᓒᓗᓐᒉᓚᓞᓎᓛᓢᒉᓏᓘᓛᒉ") + ToString() + StringDecoder.Decode("ᒗᒗᒗ"));

			try
			{
				// Forces a full garbage collection before each fetch.
				GC.Collect();
				string url = String.Format(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓘᓙᓎᓗᒗᓊᓙᓒᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓜᓑᓘᓙᓙᓒᓗᓐᒨᓊᓙᓙᓒᓍᒦᒫᒪᓂᒹᒻᒸᒼᒹᒮᒬᓀᒚᒞᒳᒶᒬᒞᒝᒟᓀᒻᒢᒟᒚᒠᓃᒞᒛᒞᒶᒏᓟᓎᓛᓜᓒᓘᓗᒦᒞᒢᒞᒏᓌᓊᓕᓕᓗᓊᓖᓎᒦᒯᓒᓗᓍᒱᓊᓕᓏᒹᓛᓘᓍᓞᓌᓝᓜᒏᓛᓎᓜᓙᓘᓗᓜᓎᓎᓗᓌᓘᓍᓒᓗᓐᒦᓁᒶᒵᒏᒹᓛᓘᓍᓞᓌᓝᒲᒭᒗᒿᓊᓕᓞᓎᒦᓤᒙᓦᒏᒹᓛᓘᓍᓞᓌᓝᒲᒭᒗᓝᓢᓙᓎᒦᓤᒚᓦᒏᒲᓗᓌᓕᓞᓍᓎᒼᓎᓕᓎᓌᓝᓘᓛᒦᒲᓝᓎᓖᓜ"), prodCode, prodCodeType);
				// A new container is made per query, so no cookies carry over between runs.
				CookieContainer cc = new CookieContainer();
				string data;
                int nMatched = 0;
				bool bRetrieved = HttpCookieHelper.TryFetchWithCookies(url, cc, out data );
                if ( !bRetrieved )
                {
					// Throwing here sends control to the catch below, which records the error and
					// one removal.
					throw new Exception(StringDecoder.Decode("ᒾᓗᓊᓋᓕᓎᒉᓝᓘᒉᓏᓎᓝᓌᓑᒉᒱᓊᓕᓏᒗᓌᓘᓖᒉᓛᓎᓜᓞᓕᓝᓜᒉ") + url);
                }
                ProductLookup xmlh = new ProductLookup(prodCode, prodCodeType, data);
                foreach ( ListingItemParser it in xmlh.Items )
                {
                    if ( task != null && task.StopRequested() )
                    {
                        break;
                    }
                    // Watched items skip MatchItem entirely, so they are kept even when MatchItem
                    // would reject them.
                    bool bWatchMatched = del.ContainsItem(it.ItemID);
                    bool bMatched = bWatchMatched || MatchItem(it);
                    if ( bMatched )
                    {
                        nMatched++;
                        eBayItem bItem;
                        if ( bWatchMatched )
                        {
                            // Reuses the watch list's own item object, refreshed from the summary,
                            // so allItems and the watch list hold the same instance.
                            bItem = del.FindItem(it.ItemID);
                            bItem.ApplySummaryItem(it);
                        }
                        else
                        {
                            bItem = ItemCache.FromItemRefreshing(it);
                        }
                        if ( !allItems.Contains(bItem) )
                        {
                            allItems.Add(bItem);
                        }
                        bItem.AddSubscriber(refContainer);
                        if ( ReplaceExistingHighlighting )
                        {
                            if ( HighlightIt )
                                SB.highlightList.UpdateEntry(bItem.ItemID, Highlight, bItem.AmazonTag());
                            else
                                SB.highlightList.UpdateEntry(bItem.ItemID);
                        }
                        else
                        {
                            if ( !SB.highlightList.ContainsEntry(bItem.ItemID) && HighlightIt )
                                SB.highlightList.UpdateEntry(bItem.ItemID, Highlight, bItem.AmazonTag());
                        }
                    }
                }
                if ( bRetrieved )
                {
                    // Adds the kept-item count to updated and counts this search once as added.
                    stats.IncrementUpdated(nMatched);
                    stats.IncrementAdded(1);
                }
                else
                {
                    stats.IncrementRemoved(1);
                }
            }
			catch ( Exception e )
			{
				HandleIndivSubError(e);
                stats.IncrementRemoved(1);
			}
			Logger.LogDebug(StringDecoder.Decode("ᒹᓛᓎᒉᒰᓎᓝᒷᓎᓠᒲᓝᓎᓖᓜᒉᓏᓘᓛᒉᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑᒉ") + Name);
			// Runs even after a failed fetch, over whatever allItems already held.
			NewListingNotifier.FilterNewItems(allItems, false, ref dtMRListed, ref dtLastUpdate, ref newListings);
			Logger.LogDebug(StringDecoder.Decode("ᒷᓎᓠᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓏᓘᓛᒉᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑᒉ") + Name + StringDecoder.Decode("ᒣᒉᓑᓊᓟᓎᒉ") + newListings.Count.ToString());
			Logger.LogDebug(StringDecoder.Decode("ᒹᓘᓜᓝᒉᒰᓎᓝᒷᓎᓠᒲᓝᓎᓖᓜᒉᓏᓘᓛᒉᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑᒉ") + Name);
			
			// Never UpdatedButTruncated here, because this search applies no result cap.
			EnableState = Search.eEnableState.Updated;
			bUpdated = true;

			Prospector.SetStatusText("");
		}

		private void HandleIndivSubError(Exception e)
		{
			// Formats the name, code type, code and exception message into one line.
			string errMsg = String.Format(StringDecoder.Decode("ᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑᒑᓤᒙᓦᒕᒉᓤᒚᓦᒉᓤᒛᓦᒒᒣᒉᓤᒜᓦ"), Name, prodCodeType, prodCode, e.Message);
			lock ( errors )
			{
				errors.Add(errMsg);
			}
			Logger.LogError(errMsg);
		}

		protected internal override bool ValueEquals(SB other)
		{
			return
				(other is HalfSearch) &&
				base.ValueEquals(other) &&
				String.Equals(prodCode, ((HalfSearch)other).prodCode) &&
				prodCodeType == ((HalfSearch)other).prodCodeType
				;
		}

		protected internal override string ToString(bool bFull)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendFormat(StringDecoder.Decode("ᒱᓊᓕᓏᒗᓌᓘᓖᒉᓜᓎᓊᓛᓌᓑᒉᓏᓘᓛᒉᓤᒙᓦᒉᓤᒚᓦᑳ"), prodCodeType, prodCode);
			sb.AppendFormat(StringDecoder.Decode("ᒷᓊᓖᓎᒣᒉᓤᒙᓦᑳ"), Name);
			sb.AppendFormat(StringDecoder.Decode("ᒲᓍᒣᒉᓤᒙᓦᑳ"), GUID);
			// The short form skips optional lines: Enabled appears only when the search is
			// disabled, prices only above zero, and the memo only when non-empty. bFull prints
			// them all.
			if ( bFull || !Enabled )
				sb.AppendFormat(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍᒣᒉᓤᒙᓦᑳ"), Enabled);
			if ( bFull || MinPrice > 0 )
				sb.AppendFormat(StringDecoder.Decode("ᒶᓒᓗᒉᓙᓛᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), MinPrice);
			if ( bFull || MaxPrice > 0 )
				sb.AppendFormat(StringDecoder.Decode("ᒶᓊᓡᒉᓙᓛᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), MaxPrice);
			if ( bFull || Memo.Length > 0 )
				sb.AppendFormat(StringDecoder.Decode("ᒶᓎᓖᓘᒣᒉᓤᒙᓦᑳ"), Memo);
			return sb.ToString();
		}

		[FieldInfo("Product code",typeof(string))]
		public string ProductCode
		{
			get
			{
				return prodCode;
			}
			set
			{
				prodCode = value;
			}
		}

		[FieldInfo("Product code type",typeof(eProductCodeType))]
		public eProductCodeType ProductCodeType
		{
			get
			{
				return prodCodeType;
			}
			set
			{
				prodCodeType = value;
			}
		}

	}
}
