/*
 * Lays out result listings as a report of rows, each holding up to ItemsPerRow items side by side.
 * Iterate filters out hidden items and groups the rest into rows, either in list order across then
 * down, or in columns read top to bottom. AddHtml_Row then writes one row. It emits a title group
 * with an optional thumbnail, then one group per enabled detail, with one cell per item in each
 * group so the items line up as columns. While a row is built its items hold a shared lock, and
 * once done they are added to displayedItems.
 */
using System;
using System.Collections;
using System.Text;

using ZalvoTra;

/// <summary>
/// Output the listings in report format
/// </summary>
class ReportFormatter : TileResultFormatter
{
    /// <summary>
    /// The report config is handed to the tile base and read back through Config, which is cast to
    /// ResultFormatterReportCfg wherever report-only settings are needed.
    /// </summary>
    internal ReportFormatter(ResultFormatterReportCfg cfg) : base(cfg) { }
    #region report
    /// <summary>
    /// Only items from nStart to nEnd, both inclusive, are considered. In the down-then-across
    /// branch, iterState must be an IntPair whose Second() gives the number of rows to emit.
    /// </summary>
    protected override void Iterate(StringBuilder sb, string sPgName, bool bNewListingsPg,
        ResultPage rp, ArrayList items, int nStart, int nEnd, bool bShowHide, ResultPage.eThumbnails thumbnails, 
        bool bHideBidders, ref int nCounter, ref ArrayList displayedItems, ref object iterState)
    {
        ResultFormatterReportCfg rptCfg = (ResultFormatterReportCfg)Config;
        // Reused buffer for the items of the row being built, cleared after each row is written.
        ArrayList rowItems = new ArrayList();
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒚᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒧ"));

        if (rptCfg.LayoutOrder == ResultFormatterReportCfg.eLayoutOrder.AcrossThenDown)
        {
            for (int i = nStart; i <= nEnd; i++)
            {
                eBayItem item = (eBayItem)items[i];
                // Hidden items are skipped before counting, so a row is filled with ItemsPerRow
                // visible items rather than ItemsPerRow list positions.
                if (ListingFormatter.IsItemVisible(item, bShowHide)) //### filter unwanted rows ###
                {
                    rowItems.Add(item);
                    if (rowItems.Count == rptCfg.ItemsPerRow)
                    {
                        // Once a row is full it is written and the buffer is emptied for the next
                        // one.
                        AddHtml_Row(sb, sPgName, bNewListingsPg, rp, rowItems, thumbnails, bHideBidders, ref nCounter, ref displayedItems);
                        rowItems.Clear();
                    }
                }
            }
            // Leftover items form a last, shorter row. For example, 7 visible items with 3 per row
            // give rows of 3, 3 and 1.
            if (rowItems.Count > 0)
            {
                AddHtml_Row(sb, sPgName, bNewListingsPg, rp, rowItems, thumbnails, bHideBidders, ref nCounter, ref displayedItems);
            }
        }
        else
        {
            IntPair itr = (IntPair)iterState;
            // All visible items are gathered first because a column layout needs random access by
            // index, not a single pass.
            ArrayList visibleItems = new ArrayList();
            for (int j = nStart; j <= nEnd; j++)
            {
                if (ListingFormatter.IsItemVisible((eBayItem)items[j], bShowHide))
                    visibleItems.Add(items[j]);
            }
            for (int i = 0; i < itr.Second(); i++)
            {
                for (int col = 0; col < rptCfg.ItemsPerRow; col++)
                {
                    // Item index is row plus column times row count. With 7 visible items, 3 per
                    // row and Second() equal to 3, row 0 gets items 0, 3 and 6, row 1 gets 1 and
                    // 4, and row 2 gets 2 and 5.
                    int itemNo = i + col * itr.Second();
                    if (itemNo < visibleItems.Count)
                    {
                        rowItems.Add(visibleItems[itemNo]);
                    }
                }
                // Rows past the end of the visible items gather nothing and are not written, so
                // Iterate never passes AddHtml_Row an empty row.
                if (rowItems.Count > 0)
                {
                    AddHtml_Row(sb, sPgName, bNewListingsPg, rp, rowItems, thumbnails, bHideBidders, ref nCounter, ref displayedItems);
                }
                rowItems.Clear();
            }
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
    }
    #endregion

    #region "helpers"
    /// <summary>
    /// Writes one report row for rowItems. Widths come from integer division by the item count, so
    /// an empty rowItems would throw DivideByZeroException.
    /// </summary>
    protected override void AddHtml_Row(StringBuilder sb, string sPgName, bool bNewListingsPg,
        ResultPage rp, ArrayList rowItems, ResultPage.eThumbnails thumbnails,
        bool bHideBidders, ref int nCounter, ref ArrayList displayedItems)
    {
        ResultFormatterReportCfg rptCfg = (ResultFormatterReportCfg)Config;
        // Every item takes a shared lock before anything is read, and the finally block releases
        // them all, even if building the markup throws.
        try
        {
            // hold the items while the row is built
            foreach (eBayItem item in rowItems)
                item.EnterLockShared(-1);
            
            int nRItems = rowItems.Count;
            // Share of the full width the row takes. For 2 items with 3 per row it is 2*100/3 =
            // 66, so a short last row stays narrower.
            int nWidthPC = nRItems * 100 / rptCfg.ItemsPerRow;
            // With 2 items each gets 100/2 = 50, split into nWidthEachA = 12 for the thumbnail and
            // nWidthEachB = 38 for title and text.
            int nWidthEach = 100 / nRItems;
            int nWidthEachA = nWidthEach/4;
            int nWidthEachB = nWidthEach - nWidthEachA;

            //col 1: thumbnail + title + description
            sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒧ"));
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓘᓕᓜᒦᓤᒚᓦᒧ"), nWidthPC, nRItems);

            //≤======== ITERS ========≥
            bool bShowBids_ = false, bShowNotesC_ = false,
                bShowSellerF_ = false, bShowShippingF_ = false, bShowDescC_ = false;

            // Counts the title group plus each detail group emitted below, and is passed into the
            // thumbnail cell markup with the thumbnail width.
            int nCols = 1; // title

            // A detail group is written only if at least one item in this row has data for it.
            // These flags scan the row once so that nCols matches the groups actually emitted.
            foreach (eBayItem item in rowItems)
            {
                if (!bShowBids_ && ListingFormatter.BidLedger.GetBid(item.ItemID) != null) bShowBids_ = true;
                if (!bShowNotesC_ && ListingFormatter.ItemNotes.HasNote(item.ItemID)) bShowNotesC_ = true;
                if (!bShowShippingF_ && item.HasShippingText()) bShowShippingF_ = true;
                if (!bShowSellerF_ && item.SellerName() != null && item.SellerName().Length > 0) bShowSellerF_ = true;
                if (!bShowDescC_ && !item.HasUnknownTag() && item.GetSpecific(StringDecoder.Decode("ᓍᓎᓜᓌ")).Length > 0) bShowDescC_ = true;
            }

            // These checks must match the conditions on the groups written below. If a condition
            // is changed in one place and not the other, nCols no longer agrees with the groups in
            // the row.
            if (Config.ShowPrice) nCols++;
            if (Config.ShowBids) nCols++;
            if (Config.ShowStart) nCols++;
            if (Config.ShowEnd) nCols++;
            if (Config.ShowTimeLeft) nCols++;
            if (bShowBids_) nCols++;
            if (Config.ShowNotes)
                if (bShowNotesC_) nCols++;
            if (Config.ShowShipping)
                if (bShowShippingF_) nCols++;
            if (Config.ShowSeller)
                if (bShowSellerF_) nCols++;
            if (Config.ShowDesc)
                if (bShowDescC_) nCols++;
            if (Config.AreSPsShown) nCols++; //action panel
            //≤========================≥

            sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
            // First group: each item gets an optional thumbnail cell and a cell with its title,
            // tooltip text, tag-dependent script and optional item ID.
            foreach (eBayItem item in rowItems)
            {
                //thumbnail
                if (Config.ShowThumbnail && thumbnails != ResultPage.eThumbnails.DontShow)
                {
                    // Thumbnails are drawn only if both the config and the page allow them.
                    // ReduceToPicIcon swaps the full image for a small icon.
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓛᓘᓠᓜᓙᓊᓗᒦᓤᒙᓦᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒚᓦᒎᒐᒧ"), nCols, nWidthEachA);

                    sb.Append(thumbnails == ResultPage.eThumbnails.ReduceToPicIcon ? item.BuildIconHtml() : item.BuildImageHtml());

                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }

                //title + desc
                sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐ"), nWidthEachB);

                // Highlighted items get their stored style appended into the open cell tag before
                // it is closed.
                if (ListingFormatter.HighlightedItems.Contains(item.ItemID))
                {
                    sb.Append(StringDecoder.Decode("ᒉᓋᓐᓌᓘᓕᓘᓛᒦᒐᒌ"));
                    sb.Append(ListingFormatter.HighlightedItems.GetStyle(item.ItemID));
                    sb.Append(StringDecoder.Decode("ᒐ"));
                }
                sb.Append(StringDecoder.Decode("ᒧ"));

                sb.Append(StringDecoder.Decode("ᒥᓍᓒᓟᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒧ"));
                AddHtml_NewListing(sb, bNewListingsPg, rp, item);
                //first line: links
                sb.Append(item.BuildTooltipText());
                if (Config.ShowPayPal && item.AcceptsPayPal())
                    ListingFormatter.AppendScriptOne(sb);
                // Only the first matching tag adds its script, so an item with several of these
                // tags gets just one.
                if (item.HasTagOne())
                    ListingFormatter.AppendScriptTwo(sb);
                else if (item.HasTagTwo())
                    ListingFormatter.AppendScriptThree(sb);
                else if (item.IsAmazonItem())
                    ListingFormatter.AppendScriptFour(sb);
                else if (item.HasTagFour())
                    ListingFormatter.AppendScriptFive(sb);
                // The ID is only written for items with the unknown tag or tag one.
                if (Config.ShowItemId)
                    if (item.HasUnknownTag() || item.HasTagOne())
                    {
                        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧᒉᒑ"));
                        sb.Append(item.ItemID);
                        sb.Append(StringDecoder.Decode("ᒒ"));
                        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
                    }
                sb.Append(StringDecoder.Decode("ᒥᒘᓍᓒᓟᒧ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
            }
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));

            //col 2: price
            if (Config.ShowPrice)
            {
                // Each detail group follows the same pattern: open the group, add one cell per
                // item in rowItems order, then close it.
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    item.CurrentPriceAmount();
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒧ"));
                    AddDetail(sb, StringDecoder.Decode("ᒹᓛᓒᓌᓎ"), GetItemDetails(item));
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            //col 3: bids
            if (Config.ShowBids)
            {
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    item.BidCount();
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒧ"));
                    // Items without the unknown tag show a fixed placeholder instead of their bid
                    // count. The start, end and time-left groups below follow the same rule.
                    AddDetail(sb, StringDecoder.Decode("ᒫᓒᓍᓜ"),
                        !item.HasUnknownTag() ? StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ") : item.BidCount().ToString());
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            //col 4: start time
            if (Config.ShowStart)
            {
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    // The start time is shown for items with the unknown tag or those within seven
                    // days. All others get the placeholder.
                    if (item.HasUnknownTag() || item.IsWithinSevenDays())
                    {
                        DateTime dt = item.StartTime();
                        AddDetail(sb, StringDecoder.Decode("ᒼᓝᓊᓛᓝᓎᓍ"), FormatTime(dt));
                    }
                    else
                    {
                        AddDetail(sb, StringDecoder.Decode("ᒼᓝᓊᓛᓝᓎᓍ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            //col 5: end time
            if (Config.ShowEnd)
            {
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    if (item.HasUnknownTag())
                    {
                        DateTime dtEnd = item.EndTime;
                        // The label changes once the end time has passed, judged against local
                        // DateTime.Now.
                        AddDetail(sb, dtEnd < DateTime.Now ? StringDecoder.Decode("ᒮᓗᓍᓎᓍᒉ") : StringDecoder.Decode("ᒮᓗᓍᓜ"), FormatTime(dtEnd));
                    }
                    else
                    {
                        AddDetail(sb, StringDecoder.Decode("ᒮᓗᓍᓜ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            //col 6: time left
            if (Config.ShowTimeLeft)
            {
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    if (item.HasUnknownTag())
                    {
                        DateTime end = item.EndTime;
                        bool DoneEarly = end < DateTime.Now;
                        // An ended listing is shown here only if the end-time group is off, so the
                        // end time is not written twice. If both are on, the cell is left empty
                        // and AddDetail is not called.
                        bool ShowIt = !DoneEarly || (DoneEarly && !Config.ShowEnd);
                        if (ShowIt)
                            AddDetail(sb, DoneEarly ? StringDecoder.Decode("ᒮᓗᓍᓎᓍᒉ") : StringDecoder.Decode("ᒽᓒᓖᓎᒏᓗᓋᓜᓙᒤᓕᓎᓏᓝᒏᓗᓋᓜᓙᒤ"),
                                DoneEarly ? FormatTime(end) : ListingFormatter.FormatCountdown(end));
                    }
                    else
                    {
                        AddDetail(sb, StringDecoder.Decode("ᒽᓒᓖᓎᒏᓗᓋᓜᓙᒤᓕᓎᓏᓝᒏᓗᓋᓜᓙᒤ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            //col 7: bid info
            if (bShowBids_)
            {
                // This group is driven only by the per-row flag, not by a config switch. Items
                // without a bid get an empty detail so the cells stay aligned.
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    Bid bid = (Bid)ListingFormatter.BidLedger.GetBid(item.ItemID);
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    if (bid != null)
                    {
                        AddDetail(sb, StringDecoder.Decode("ᒫᓒᓍ"), ListingFormatter.FormatBidSummary(bid, item), true);
                    }
                    else
                    {
                        AddDetail(sb, "", "");
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            //col 8: notes
            if (Config.ShowNotes)
            {
                // Notes, shipping, seller and description each need both their config switch and a
                // row flag. Items lacking the value get an empty detail to keep the columns
                // aligned.
                if (bShowNotesC_)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                    foreach (eBayItem item in rowItems)
                    {
                        string note = ListingFormatter.ItemNotes.GetNote(item.ItemID);
                        sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                        if (note.Length > 0)
                        {
                            AddDetail(sb, StringDecoder.Decode("ᒷᓘᓝᓎᓜ"), note);
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                }
            }

            //col 9: shipping
            if (Config.ShowShipping)
            {
                if (bShowShippingF_)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                    foreach (eBayItem item in rowItems)
                    {
                        string ship = item.GetShippingText(false);
                        sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                        if (ship.Length > 0)
                        {
                            // Shipping text is encoded before it is inserted, unlike the note and
                            // description text.
                            AddDetail(sb, StringDecoder.Decode("ᒼᓑᓒᓙᓙᓒᓗᓐ"), HtmlMinifier.EncodeText(ship));
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                }
            }

            //col 10: seller
            if (Config.ShowSeller)
            {
                if (bShowSellerF_)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                    foreach (eBayItem item in rowItems)
                    {
                        string seller = item.SellerName();
                        sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                        // This reads seller.Length without a null check. The row flag only proves
                        // that some item in the row has a non-empty seller name.
                        if (seller.Length > 0)
                        {
                            AddDetail(sb, StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"), ListingFormatter.FormatSeller(item));
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                }
            }

            //col 11: description
            if (Config.ShowDesc)
            {
                if (bShowDescC_)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                    foreach (eBayItem item in rowItems)
                    {
                        // Passes true to GetAmazonOrSpecificText. The flag that enables this group
                        // only checks the specific value under a fixed key for items without the
                        // unknown tag.
                        string desc = item.GetAmazonOrSpecificText(true);
                        sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                        if (desc.Length > 0)
                        {
                            AddDetail(sb, StringDecoder.Decode("ᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗ"), desc);
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                }
            }

            //col 12: actions panel
            if (Config.AreSPsShown)
            {
                sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
                foreach (eBayItem item in rowItems)
                {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒧ"));
                    // nCounter is increased once per item, giving each action panel a running
                    // number that carries across rows and calls through the ref parameter.
                    ListingFormatter.AppendItemIcons(sb, Config, StringDecoder.Decode("ᒞᒙᒎ"), sPgName,
                        sPgName != StringDecoder.Decode("ᓀᓊᓝᓌᓑ"), item, nCounter++);
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
            }

            // Closes the inner table and then the outer cell and row opened at the start of the
            // row.
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));
        }
        finally
        {
            // save the displayed items so we can update their most recent attributes 
            // when the user takes an action on the displayed html page
            lock (displayedItems.SyncRoot)
            {
                // Items are added under the list's SyncRoot and each is released in the same pass.
                // Items still in rowItems are recorded even if building the row threw.
                foreach (eBayItem item in rowItems)
                {
                    displayedItems.Add(item);
                    item.ExitLockShared();
                }
            }
        }
    }
    #endregion
}
