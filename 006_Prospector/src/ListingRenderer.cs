/*
 * Builds the listing output for a page of result items in a StringBuilder, with every literal
 * fragment passed through StringDecoder.Decode. The base ListingFormatter calls three overrides in
 * order. PreIterate writes the opening, header, memo, error and warning rows and works out the
 * band colour. Iterate appends one row for each visible item between nStart and nEnd. PostIterate
 * closes the output. PreIterate passes an IterationState out through the ref iterState; its
 * counter holds the number of header cells written and is used as the span of divider and message
 * rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;

using ZalvoTra;

internal class ListingRenderer : ListingFormatter {
    /// <summary>
    /// Concatenated R, G and B text of the configured band colour; written in PreIterate and read
    /// by Append_ItemRow on every odd row when the background is Banded.
    /// </summary>
    private string _bandColor;
    internal ListingRenderer(ResultFormatterListCfg cfg) : base(cfg) { }
    /// <summary>
    /// Iterate casts iterState back to IterationState, so this must run first with the same
    /// reference passed on, or the divider branch in Iterate has no state to read its column count
    /// from.
    /// </summary>
    protected override void PreIterate(StringBuilder sb, string sPgName, ResultPage rp, ArrayList items, int nStart, int nEnd, bool bAddSortLinks, bool bShowHide, ResultPage.eThumbnails thumbnails, ref object iterState) {
        IterationState state = new IterationState();
        iterState = state;

        // Two opening fragments come before any row, and PostIterate appends the matching closing
        // fragments.
        sb.Append(StringDecoder.Decode("ᑳᒥᒊᒖᒖᒉᒫᓎᓐᓒᓗᒉᓕᓒᓜᓝᒉᓝᓊᓋᓕᓎᒉᒖᒖᒧᑳ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒛᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓋᓘᓛᓍᓎᓛᒦᒙᒧ"));

        // The header is skipped for an empty page, so the cell counter stays 0 and any warning row
        // below gets a span of 0.
        if (items.Count > 0) {
            Append_HeaderRow(sb, sPgName, rp, bAddSortLinks, thumbnails, state, Config);
        }
        string sMemo = (rp == null) ? StringDecoder.Decode("") : rp.DisplayMemo;
        // The memo row height depends on whether there is memo text: 24 when there is, 8 when
        // there is not.
        int colSpanForMemo = sMemo.Length > 0 ? 24 : 8;
        Append_MemoRow(sb, colSpanForMemo, Config, sMemo);

        AppendSearchErrors(sb, rp);

        // The warning row takes the header cell count as its span and is followed by a spacer memo
        // row of height 8.
        string sSortTime = GetUnfetchedWarning(rp);
        if (sSortTime.Length > 0) {
            Append_MessageRow(sb, state.GetCounter(), sSortTime);
            Append_MemoRow(sb, 8);
        }

        if (Config.Background == ResultFormatterCfg.eBackground.Banded) {
            ResultFormatterListCfg cfgList = (ResultFormatterListCfg)Config;
            // FromArgb takes the int as packed ARGB; only R, G and B are used below. Each byte is
            // formatted with the same decoded format string and the results are joined.
            Color bandClr = Color.FromArgb(cfgList.BandColor);
            StringBuilder sbClr = new StringBuilder(128);
            sbClr.Append(bandClr.R.ToString(StringDecoder.Decode("ᓁ")));
            sbClr.Append(bandClr.G.ToString(StringDecoder.Decode("ᓁ")));
            sbClr.Append(bandClr.B.ToString(StringDecoder.Decode("ᓁ")));
            _bandColor = sbClr.ToString();
        } else {
            _bandColor = StringDecoder.Decode("");
        }
    }
    protected override void Iterate(StringBuilder sb, string sPgName, bool bNewListingsPg, ResultPage rp, ArrayList items, int nStart, int nEnd, bool bShowHide, ResultPage.eThumbnails thumbnails, bool bHideBidders, ref int nCounter, ref ArrayList displayedItems, ref object iterState) {
        // With no ResultPage the sort is None, so no day dividers are drawn.
        ResultPage.SortEnum sort = (rp == null) ? ResultPage.SortEnum.None : rp.PrimarySortOrder;
        // Starts at the current time, so a first item ending today draws no divider, while one
        // ending on another day does.
        DateTime prevItemEndingDay = DateTime.Now;     //for drawing dividing line
        bool bDividerDrawn = false;                     //for drawing dividing line
        IterationState state = (IterationState)iterState;

        // The bounds are inclusive, so nEnd must be a valid index into items.
        for (int ixItem = nStart; ixItem <= nEnd; ixItem++) {
            eBayItem item = (eBayItem)items[ixItem];

            // Hidden items are skipped before nCounter is incremented, so banding alternates over
            // displayed rows only.
            if (!ListingFormatter.IsItemVisible(item, bShowHide)) {
                continue;
            }
            //For end ascending or end descending, we draw a horizontal line between days...
            if (sort == ResultPage.SortEnum.EndAscending || sort == ResultPage.SortEnum.EndDescending) {
                // Only end-time sorts get dividers. A divider is drawn when the item's day of
                // month differs from the last divider's day and the item has not ended yet.
                DateTime itemEndingDay = item.GetEndTime();
                    // we only draw divider if the item has a future end date
                if (itemEndingDay.Day != prevItemEndingDay.Day &&
                    itemEndingDay > DateTime.Now)
                {
                    if (!bDividerDrawn) {
                        Append_DividerRow(sb, state.GetCounter(), 0x7DA7D9);
                        bDividerDrawn = true;
                    }
                    // Dividers are tracked by day, so later items ending on the same day do not
                    // draw another one.
                    prevItemEndingDay = itemEndingDay;
                }
            }
            // nCounter is a ref, so row numbering and odd-row banding carry on across calls; the
            // row gets the value from before the increment.
            Append_ItemRow(sb, item, sPgName, bNewListingsPg, rp, thumbnails, bHideBidders, nCounter++);
            // displayedItems is shared with the caller, so the add is made under its SyncRoot
            // lock, which orders it with any other code that locks the same object.
            lock (displayedItems.SyncRoot) {
                displayedItems.Add(item);
            }
            bDividerDrawn = false;
        }
    }
    protected override void PostIterate(StringBuilder sb) {
        // A spacer memo row of height 8 matches the one written after a warning in PreIterate.
        Append_MemoRow(sb, 8);
        sb.Append(StringDecoder.Decode("ᒥᒊᒖᒖᒉᒮᓗᓍᒉᓕᓒᓜᓝᒉᓝᓊᓋᓕᓎᒉᒖᒖᒧᑳ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
    }
    /// <summary>
    /// Carries the header cell count from PreIterate to Iterate; despite the field name, the value
    /// is read and written only through GetCounter and SetCounter.
    /// </summary>
    private class IterationState {
        private int _colSpan = 0;
        internal int GetCounter() { return _colSpan; }
        internal void SetCounter(int val) { _colSpan = val; }
    }

    /// <summary>
    /// Each header cell that is written adds one to the IterationState counter. nAvailable steps
    /// through the seven Width_Columns slots (checkbox, thumbnail, title, price, bids, start, end)
    /// and advances even for hidden columns, so each visible column reads its own slot.
    /// </summary>
    private static void Append_HeaderRow(StringBuilder sb, string sPgName, ResultPage rPage, bool bAddSortLinks, ResultPage.eThumbnails thumbnails, IterationState iterState, ResultFormatterCfg cfg) {
        sb.Append(StringDecoder.Decode("ᑳᒥᒊᒖᒖᒉᒫᓎᓐᓒᓗᒉᓕᓒᓜᓝᒉᓑᓎᓊᓍᓎᓛᒉᒖᒖᒧᑳ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓛᒉᓋᓐᓌᓘᓕᓘᓛᒦᒐᒌᒠᒭᒪᒠᒭᒢᒐᒉᓟᓊᓕᓒᓐᓗᒦᓖᓒᓍᓍᓕᓎᒧ"));

        // Only the title, price, bids, start and end slots are read here; checkbox and thumbnail
        // cells get absolute widths below.
        int[] cols = Width_Columns(thumbnails, cfg);

        int nAvailable = 0;
        int nCheckBoxCols = cfg.GetCheckBoxColumnCount();
        if (nCheckBoxCols > 0) {
            // Example: two checkbox columns give a width of 70, the same value Append_ItemRow uses
            // for its checkbox cell.
            int percentForCheckBox = 35 * nCheckBoxCols;
            Append_HeaderCell_Width(sb, percentForCheckBox, StringDecoder.Decode("ᒽᓘᓘᓕᓜ"));
            iterState.SetCounter(iterState.GetCounter() + 1);
        }
        nAvailable++;               //Place Holder for CheckBox column
        if (cfg.ShowThumbnail && thumbnails != ResultPage.eThumbnails.DontShow) {
            // The thumbnail width is the pixel size plus 20, the same formula Append_ThumbnailCell
            // uses.
            int percentForThumbnail = ListingFormatter.Prospector.GetThumbnailPixelSize() + 20;
            Append_HeaderCell_Width(sb, percentForThumbnail, StringDecoder.Decode("ᒹᓒᓌᓝᓞᓛᓎ"));
            iterState.SetCounter(iterState.GetCounter() + 1);
        }
        nAvailable++;               //Place Holder for Thumbnail column
        // The title cell is always written, and it reads slot 2.
        Append_HeaderCell_Percent(sb, cols[nAvailable++], StringDecoder.Decode("ᒲᓝᓎᓖᒉᒽᓒᓝᓕᓎ"));
        iterState.SetCounter(iterState.GetCounter() + 1);
        // Price, bids, start and end all follow one pattern: a visible column reads its slot and
        // may become a sort link, and a hidden column still advances nAvailable.
        if (cfg.ShowPrice) {
            string url;
            if (bAddSortLinks) {
                url = ListingFormatter.BuildLinkTag(SortColumn.Price, sPgName, rPage, StringDecoder.Decode("ᒹᓛᓒᓌᓎ"));
                Append_HeaderCell_Percent(sb, cols[nAvailable++], url);
            } else {
                Append_HeaderCell_Percent(sb, cols[nAvailable++], StringDecoder.Decode("ᒹᓛᓒᓌᓎ"));
            }
            iterState.SetCounter(iterState.GetCounter() + 1);
        } else {
            nAvailable++;           //Place Holder for Price column
        }
        if (cfg.ShowBids) {
            string url;
            if (bAddSortLinks) {
                url = ListingFormatter.BuildLinkTag(SortColumn.Bids, sPgName, rPage, StringDecoder.Decode("ᒫᓒᓍᓜ"));
                Append_HeaderCell_Percent(sb, cols[nAvailable++], url);
            } else {
                Append_HeaderCell_Percent(sb, cols[nAvailable++], StringDecoder.Decode("ᒫᓒᓍᓜ"));
            }
            iterState.SetCounter(iterState.GetCounter() + 1);
        } else {
            nAvailable++;           //Place Holder for High Bid column
        }

        if (cfg.ShowStart) {
            string url;
            if (bAddSortLinks) {
                url = ListingFormatter.BuildLinkTag(SortColumn.Start, sPgName, rPage, StringDecoder.Decode("ᒼᓝᓊᓛᓝ"));
                Append_HeaderCell_Percent(sb, cols[nAvailable++], url);
            } else {
                Append_HeaderCell_Percent(sb, cols[nAvailable++], StringDecoder.Decode("ᒼᓝᓊᓛᓝ"));
            }
            iterState.SetCounter(iterState.GetCounter() + 1);
        } else {
            nAvailable++;           //Place Holder for Start column
        }
        // This one cell serves both end-time and time-left display and is labelled the same either
        // way.
        if (cfg.ShowEnd || cfg.ShowTimeLeft) {
            string url;
            if (bAddSortLinks) {
                url = ListingFormatter.BuildLinkTag(SortColumn.End, sPgName, rPage, StringDecoder.Decode("ᒮᓗᓍ"));
                Append_HeaderCell_Percent(sb, cols[nAvailable++], url);
            } else {
                Append_HeaderCell_Percent(sb, cols[nAvailable++], StringDecoder.Decode("ᒮᓗᓍ"));
            }
            iterState.SetCounter(iterState.GetCounter() + 1);
        } else {
            nAvailable++;           //Place Holder for End/TimeLeft column
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧᑳ"));
        sb.Append(StringDecoder.Decode("ᒥᒊᒖᒖᒉᒮᓗᓍᒉᓕᓒᓜᓝᒉᓑᓎᓊᓍᓎᓛᒉᒖᒖᒧᑳ"));
    }
    /// <summary>
    /// Both header cell helpers fill {0} with the width and {1} with the label; they differ only in
    /// their decoded format strings.
    /// </summary>
    private static void Append_HeaderCell_Width(StringBuilder sb, int width, string label) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓌᓕᓊᓜᓜᒦᒐᓝᓍᒱᓍᓛᒐᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒐᒧᓤᒚᓦᒥᒘᓝᓍᒧ"), width, label);
    }
    private static void Append_HeaderCell_Percent(StringBuilder sb, int width, string label) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓌᓕᓊᓜᓜᒦᒐᓝᓍᒱᓍᓛᒐᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒧᓤᒚᓦᒥᒘᓝᓍᒧ"), width, label);
    }
    /// <summary>
    /// Returns seven widths in fixed slot order: checkbox, thumbnail, title, price, bids, start,
    /// end. The title takes whatever is left of 100. Example: with two checkbox columns, thumbnails
    /// shown and price, bids, start and end on, title = 100 − 6 − 9 − 8 − 6 − 12 − 12 = 47.
    /// </summary>
    private static int[] Width_Columns(ResultPage.eThumbnails thumbnails, ResultFormatterCfg cfg) {
        //Allocate columns...the Title column will take remainder...
        int titlePct = 100;
        // 12 * nCols / 4 is integer division: 1 column gives 3, 2 give 6, 3 give 9.
        int nCols = cfg.GetCheckBoxColumnCount();
        if (nCols > 0) {
            //The #of columns on this row should reduce the %-age available for the "title" column
            titlePct -= 12 * nCols / 4;
        }
        if (cfg.ShowThumbnail && thumbnails != ResultPage.eThumbnails.DontShow) {
            titlePct -= 9;
        }
        if (cfg.ShowPrice) {
            titlePct -= 8;
        }
        if (cfg.ShowBids) {
            titlePct -= 6;
        }
        if (cfg.ShowStart) {
            titlePct -= 12;
        }
        if (cfg.ShowEnd) {
            titlePct -= 12;
        }
        // Slot 0 is gated on ShowCheckBoxColumn(), while the title deduction above is gated on the
        // column count.
        int[] widths = new int[] {
			cfg.ShowCheckBoxColumn() ? 12 * nCols / 4 : 0,
			cfg.ShowThumbnail && thumbnails != ResultPage.eThumbnails.DontShow ? 9 : 0,
			titlePct,
			cfg.ShowPrice  ? 8 : 0,
			cfg.ShowBids   ? 6 : 0,
			cfg.ShowStart  ? 12 : 0,
			cfg.ShowEnd    ? 12 : 0
		};
        return widths;
    }

    /// <summary>
    /// Widths are recomputed for each row from the same config, so item cells line up with the
    /// header slots. The item's shared lock is held while all cells are built and is released in
    /// finally even if a cell throws.
    /// </summary>
    private void Append_ItemRow(StringBuilder sb, eBayItem item, string sPgName, bool bNewListingsPg, ResultPage rPage, ResultPage.eThumbnails thumbnails, bool bHideBidders, int rowNum) {
        int[] cols = Width_Columns(thumbnails, Config);

        int nAvailable = 0;
        try {
            item.EnterLockShared(-1);
            sb.Append(//Beginning of main row for an individual item
                StringDecoder.Decode("ᒥᓝᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉ"));

            // Only odd row numbers get the band colour, so banded rows alternate starting with the
            // second displayed row.
            if (Config.Background == ResultFormatterCfg.eBackground.Banded && rowNum % 2 == 1) {
                sb.AppendFormat(StringDecoder.Decode("ᒉᓜᓝᓢᓕᓎᒦᒐᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍᒖᓌᓘᓕᓘᓛᒣᒉᒌᓤᒙᓦᒤᒐ"), _bandColor);
            }
            sb.Append(StringDecoder.Decode("ᒧ"));

            // Computed the same way as the header's checkbox width, so the two agree.
            int percentForCheckBox = 35 * Config.GetCheckBoxColumnCount();
            Append_CheckBoxCell(sb, item, percentForCheckBox, sPgName, rowNum);
            nAvailable++;

            // Slot 1 is passed, but Append_ThumbnailCell sizes itself from the thumbnail pixel
            // size.
            Append_ThumbnailCell(sb, item, cols[nAvailable++], thumbnails);

            Append_TitleCell(sb, sPgName, bNewListingsPg, rPage, item, bHideBidders, cols[nAvailable++]);

            Append_PriceCell(sb, item, cols[nAvailable++]);

            Append_BidsCell(sb, item, cols[nAvailable++]);

            Append_StartCell(sb, item, cols[nAvailable++]);

            Append_EndCell(sb, item, cols[nAvailable++]);

            sb.Append(//End of main row for an individual item
                StringDecoder.Decode("ᒥᒘᓝᓛᒧᑳ"));
        } finally {
            item.ExitLockShared();
        }
    }

    /// <summary>
    /// Writes nothing when ShowCheckBoxColumn() is false, while the caller still advances
    /// nAvailable past slot 0.
    /// </summary>
    private void Append_CheckBoxCell(StringBuilder sb, eBayItem item, int width, string sPgName, int rowNum) {
        if (Config.ShowCheckBoxColumn()) {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒐᒧ"), width);

            // The boolean argument is true for every page name except one decoded literal.
            ListingFormatter.AppendItemIcons(sb, Config, width.ToString(), sPgName, sPgName != StringDecoder.Decode("ᓀᓊᓝᓌᓑ"), item, rowNum);

            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
        }
    }

    private void Append_ThumbnailCell(StringBuilder sb, eBayItem item, int width, ResultPage.eThumbnails thumbnails) {
        // Uses the same visibility test as the header and Width_Columns, so the cell and its
        // header appear together.
        if (!Config.ShowThumbnail || thumbnails == ResultPage.eThumbnails.DontShow) {
            return;
        }
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒐᒧ"), ListingFormatter.Prospector.GetThumbnailPixelSize() + 20);
        // ReduceToPicIcon uses the item's icon; any other shown mode uses its full image.
        sb.Append(thumbnails == ResultPage.eThumbnails.ReduceToPicIcon ?
            item.BuildIconHtml() : item.BuildImageHtml());

        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᑳ"));
    }

    /// <summary>
    /// Writes the title and a nested block of detail rows under it. Only the first matching tag
    /// branch adds a script, checked in the order HasTagOne, HasTagTwo, IsAmazonItem, HasTagFour.
    /// </summary>
    private void Append_TitleCell(StringBuilder sb, string sPgName, bool bNewListingsPg, ResultPage rPage, eBayItem item, bool bHideBidders, int width) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓕᓎᓏᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒧ"), width);
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐ"));
        // Highlighted items get an extra decoded fragment followed by their stored colour.
        if (ListingFormatter.HighlightedItems.IsHighlighted(item.ItemID)) {
            sb.Append(StringDecoder.Decode("ᒉᓜᓝᓢᓕᓎᒦᒐᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍᒖᓌᓘᓕᓘᓛᒣᒉᒌ"));
            if (!ListingFormatter.HighlightedItems.IsHighlighted(item.ItemID)) {
                sb.Append(StringDecoder.Decode("ᒯᒯᒯᒠᒢᒢᒤᒐ"));
            } else {
                sb.Append(ListingFormatter.HighlightedItems.GetColor(item.ItemID));
                sb.Append(StringDecoder.Decode("ᒤᒐ"));
            }
        }
        sb.Append(StringDecoder.Decode("ᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᓍᓒᓟᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒧ"));
        // New-listing text is written before the tooltip text inside the same block.
        AddHtml_NewListing(sb, bNewListingsPg, rPage, item);
        sb.Append(item.BuildTooltipText());
        if (Config.ShowPayPal && item.AcceptsPayPal()) {
            AppendScriptOne(sb);
        }
        if (item.HasTagOne()) {
            AppendScriptTwo(sb);
        } else if (item.HasTagTwo()) {
            AppendScriptThree(sb);
        } else if (item.IsAmazonItem()) {
            AppendScriptFour(sb);
        } else if (item.HasTagFour()) {
            AppendScriptFive(sb);
        }
        // The item id is shown only when ShowItemId is on and the item has the unknown tag or
        // HasTagOne.
        if (Config.ShowItemId) {        //Only if toggled ON in menu
            if (item.HasUnknownTag() || item.HasTagOne()) {
                sb.Append(StringDecoder.Decode("ᒥᓜᓖᓊᓕᓕᒧᒉᒑ"));
                sb.Append(item.ItemID);
                sb.Append(StringDecoder.Decode("ᒒ"));
                sb.Append(StringDecoder.Decode("ᒥᒘᓜᓖᓊᓕᓕᒧ"));
            }
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓍᓒᓟᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));

        // A null result from the bid ledger skips the bid summary row.
        Bid bid = (Bid)ListingFormatter.BidLedger.GetBid(item.ItemID);
        if (bid != null) {
            Append_BenefitsField(sb, StringDecoder.Decode("ᒫᓒᓍᒣ"), ListingFormatter.FormatBidSummary(bid, item));
        }
        string sNotes;
        if (Config.ShowNotes && ListingFormatter.ItemNotes.HasNote(item.ItemID)) {
            sNotes = ListingFormatter.ItemNotes.GetNote(item.ItemID);
            if (sNotes.Length > 0) {
                Append_DetailField(sb, StringDecoder.Decode("ᒷᓘᓝᓎᓜᒣ"), ListingFormatter.ItemNotes.GetNote(item.ItemID));
            }
        }
        // Quantity is shown only above 1. Here the number is the label argument and the decoded
        // word is the value.
        if (item.GetQuantity() > 1) {
            Append_DetailField(sb, item.GetQuantity().ToString(), StringDecoder.Decode("ᓊᓟᓊᓒᓕᓊᓋᓕᓎ"));
        }
        string sShipping;
        // Shipping text goes through HtmlMinifier.EncodeText before it is written; an empty result
        // writes no row.
        if (Config.ShowShipping) {
            sShipping = item.GetShippingText(false);
            if (sShipping.Length > 0) {
                Append_DetailField(sb, StringDecoder.Decode("ᒼᓑᓒᓙᓙᓒᓗᓐᒣ"), HtmlMinifier.EncodeText(sShipping));
            }
        }
        if (Config.ShowSeller && item.SellerName().Length > 0) {
            Append_DetailField(sb, StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒣ"), ListingFormatter.GetItemDetails(item));
        }
        string sDesc;
        // Items with the unknown tag never get a description row, and Amazon items use a different
        // label argument from other items.
        if (Config.ShowDesc && !item.HasUnknownTag()) {
            sDesc = ListingFormatter.GetItemDescription(item);
            if (sDesc.Length > 0) {
                if (item.IsAmazonItem()) {
                    Append_DetailField(sb, StringDecoder.Decode(""), sDesc);
                } else {
                    Append_DetailField(sb, StringDecoder.Decode("ᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗᒣ"), sDesc);
                }
            }
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
        sb.Append(//End of title cell
            StringDecoder.Decode("ᒥᒘᓝᓍᒧᑳ"));
    }

    /// <summary>
    /// Writes one detail row with {0} as the label and {1} as the value; Append_BenefitsField below
    /// differs only in its format string.
    /// </summary>
    private void Append_DetailField(StringBuilder sb, string label, string value) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒉᓌᓕᓊᓜᓜᒦᓍᓎᓝᓊᓒᓕᓜᒧᓤᒙᓦᒉᓤᒚᓦᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"), label, value);
    }
    private void Append_BenefitsField(StringBuilder sb, string label, string value) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒉᓌᓕᓊᓜᓜᒦᓍᓎᓝᓊᓒᓕᓜᒫᓘᓕᓍᒧᓤᒙᓦᒉᓤᒚᓦᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"), label, value);
    }

    /// <summary>
    /// Writes a nested block of price rows. HasTagTwo or HasTagFour items get only a placeholder
    /// row; the others get a price row, then reserve and status rows.
    /// </summary>
    private void Append_PriceCell(StringBuilder sb, eBayItem item, int width) {
        if (Config.ShowPrice) {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒧ"), width);

            sb.Append(//Beginning of price cell
                StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒧ"));

            if (item.HasTagTwo() || item.HasTagFour()) {
                sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧᓤᒙᓦᒥᒘᓝᓍᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒚᒞᒧᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
            } else {
                // A bidding item passes span 2 to the reserve row and may add an effective-price
                // row; other items pass span 1.
                if (item.IsBidding()) {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    ListingFormatter.AppendPriceInfo(sb, item);
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒚᒞᒧᒥᒘᓝᓍᒧ"));
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                    Append_ReserveMet(sb, item, 2);

                    // The effective price is shown only when it is positive and the item is not
                    // sold.
                    if (item.EffectivePrice() > 0 && !item.IsSold()) {
                        sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                        sb.Append(Currency.FormatAmount(item.GetCurrencyCode(), item.EffectivePrice(), true));
                        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒚᒞᒧᒥᒘᓝᓍᒧ"));
                        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                    }
                } else {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    ListingFormatter.AppendPriceInfo(sb, item);
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒚᒞᒧᒥᒘᓝᓍᒧ"));
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                    Append_ReserveMet(sb, item, 1);
                }

                // A reserve-not-met row follows unless the item needs feedback action.
                if (item.IsReserveNotMet() && !item.NeedsFeedbackAction()) {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    sb.Append(StringDecoder.Decode("ᒥᓏᓘᓗᓝᒉᓌᓘᓕᓘᓛᒦᓛᓎᓍᒧᒷᓘᓝᒉᒼᓘᓕᓍᒥᒘᓏᓘᓗᓝᒧ"));
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᓝᓍᒉᓠᓒᓍᓝᓑᒦᒚᒞᒧᒥᒘᓝᓍᒧ"));
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓛᒧ"));
                }
            }
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧ"));
            sb.Append(//End of price cell
                StringDecoder.Decode("ᒥᒘᓝᓍᒧ"));
        }
    }

    /// <summary>
    /// Writes a row only when the item has a reserve, ReserveMetAt is nonzero and ReserveMetAt is
    /// at or below the current price. Example: ReserveMetAt 50 with a current price of 60 writes
    /// the row; with a current price of 40 it writes nothing.
    /// </summary>
    private void Append_ReserveMet(StringBuilder sb, eBayItem item, int colSpan) {
        if (item.HasReserve() && item.ReserveMetAt != 0 && item.ReserveMetAt <= item.CurrentPriceAmount()) {
            sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᓝᓍᒉ"));
            // The colSpan number goes into the output only when it is above 1, so the non-bidding
            // call with 1 adds nothing here.
            if (colSpan > 1) {
                sb.Append(StringDecoder.Decode("ᓌᓘᓕᓜᓙᓊᓗᒦ"));
                sb.Append(colSpan);
                sb.Append(StringDecoder.Decode("ᒉ"));
            }
            sb.Append(StringDecoder.Decode("ᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
            // The amount is formatted in the item's own currency code.
            sb.Append(Currency.FormatAmount(item.GetCurrencyCode(), item.ReserveMetAt, true));
            sb.Append(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓠᓒᓍᓝᓑᒦᒚᒙᒉᓑᓎᓒᓐᓑᓝᒦᒡᒉ"));
            sb.Append(StringDecoder.Decode("ᓊᓕᓝᒦᒐ"));
            sb.Append(StringDecoder.Decode("ᒻᓎᓜᓎᓛᓟᓎᒉᓖᓎᓝᒉᓊᓝ"));
            sb.Append(StringDecoder.Decode("ᒐᒉᓜᓛᓌᒦ"));
            sb.Append(StringDecoder.Decode("ᒘᒼᓟᓛᒘᒻᒶᒗᓐᓒᓏ"));
            sb.Append(StringDecoder.Decode("ᒧ"));
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));
        }
    }

    /// <summary>
    /// Only unknown-tag items get bid details; the others get a single placeholder row.
    /// </summary>
    private void Append_BidsCell(StringBuilder sb, eBayItem item, int width) {
        if (Config.ShowBids) {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒧ"), width);

            sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒧ"));

            if (item.HasUnknownTag()) {
                // The bid count is left out for sold items.
                if (!item.IsSold()) {
                    sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒧ"));
                    sb.Append(item.GetBidCount());
                    sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));
                }
                // An image row appears for bidding or sold items, and a second image row appears
                // only if the item has bid history. Both take the site's image base URL.
                if (item.IsBidding() || item.IsSold()) {
                    sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓖᓒᓍᓍᓕᓎᒧᒥᓒᓖᓐᒉᓜᓛᓌᒦᒐᓤᒙᓦᓋᓒᓗᓈᒚᒞᓡᒞᒝᒗᓐᓒᓏᒐᒧᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"), SiteContext.GetImageBaseUrl());
                    if (item.HasBidHistory()) {
                        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓖᓒᓍᓍᓕᓎᒧᒥᓒᓖᓐᒉᓜᓛᓌᒦᒐᓤᒙᓦᓕᓘᓐᓘᓜᒘᓕᓘᓐᓘᒫᓘᓈᒞᒛᓡᒚᒛᒗᓐᓒᓏᒐᒧᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"), SiteContext.GetImageBaseUrl());
                    }
                }
            } else {
                sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓌᓎᓗᓝᓎᓛᒉᓟᓊᓕᓒᓐᓗᒦᓖᓒᓍᓍᓕᓎᒧᓤᒙᓦᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"), StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
            }
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓊᓋᓕᓎᒧᒥᒘᓝᓍᒧᑳ"));
        }
    }
    /// <summary>
    /// Only unknown-tag items show a formatted start time; the others get the placeholder.
    /// </summary>
    private void Append_StartCell(StringBuilder sb, eBayItem item, int width) {
        if (Config.ShowStart) {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒧ"), width);
            if (item.HasUnknownTag()) {
                sb.Append(FormatTime(item.GetStartTime()));
            } else {
                sb.Append(StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
            }
            sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᑳ"));
        }
    }
    /// <summary>
    /// Ended items get a status label and their end time but never a countdown. Example: with
    /// ShowEnd off, ShowTimeLeft on and the item ended, the cell holds the label, a space and the
    /// end time.
    /// </summary>
    private void Append_EndCell(StringBuilder sb, eBayItem item, int width) {
        if (Config.ShowEnd || Config.ShowTimeLeft) {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓍᒉᓊᓕᓒᓐᓗᒦᓛᓒᓐᓑᓝᒉᓌᓕᓊᓜᓜᒦᓙᓛᓒᓖᓊᓛᓢᒉᓟᓊᓕᓒᓐᓗᒦᓝᓘᓙᒉᓠᓒᓍᓝᓑᒦᒐᓤᒙᓦᒎᒐᒧ"), width);
            if (item.HasUnknownTag()) {
                DateTime endGmt = item.GetEndTime();
                // Ended is decided by comparing the end time with the current time at render.
                bool isEnded = endGmt < DateTime.Now;
                bool prependBreak = Config.ShowEnd && Config.ShowTimeLeft;
                if (isEnded) {
                    // A classified item that ended on today's day of year gets a different label
                    // from other ended items.
                    if (item.IsClassified() && endGmt.DayOfYear == DateTime.Today.DayOfYear) {
                        sb.Append(StringDecoder.Decode("ᒼᓝᓊᓛᓝᓎᓍ"));
                    } else {
                        sb.Append(StringDecoder.Decode("ᒮᓗᓍᓎᓍᒉ"));
                    }
                    sb.Append(StringDecoder.Decode("ᒉ"));
                }
                // The end time is written when ShowEnd is on, or when the item has ended even if
                // ShowEnd is off.
                if (Config.ShowEnd || isEnded) {
                    sb.Append(FormatTime(endGmt));
                    // The separator goes between end time and countdown only when both are
                    // configured and the item is still running.
                    if (prependBreak && !isEnded) {
                        sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
                    }
                }
                if (Config.ShowTimeLeft && !isEnded) {
                    sb.Append(ListingFormatter.FormatCountdown(endGmt));
                }
            } else {
                sb.Append(StringDecoder.Decode("ᒏᓖᓍᓊᓜᓑᒤ"));
            }
            sb.Append(//End of end cell
                StringDecoder.Decode("ᒥᒘᓝᓍᒧᑳ"));
        }
    }
    /// <summary>
    /// Writes a spacer row of the given height with no memo text.
    /// </summary>
    private static void Append_MemoRow(StringBuilder sb, int height) {
        Append_MemoRow(sb, height, null, StringDecoder.Decode(""));
    }
    /// <summary>
    /// cfg is read only in the branch where sMemo has text, through Colspan, which dereferences it.
    /// </summary>
    private static void Append_MemoRow(StringBuilder sb, int height, ResultFormatterCfg cfg, string sMemo) {
        if (sMemo.Length > 0) {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓌᓘᓕᓜᓙᓊᓗᒦᓤᒙᓦᒧ"), Colspan(cfg));
        } else {
            sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒧ"));
        }
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒧ"));
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓑᓎᓒᓐᓑᓝᒦᓤᒙᓦᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒧ"), height);
        if (sMemo.Length > 0) {
            sb.Append(sMemo);
        }
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧᒥᒘᓝᓊᓋᓕᓎᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));
    }
    /// <summary>
    /// Counts visible columns: a base of 2 plus one each for checkbox, price, bids, start and end.
    /// Example: all five on gives 7, and with only price on it gives 3.
    /// </summary>
    private static int Colspan(ResultFormatterCfg cfg) {
        int colSpan = 2;
        if (cfg.ShowCheckBoxColumn()) {
            colSpan++;
        }
        if (cfg.ShowPrice) {
            colSpan++;
        }
        if (cfg.ShowBids) {
            colSpan++;
        }
        if (cfg.ShowStart) {
            colSpan++;
        }
        if (cfg.ShowEnd) {
            colSpan++;
        }
        return colSpan;
    }
    /// <summary>
    /// colSpan comes from the header cell count. The colour int is formatted with a decoded format
    /// string before it is placed into the row.
    /// </summary>
    private static void Append_DividerRow(StringBuilder sb, int colSpan, int color) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓌᓘᓕᓜᓙᓊᓗᒦᓤᒙᓦᒧ"), colSpan);
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒉᓋᓐᓌᓘᓕᓘᓛᒦᒐᒌᓤᒙᓦᒐᒧ"), string.Format(StringDecoder.Decode("ᓤᒙᒣᓁᒟᓦ"), color));
        sb.Append(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓑᓎᓒᓐᓑᓝᒦᒛᒧᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧᒥᒘᓝᓊᓋᓕᓎᒧ"));
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));
    }
    /// <summary>
    /// sMsg is inserted as it is through the {0} slot of a decoded format string inside a row
    /// spanning colSpan.
    /// </summary>
    private static void Append_MessageRow(StringBuilder sb, int colSpan, string sMsg) {
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒉᓌᓘᓕᓜᓙᓊᓗᒦᓤᒙᓦᒧ"), colSpan);
        sb.Append(StringDecoder.Decode("ᒥᓝᓊᓋᓕᓎᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓌᓎᓕᓕᓙᓊᓍᓍᓒᓗᓐᒦᒙᒉᓌᓎᓕᓕᓜᓙᓊᓌᓒᓗᓐᒦᒙᒉᓠᓒᓍᓝᓑᒦᒐᒚᒙᒙᒎᒐᒧ"));
        sb.AppendFormat(StringDecoder.Decode("ᒥᓝᓛᒧᒥᓝᓍᒧᒥᓜᓖᓊᓕᓕᒧᓤᒙᓦᒥᒘᓜᓖᓊᓕᓕᒧᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧᒥᒘᓝᓊᓋᓕᓎᒧ"), sMsg);
        sb.Append(StringDecoder.Decode("ᒥᒘᓝᓍᒧᒥᒘᓝᓛᒧ"));
    }
}
