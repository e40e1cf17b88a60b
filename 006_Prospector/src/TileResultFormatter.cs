/*
 * Renders a page of result items as a grid of tiles, several items per table row. PreIterate runs
 * first: it can append sort links, then appends search errors and unfetched-page warnings, and for
 * the DownThenAcross layout it counts the visible items and stores that count and the derived row
 * count in iterState. Iterate then groups the visible items into rows, either in list order or
 * column by column using that stored row count, and passes each row to AddHtml_Row. AddHtml_Row
 * holds each item's shared lock while it writes one nested table of config-chosen detail rows,
 * then records the items in displayedItems. Iterate depends on PreIterate having set iterState
 * whenever the layout is DownThenAcross.
 */
using System;
using System.Text;
using System.Collections;
using ZalvoTra;

/// <summary>
/// Every method casts Config to ResultFormatterTileCfg, which relies on the constructor only
/// accepting that config type.
/// </summary>
internal class TileResultFormatter : ListingFormatter
{
    internal TileResultFormatter(ResultFormatterTileCfg cfg)
        : base(cfg)
    {
    }

    protected override void PreIterate(StringBuilder sb, string sPgName, ResultPage rp, ArrayList items, int nStart, int nEnd, bool bAddSortLinks, bool bShowHide, ResultPage.eThumbnails thumbnails, ref object iterState)
    {
        // Four links are built through BuildLinkTag, one for each of ItemId, Price, Start and End,
        // all sharing the page name and result page, between two decoded fragments.
        if (bAddSortLinks == true)
        {
            sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒉᓌᓕᓊᓜᓜᒦᒐᓜᓊᓗᓜᓋᒐᒧ"));
            sb.Append(StringDecoder.Decode("ᒼᓘᓛᓝᒉᓘᓛᓍᓎᓛᒣᒉ"));
            sb.Append(BuildLinkTag(SortDetail.ItemId, sPgName, rp, StringDecoder.Decode("ᒹᓛᓒᓌᓎ")));
            sb.Append(BuildLinkTag(SortDetail.Price, sPgName, rp, StringDecoder.Decode("ᒫᓒᓍᓜ")));
            sb.Append(BuildLinkTag(SortDetail.Start, sPgName, rp, StringDecoder.Decode("ᒼᓝᓊᓛᓝ")));
            sb.Append(BuildLinkTag(SortDetail.End, sPgName, rp, StringDecoder.Decode("ᒮᓗᓍ")));
            sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
        }

        // This fragment, the search errors and the unfetched-page warning are appended whether or
        // not sort links were added.
        sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
        AppendSearchErrors(sb, rp);
        WarnIfPagesUnfetched(sb, rp);

        ResultFormatterTileCfg cfg = (ResultFormatterTileCfg)Config;

        // Only the column-major layout needs a precount; for AcrossThenDown iterState is left as
        // the caller passed it.
        if (cfg.LayoutOrder == ResultFormatterTileCfg.eLayoutOrder.DownThenAcross)
        {
            // The pair holds the visible item count in First and the number of rows in Second;
            // ItemsPerRow is a divisor below, so it must be above zero.
            IntPair s = new IntPair();

            // The range includes nEnd, and visibility uses the same IsItemVisible test as Iterate,
            // so the count matches the list that Iterate later builds.
            for (int i = nStart; i <= nEnd; i++)
            {
                eBayItem eitem = (eBayItem)items[i];
                if (IsItemVisible(eitem, bShowHide))
                    s.First(s.First() + 1);
            }

            // This is a ceiling division: 7 visible items at 3 per row give 7 / 3 = 2, and the
            // remainder of 1 raises it to 3 rows.
            s.Second(s.First() / cfg.ItemsPerRow);
            if ((s.First() % cfg.ItemsPerRow) > 0)
                s.Second(s.Second() + 1);

            // The pair is boxed into iterState so that Iterate can read the row count back.
            iterState = s;
        }
    }

    protected override void Iterate(StringBuilder sb, string sPgName, bool bNewListingsPg, ResultPage rp, ArrayList items, int nStart, int nEnd, bool bShowHide, ResultPage.eThumbnails thumbnails, bool bHideBidders, ref int nCounter, ref ArrayList displayedItems, ref object iterState)
    {
        ResultFormatterTileCfg cfg = (ResultFormatterTileCfg)Config;
        ArrayList rowItems = new ArrayList();

        // Iterate ends with a literal closing table tag, and every row between the two comes from
        // AddHtml_Row.
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒚᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒧ"));

        eBayItem eitem;

        // Across then down: items fill a row in list order, and the row is written and cleared as
        // soon as it holds ItemsPerRow items; 7 items at 3 per row give rows of 3, 3 and 1.
        if (cfg.LayoutOrder == ResultFormatterTileCfg.eLayoutOrder.AcrossThenDown)
        {
            for (int i = nStart; i <= nEnd; i++)
            {
                eitem = (eBayItem)items[i];
                if (IsItemVisible(eitem, bShowHide))
                {
                    rowItems.Add(eitem);

                    if (rowItems.Count == cfg.ItemsPerRow)
                    {
                        AddHtml_Row(sb, sPgName, bNewListingsPg, rp, rowItems, thumbnails, bHideBidders, ref nCounter, ref displayedItems);
                        rowItems.Clear();
                    }
                }
            }

            // This flushes the last, partly filled row, which the loop never writes.
            if (rowItems.Count > 0)
                AddHtml_Row(sb, sPgName, bNewListingsPg, rp, rowItems, thumbnails, bHideBidders, ref nCounter, ref displayedItems);
        }
        else
        {
            // The cast fails if PreIterate did not store an IntPair, so for this layout the two
            // calls must run in that order.
            IntPair state = (IntPair)iterState;
            ArrayList visibleItems = new ArrayList();
            for (int i = nStart; i <= nEnd; i++)
            {
                if (IsItemVisible((eBayItem)items[i], bShowHide))
                    visibleItems.Add(items[i]);
            }
            int nAdjustedItemIdx;
            for (int iRow = 0; iRow < state.Second(); iRow++)
            {
                for (int iCol = 0; iCol < cfg.ItemsPerRow; iCol++)
                {
                    // Column-major index: row r, column c takes item r + c × rows. With 7 items
                    // and 3 rows, row 0 takes 0, 3 and 6, row 1 takes 1 and 4, and row 2 takes 2
                    // and 5, because 7 and 8 are past the end and are skipped.
                    nAdjustedItemIdx = iRow + (iCol * state.Second());
                    if (nAdjustedItemIdx < visibleItems.Count)
                    {
                        eitem = (eBayItem)visibleItems[nAdjustedItemIdx];
                        rowItems.Add(eitem);
                    }
                }

                if (rowItems.Count > 0)
                    AddHtml_Row(sb, sPgName, bNewListingsPg, rp, rowItems, thumbnails, bHideBidders, ref nCounter, ref displayedItems);
                // The buffer is cleared after every row, so no item carries over into the next
                // row.
                rowItems.Clear();
            }
        }

        sb.Append("</table>");
    }

    /// <summary>
    /// Writes one row of tiles as a table row holding a nested table, with one column per item and
    /// one table row per enabled detail. Each detail row is written across all items, so the
    /// columns stay aligned.
    /// </summary>
    protected virtual void AddHtml_Row(StringBuilder sb, string sPgName, bool bNewListingsPg, ResultPage rp, ArrayList rowItems, ResultPage.eThumbnails thumbnails, bool bHideBidders, ref int nCounter, ref ArrayList displayedItems)
    {
        ResultFormatterTileCfg cfg = (ResultFormatterTileCfg)Config;

        try
        {
            {
                // Shared locks are taken on every item in the row before any markup is read from
                // them, and the finally block releases them all.
                foreach (eBayItem eitem in rowItems)
                {
                    eitem.EnterLockShared(-1);
                }
            }

            // Here we calculate and emit col widths as percents.
            int nCols = rowItems.Count;
            // Widths are integer percents: a short row of 2 items at 3 per row gets 2 × 100 / 3 =
            // 66 percent of the width, and each cell gets 100 / 2 = 50. A full row of 3 gets 100
            // and 33. Each shown caller passes a non-empty row, so nCols is never zero.
            int nTotalWidth = nCols * 100 / cfg.ItemsPerRow;
            int nPct = 100 / nCols;

            sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒧ"));
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓘᓕᓜᒦᓤᒚᓦᒧ"), nTotalWidth, nCols);
            // The thumbnail row needs both the config flag and a caller mode other than DontShow;
            // ReduceToPicIcon uses the icon markup and any other mode uses the full image.
            if (cfg.ShowThumbnail && thumbnails != ResultPage.eThumbnails.DontShow)
            {
                sb.Append("<tr>");

                foreach (eBayItem eitem in rowItems)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓖᓒᓍᓍᓕᓎᒧ"), nPct);

                    sb.Append(thumbnails == ResultPage.eThumbnails.ReduceToPicIcon ? eitem.BuildIconHtml() : eitem.BuildImageHtml());
                    sb.Append("</td>");
                }

                sb.Append("</tr>");
            }

            sb.Append("<tr>");
            foreach (eBayItem eitem in rowItems)
            {
                sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙ"), nPct);
                // Highlighted items get one more formatted fragment carrying the color that
                // HighlightedItems keeps for that item id.
                if (HighlightedItems.Contains(eitem.ItemID) == true)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒉᓋᓐᓌᓘᓕᓘᓛᒦᒐᒌᓤᒙᓦᒐ"),
                        HighlightedItems.GetColor(eitem.ItemID));
                }

                sb.Append(StringDecoder.Decode("ᒧ"));

                sb.Append(StringDecoder.Decode("ᒥᓍᓒᓟᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒧ"));
                AddHtml_NewListing(sb, bNewListingsPg, rp, eitem);

                sb.Append(eitem.BuildTooltipText());

                if (cfg.ShowPayPal == true && eitem.AcceptsPayPal() == true)
                {
                    AppendScriptOne(sb);
                }

                // Only the first matching case appends a script, so an item with tag one never
                // gets the tag-two, Amazon or tag-four script.
                if (eitem.HasTagOne())
                    AppendScriptTwo(sb);
                else if (eitem.HasTagTwo())
                    AppendScriptThree(sb);
                else if (eitem.IsAmazonItem())
                    AppendScriptFour(sb);
                else if (eitem.HasTagFour())
                    AppendScriptFive(sb);

                if (cfg.ShowItemId == true)
                {
                    // The item id is shown only for items with the unknown tag or tag one, even
                    // when ShowItemId is set.
                    if (eitem.HasUnknownTag() || eitem.HasTagOne())
                    {
                        sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧᒉᒑ"));
                        sb.Append(eitem.ItemID);
                        sb.Append(StringDecoder.Decode("ᒒ"));
                        sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
                    }
                }
                sb.Append(StringDecoder.Decode("ᒥᒘᓍᓒᓟᒧ"));
                sb.Append("</td>");
            }
            sb.Append("</tr>");

            if (cfg.ShowPrice == true)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    // The currency is normalized before the price text is built; GetItemDetails
                    // below normalizes again.
                    eitem.NormalizeCurrency();
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒧ"), nPct);
                    AddDetail(sb, StringDecoder.Decode("ᒹᓛᓒᓌᓎ"), GetItemDetails(eitem));
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            if (cfg.ShowBids == true)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    // Bids are refetched before the count is read; items without the unknown tag
                    // get the decoded placeholder instead of a count.
                    eitem.RefetchBids();
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒧ"), nPct);
                    AddDetail(sb, StringDecoder.Decode("ᒫᓒᓍᓜ"), eitem.HasUnknownTag() ? eitem.BidCount().ToString() : StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            if (cfg.ShowStart == true)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                    // The start time is shown for unknown-tag items or items within seven days,
                    // and every other item gets the placeholder.
                    if (eitem.HasUnknownTag() || eitem.IsWithinSevenDays())
                    {
                        DateTime dtStart = eitem.StartTime();
                        AddDetail(sb, StringDecoder.Decode("ᒼᓝᓊᓛᓝᓎᓍ"), FormatTime(dtStart));
                    }
                    else
                        AddDetail(sb, StringDecoder.Decode("ᒼᓝᓊᓛᓝᓎᓍ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            if (cfg.ShowEnd == true)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                    if (eitem.HasUnknownTag())
                    {
                        DateTime dtEnd = eitem.EndTime;
                        // The label depends on whether the end time has already passed against the
                        // local DateTime.Now.
                        AddDetail(sb, dtEnd < DateTime.Now ? StringDecoder.Decode("ᒮᓗᓍᓎᓍᒉ") : StringDecoder.Decode("ᒮᓗᓍᓜ"), FormatTime(dtEnd));
                    }
                    else
                        AddDetail(sb, StringDecoder.Decode("ᒮᓗᓍᓜ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }
            if (cfg.ShowTimeLeft == true)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                    if (eitem.HasUnknownTag())
                    {
                        DateTime dtEnd = eitem.EndTime;
                        bool bEnded = dtEnd < DateTime.Now;
                        // An ended item's time-left cell stays empty when the End row already
                        // shows its end time; the cell tags are still written so the columns stay
                        // aligned.
                        bool bSuppress = bEnded && cfg.ShowEnd == true;
                        if (bSuppress == false)
                            AddDetail(sb, bEnded ? StringDecoder.Decode("ᒮᓗᓍᓎᓍᒉ") : StringDecoder.Decode("ᒽᓒᓖᓎᒏᓗᓋᓜᓙᒤᓕᓎᓏᓝᒏᓗᓋᓜᓙᒤ"), bEnded ? FormatTime(dtEnd) : FormatCountdown(dtEnd));
                    }
                    else
                        AddDetail(sb, StringDecoder.Decode("ᒽᓒᓖᓎᒏᓗᓋᓜᓙᒤᓕᓎᓏᓝᒏᓗᓋᓜᓙᒤ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            // The bid row has no config flag: it appears only when at least one item in this row
            // has an entry in BidLedger.
            bool bAnyHasBid = false;
            foreach (eBayItem eitem in rowItems)
            {
                if (BidLedger.FindBid(eitem.ItemID) != null)
                {
                    bAnyHasBid = true;
                    break;
                }
            }

            if (bAnyHasBid)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    // Items without a bid still get an empty detail, so every column has the same
                    // cell structure.
                    Bid bid = (Bid)BidLedger.FindBid(eitem.ItemID);
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                    if (bid != null)
                    {
                        // Bid summaries are the only detail written in bold.
                        AddDetail(sb, StringDecoder.Decode("ᒫᓒᓍ"), FormatBidSummary(bid, eitem), true);
                    }
                    else
                    {
                        AddDetail(sb, "", "");
                    }
                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            if (cfg.ShowNotes == true)
            {
                // Notes, shipping, seller and description all follow the same pattern: the row is
                // written only if some item has a value, and items without one get an empty
                // detail.
                bool bAnyHasNote = false;
                foreach (eBayItem eitem in rowItems)
                {
                    if (ItemNotes.Contains(eitem.ItemID))
                    {
                        bAnyHasNote = true;
                        break;
                    }
                }
                if (bAnyHasNote)
                {
                    sb.Append("<tr>");
                    foreach (eBayItem eitem in rowItems)
                    {
                        string sNote = ItemNotes.GetNote(eitem.ItemID);
                        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                        if (sNote.Length > 0)
                        {
                            AddDetail(sb, StringDecoder.Decode("ᒷᓘᓝᓎᓜ"), sNote);
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>");
                }
            }

            if (cfg.ShowShipping == true)
            {
                bool bAnyHasCost = false;
                foreach (eBayItem eitem in rowItems)
                {
                    if (eitem.HasShippingText() == true)
                    {
                        bAnyHasCost = true;
                        break;
                    }
                }
                if (bAnyHasCost)
                {
                    sb.Append("<tr>");
                    foreach (eBayItem eitem in rowItems)
                    {
                        // Shipping text is encoded with HtmlMinifier.EncodeText before it is
                        // inserted; the other detail values are appended as they are.
                        string sShipping = eitem.GetShippingText(false);
                        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                        if (sShipping.Length > 0)
                        {
                            AddDetail(sb, StringDecoder.Decode("ᒼᓑᓒᓙᓙᓒᓗᓐ"), HtmlMinifier.EncodeText(sShipping));
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>");
                }
            }

            if (cfg.ShowSeller == true)
            {
                bool bAnyHasValue = false;
                foreach (eBayItem eitem in rowItems)
                {
                    if (eitem.SellerUserId().Length > 0)
                    {
                        bAnyHasValue = true;
                        break;
                    }
                }
                if (bAnyHasValue)
                {
                    sb.Append("<tr>");
                    foreach (eBayItem eitem in rowItems)
                    {
                        string sSeller = eitem.SellerUserId();
                        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                        if (sSeller.Length > 0)
                        {
                            // The class-qualified call resolves to the base
                            // ListingFormatter.GetItemDetails, not to the hiding method in this
                            // class.
                            AddDetail(sb, StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ"), ListingFormatter.GetItemDetails(eitem));
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>");
                }
            }

            if (cfg.ShowDesc == true)
            {
                bool bAnyHasValue = false;
                foreach (eBayItem eitem in rowItems)
                {
                    // Unknown-tag items do not count toward showing this row, but once the row is
                    // shown every item's text comes from GetAmazonOrSpecificText.
                    if (eitem.HasUnknownTag())
                        continue;

                    if (eitem.GetSpecific(StringDecoder.Decode("ᓍᓎᓜᓌ")).Length > 0)
                    {
                        bAnyHasValue = true;
                        break;
                    }
                }
                if (bAnyHasValue)
                {
                    sb.Append("<tr>");
                    foreach (eBayItem eitem in rowItems)
                    {
                        string sDesc = eitem.GetAmazonOrSpecificText(true);
                        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"), nPct);
                        if (sDesc.Length > 0)
                        {
                            AddDetail(sb, StringDecoder.Decode("ᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗ"), sDesc);
                        }
                        else
                        {
                            AddDetail(sb, "", "");
                        }
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>");
                }
            }

            if (cfg.ShowHide)
            {
                sb.Append("<tr>");
                foreach (eBayItem eitem in rowItems)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒧ"), nPct);

                    // nCounter is passed by ref and advances once per item here, so numbering
                    // carries on across rows and calls; the fifth argument is true for every page
                    // name except one decoded value.
                    ListingFormatter.AppendItemIcons(sb,
                        Config,
                        StringDecoder.Decode("ᒢᒙᒎ"),
                        sPgName,
                        sPgName != StringDecoder.Decode("ᓀᓊᓝᓌᓑ"),
                        eitem,
                        nCounter++);

                    sb.Append("</td>");
                }
                sb.Append("</tr>");
            }

            // These tags close the row's nested table, the cell that holds it and the outer row.
            sb.Append("</table>");
            sb.Append("</td>");
            sb.Append("</tr>");

        }
        finally
        {
            // The finally block runs even if writing markup threw. Each item is added to
            // displayedItems under its SyncRoot lock in row order, which for DownThenAcross
            // differs from list order, and its shared lock is released.
            lock (displayedItems.SyncRoot)
            {
                foreach (eBayItem eitem in rowItems)
                {
                    displayedItems.Add(eitem);
                    eitem.ExitLockShared();
                }
            }
        }
    }

    /// <summary>
    /// Hides the base GetItemDetails for calls made in this class. Items with tag two or four get
    /// only the placeholder. Other items get price info, and unknown-tag items also get bid text
    /// and, when a buy-it-now price is expected and no feedback action is needed, a further decoded
    /// fragment.
    /// </summary>
    protected new string GetItemDetails(eBayItem ebay)
    {
        StringBuilder sb = new StringBuilder(128);
        if (ebay.HasTagTwo() || ebay.HasTagFour())
        {
            sb.Append(StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
        }
        else
        {
            ebay.NormalizeCurrency();
            AppendPriceInfo(sb, ebay);
            if (ebay.HasUnknownTag())
            {
                // Only one bid branch runs: when bids are expected, just the increment fragment is
                // written; otherwise a positive effective price gets a prefix, the increment
                // fragment and the formatted amount.
                if (ebay.ShouldHaveBids)
                    AppendLiveAuctionMinBidAsHtml(sb);
                else if (ebay.HasCurrentPrice && ebay.EffectivePrice() > 0.0)
                {
                    sb.Append(StringDecoder.Decode("ᒕ"));
                    AppendLiveAuctionMinBidAsHtml(sb);
                    sb.Append(Currency.FormatAmount(ebay.CurrencyType, ebay.EffectivePrice(), true));
                }
                if (ebay.ShouldHaveBinPrice && !ebay.NeedsFeedbackAction())
                {
                    sb.Append(StringDecoder.Decode("ᒉᒥᓏᓘᓗᓝᒉᓌᓘᓕᓘᓛᒦᓛᓎᓍᒧᒷᓘᓝᒉᒼᓘᓕᓍᒥᒘᓏᓘᓗᓝᒧ"));
                }
            }
        }
        return sb.ToString();
    }

    private void AppendLiveAuctionMinBidAsHtml(StringBuilder sb)
    {
        // The live-auction bid increment string from SiteContext fills the single placeholder in
        // the template.
        sb.AppendFormat(StringDecoder.Decode("ᒉᒥᓒᓖᓐᒉᓜᓛᓌᒦᓤᒙᓦᓋᓒᓗᓈᒚᒞᓡᒞᒝᒗᓐᓒᓏᒉᓑᓎᓒᓐᓑᓝᒦᒚᒞᒉᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧᒉ"),
            SiteContext.GetLiveAuctionBidIncrementAsString());
    }

    /// <summary>
    /// This overload ignores tdTemplate and nPctWidth and forwards only the name and the value.
    /// </summary>
    protected virtual void AddDetail(StringBuilder sb, string tdTemplate, int nPctWidth, string sDetailName, string sDetail)
    {
        AddDetail(sb, sDetailName, sDetail, false);
    }

    protected virtual void AddDetail(StringBuilder sb, string sDetailName, string sDetail)
    {
        AddDetail(sb, sDetailName, sDetail, false);
    }

    /// <summary>
    /// Each detail is a self-contained nested table with one row of two cells, the name and then
    /// the value. bBold adds the same decoded fragment to the opening tag of both inner elements,
    /// and the name and value are appended without encoding.
    /// </summary>
    protected virtual void AddDetail(StringBuilder sb, string sDetailName, string sDetail, bool bBold)
    {
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓠᓒᓍᓝᓑᒦᒐᒢᒙᒎᒐᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒧ"));
        sb.Append("<tr>");
        sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᒜᒙᒎᒐᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓍᓒᓟᒉᓌᓕᓊᓜᓜᒦᓍᓎᓝᓊᓒᓕᓜ"));
        if (bBold)
            sb.Append(StringDecoder.Decode("ᒫᓘᓕᓍ"));
        sb.Append(StringDecoder.Decode("ᒧ"));
        sb.Append(sDetailName);
        sb.Append(StringDecoder.Decode("ᒥᒘᓍᓒᓟᒧ"));
        sb.Append("</td>");
        sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓍᓒᓟᒉᓌᓕᓊᓜᓜᒦᓍᓎᓝᓊᓒᓕᓜ"));
        if (bBold)
            sb.Append(StringDecoder.Decode("ᒫᓘᓕᓍ"));
        sb.Append(StringDecoder.Decode("ᒧ"));
        sb.Append(sDetail);
        sb.Append(StringDecoder.Decode("ᒥᒘᓍᓒᓟᒧ"));
        sb.Append("</td>");
        sb.Append("</tr>");
        sb.Append("</table>");
    }
}
