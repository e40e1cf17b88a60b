/*
 * Shows an auction item's details in a fixed dialog and lets the user place a bid or buy it
 * outright. The constructor fills the labels from the item, enables each button only when the item
 * allows that action, and sets limits on the amount and quantity inputs. Either button asks for
 * confirmation in a BidDetailsDialog, builds a ZalvoTra.Bid, and passes it to SubmitBid, which
 * runs an AuctionBidder session through BidDialog.ShowBidDialog. RunBidSession keeps pumping
 * messages until OnBidCompleted sets the shared bidCompleted flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

partial class BidDialog2 : Form
{
    private ZalvoTra.ProspectorSettings settings;
    private ZalvoTra.eBayItem currentItem;
    private ZalvoTra.BidList bids;
    /// <summary>
    /// Set only after the user confirms a bid or purchase, and read through LastBidType; it keeps
    /// its earlier value if the user cancels.
    /// </summary>
    private ZalvoTra.Bid.eBidType lastBidType;

    public BidDialog2(ZalvoTra.ProspectorSettings prefs, ZalvoTra.eBayItem item, ZalvoTra.BidList bidList)
    {
        this.InitializeComponent();
        settings = prefs;
        currentItem = item;
        bids = bidList;

        titleText.Text = item.Title;
        this.itemIdText.Text = item.ItemID;

        if (item.IsBuyItNowOnly())
        {
            Text = StringDecoder.Decode("ᒹᓞᓛᓌᓑᓊᓜᓎᒉᒽᓑᓒᓜᒉᒲᓝᓎᓖ");
            this.labelPrice.Text = StringDecoder.Decode("ᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᒹᓛᓒᓌᓎᒣ");
        }

        System.Text.StringBuilder text = new System.Text.StringBuilder();
        text.Append(ZalvoTra.Currency.FormatAmount(item.GetCurrencyCode(), item.CurrentPriceAmount(), false));

        // A second formatted price is added only when the item offers both bidding and immediate
        // purchase.
        if (item.IsBuyItNowAvailable() && !item.IsBuyItNowOnly())
        {
            text.Append(StringDecoder.Decode("ᒕᒉᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᓏᓘᓛᒉ"));
            text.Append(ZalvoTra.Currency.FormatAmount(item.GetCurrencyCode(), item.EffectivePrice(), false));
        }
        this.priceText.Text = text.ToString();

        // Shows at least 1, so an item reporting a quantity of 0 shows "1".
        int quantity = System.Math.Max(item.GetQuantity(), 1);
        this.quantityText.Text = quantity.ToString();

        // End time and time left
        text.Length = 0;
        text.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒉᒑᓤᒚᓦᒒ"), item.GetEndTime().ToString(
            StringDecoder.Decode("ᓍᓍᓍᒉᒶᒶᒶᒖᓍᒉᒱᒱᒣᓖᓖ"), SiteContext.GetCulture()), XmlHelper.FormatTimeSpan(item.GetEndTime() - DateTime.Now, false));
        this.endTimeText.Text = text.ToString();

        string shipping = item.GetShippingText(true);
        // An empty string from the item falls back to a decoded default; the ship-to label uses
        // the same default.
        this.shippingText.Text = shipping.Length > 0 ? shipping : StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓜᓎᓎᒉᓕᓒᓜᓝᓒᓗᓐ");

        string shipTo = item.JoinShipToLocations();
        this.shipToText.Text = shipTo.Length > 0 ? shipTo : StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓜᓎᓎᒉᓕᓒᓜᓝᓒᓗᓐ");

        this.paymentText.Text = item.BuildPaymentText();

        // Let the close handle this
        DialogResult = DialogResult.None;

        if (item.CanBid())
        {
            bidButton.Enabled = true;
            // In a chained assignment the rightmost target is set first, so Value is assigned
            // while Minimum is still 0 and then becomes the new Minimum. A minimum bid above the
            // designer Maximum of 100,000,000 would throw ArgumentOutOfRangeException.
            bidAmountUpDown.Minimum = bidAmountUpDown.Value = (decimal)item.MinimumBidAmount();
        }

        if (item.IsBuyItNowAvailable())
        {
            buyItNowButton.Enabled = true;

            if (item.IsBuyItNowOnly())
            {
                this.labelBid.Text = StringDecoder.Decode("ᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᓏᓘᓛᒣ");
                // Pinning Minimum, Maximum and Value to the current price stops the user from
                // changing the amount on a buy-only item.
                bidAmountUpDown.Minimum = bidAmountUpDown.Maximum = bidAmountUpDown.Value = (decimal)item.CurrentPriceAmount();
            }
        }

        quantityUpDown.Minimum = quantityUpDown.Value = new Decimal(1);
        quantityUpDown.Maximum = item.GetQuantity();

        bidButton.Click += new EventHandler(this.OnBidClick);
        buyItNowButton.Click += new EventHandler(this.OnBuyItNowClick);
        Closing += new CancelEventHandler(this.OnClosing);
    }

    private void OnBidClick(object sender, EventArgs e)
    {
        if (!ValidateBid())
        {
            return;
        }
        // The arguments after Title match the ones later passed to the Bid constructor, so the
        // confirmation text describes the bid that is submitted.
        string desc = ZalvoTra.Bid.ToString(ZalvoTra.Bid.eBidType.Bid, currentItem.ItemID, currentItem.Title, BidAmount, Quantity, 0, StringDecoder.Decode(""), false);
        BidDetailsDialog f = new BidDetailsDialog(ZalvoTra.Bid.eBidType.Bid, desc);
        if (f.ShowDialog() == DialogResult.OK)
        {
            string key;
            // The seller id comes back through the out parameter and goes into the Bid.
            currentItem.GetSellerId(out key);
            ZalvoTra.Bid bid = new ZalvoTra.Bid(ZalvoTra.Bid.eBidType.Bid, currentItem.ItemID, ZalvoTra.eBayUser.GetUserId(), ZalvoTra.eBayUser.GetPassword(), currentItem.Title, key, currentItem.GetEndTime(), BidAmount, Quantity, 0, StringDecoder.Decode(""), false);
            SubmitBid(bid);
            lastBidType = ZalvoTra.Bid.eBidType.Bid;
            // The item is refreshed after submission so it shows its state after the bid.
            currentItem.TryRefresh();
        }
        f.Dispose();
    }

    private void OnBuyItNowClick(object sender, EventArgs e)
    {
        if (!ValidateBid())
        {
            return;
        }

        // The purchase price is written through bidAmountUpDown, so it must lie within that
        // control's current Minimum and Maximum. After this line, BidAmount reads back the
        // purchase price for the description and the Bid.
        this.BidAmount = currentItem.EffectivePrice();
        string desc = ZalvoTra.Bid.ToString(ZalvoTra.Bid.eBidType.Purchase, currentItem.ItemID, currentItem.Title, BidAmount, Quantity, 0, StringDecoder.Decode(""), false);
        BidDetailsDialog f = new BidDetailsDialog(ZalvoTra.Bid.eBidType.Purchase, desc);
        if (f.ShowDialog() == DialogResult.OK)
        {
            string key;
            currentItem.GetSellerId(out key);
            ZalvoTra.Bid bid = new ZalvoTra.Bid(ZalvoTra.Bid.eBidType.Purchase, currentItem.ItemID, ZalvoTra.eBayUser.GetUserId(), ZalvoTra.eBayUser.GetPassword(), currentItem.Title, key, currentItem.GetEndTime(), BidAmount, Quantity, 0, StringDecoder.Decode(""), false);
            SubmitBid(bid);
            lastBidType = ZalvoTra.Bid.eBidType.Purchase;
            currentItem.TryRefresh();
        }
        f.Dispose();
    }

    /// <summary>
    /// Setting the flag ends the wait loop in RunBidSession, and unsubscribing keeps the handler
    /// from running on later completions.
    /// </summary>
    private void OnBidCompleted(AuctionBidder bidder, ZalvoTra.Bid bid)
    {
        bidCompleted = true;
        bidder.RemoveBidCompleted(bidCompletedHandler);
    }

    private delegate void SessionInvokeHandler(object obj);

    /// <summary>
    /// Invoke sends the call to the UI thread when it arrives from another thread. The argument is
    /// the array built in SubmitBid, with the AuctionBidder at index 0. The completion handler is
    /// attached after PlaceBid, and Application.DoEvents keeps the form responsive while the loop
    /// waits on bidCompleted.
    /// </summary>
    private void RunBidSession(object obj)
    {
        if (InvokeRequired)
        {
            Invoke(new SessionInvokeHandler(RunBidSession), new object[] { obj });
            return;
        }
        object[] args = (object[])obj;
        AuctionBidder dialog = args[0] as AuctionBidder;
        dialog.PlaceBid();

        bidCompletedHandler = new AuctionBidder.BidCompletedHandler(OnBidCompleted);
        dialog.AddBidCompleted(bidCompletedHandler);

        while (!bidCompleted)
        {
            Application.DoEvents();
        }
    }

    private delegate void SessionCompleteHandler(object obj);

    private void SubmitBid(ZalvoTra.Bid bid)
    {
        // The same object array is passed as state to both the session callback and the completion
        // callback.
        AuctionBidder dialog = new AuctionBidder(ZalvoTra.Prospector.ActiveInstance, bid);
        object[] e = {
            dialog,
            bid
        };
        BidDialog.ShowBidDialog(new BidDialog.DoBidCallback(RunBidSession), e, new BidDialog.DoBidCompleteCallback(OnBidSessionComplete), e);
    }

    /// <summary>
    /// The first close with result OK or Abort is cancelled, and closeHandled is set so the next
    /// such close goes through. Cancel and None close at once.
    /// </summary>
    private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Abort)
        {
            if (!closeHandled)
            {
                e.Cancel = true;
                closeHandled = true;
            }
        }
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        Help.ShowHelp(this, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘᓜᓌᓑᓎᓍᓞᓕᓒᓗᓐᓊᓋᓒᓍᒗᓑᓝᓖ"), HelpNavigator.Topic);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The designer container owns the components, so it is disposed only on an explicit
        // Dispose and not during finalization.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Both action buttons start disabled here, and the constructor enables them. Both numeric
    /// inputs get a Maximum of 100,000,000, and the quantity input starts at 1.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelItemId = new System.Windows.Forms.Label();
        this.labelTitle = new System.Windows.Forms.Label();
        this.labelEndTime = new System.Windows.Forms.Label();
        this.labelQuantity = new System.Windows.Forms.Label();
        this.titleText = new System.Windows.Forms.Label();
        this.itemIdText = new System.Windows.Forms.Label();
        this.endTimeText = new System.Windows.Forms.Label();
        this.quantityText = new System.Windows.Forms.Label();
        this.cancelButton = new System.Windows.Forms.Button();
        this.priceText = new System.Windows.Forms.Label();
        this.labelPrice = new System.Windows.Forms.Label();
        this.bidButton = new System.Windows.Forms.Button();
        this.helpButton = new System.Windows.Forms.Button();
        this.buyItNowButton = new System.Windows.Forms.Button();
        this.labelShipping = new System.Windows.Forms.Label();
        this.shippingText = new System.Windows.Forms.Label();
        this.labelPayment = new System.Windows.Forms.Label();
        this.paymentText = new System.Windows.Forms.Label();
        this.bidGroupBox = new System.Windows.Forms.GroupBox();
        this.bidAmountUpDown = new System.Windows.Forms.NumericUpDown();
        this.labelBid = new System.Windows.Forms.Label();
        this.labelQuantityToBuy = new System.Windows.Forms.Label();
        this.quantityUpDown = new System.Windows.Forms.NumericUpDown();
        this.labelShipTo = new System.Windows.Forms.Label();
        this.shipToText = new System.Windows.Forms.Label();
        this.bidGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bidAmountUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityUpDown)).BeginInit();
        this.SuspendLayout();
        //
        // labelItemId
        //
        this.labelItemId.Location = new System.Drawing.Point(16, 40);
        this.labelItemId.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓝᓎᓖᒲᓍ");
        this.labelItemId.Size = new System.Drawing.Size(104, 16);
        this.labelItemId.TabIndex = 0;
        this.labelItemId.Text = StringDecoder.Decode("ᒲᓝᓎᓖᒉᓗᓞᓖᓋᓎᓛᒣ");
        //
        // labelTitle
        //
        this.labelTitle.Location = new System.Drawing.Point(16, 16);
        this.labelTitle.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓒᓝᓕᓎ");
        this.labelTitle.Size = new System.Drawing.Size(104, 16);
        this.labelTitle.TabIndex = 0;
        this.labelTitle.Text = StringDecoder.Decode("ᒽᓒᓝᓕᓎᒣ");
        //
        // labelEndTime
        //
        this.labelEndTime.Location = new System.Drawing.Point(16, 112);
        this.labelEndTime.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒮᓗᓍᓜ");
        this.labelEndTime.Size = new System.Drawing.Size(104, 16);
        this.labelEndTime.TabIndex = 0;
        this.labelEndTime.Text = StringDecoder.Decode("ᒮᓗᓍᓜᒣ");
        //
        // labelQuantity
        //
        this.labelQuantity.Location = new System.Drawing.Point(16, 88);
        this.labelQuantity.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒺᓝᓢᒪᓟᓊᓒᓕᓊᓋᓕᓎ");
        this.labelQuantity.Size = new System.Drawing.Size(104, 16);
        this.labelQuantity.TabIndex = 0;
        this.labelQuantity.Text = StringDecoder.Decode("ᒺᓞᓊᓗᓝᓒᓝᓢᒉᓊᓟᓊᓒᓕᓊᓋᓕᓎᒣ");
        //
        // titleText
        //
        this.titleText.Location = new System.Drawing.Point(120, 16);
        this.titleText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒽᓒᓝᓕᓎ");
        this.titleText.Size = new System.Drawing.Size(400, 16);
        this.titleText.TabIndex = 0;
        //
        // itemIdText
        //
        this.itemIdText.Location = new System.Drawing.Point(120, 40);
        this.itemIdText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒲᓝᓎᓖᒲᓍ");
        this.itemIdText.Size = new System.Drawing.Size(272, 16);
        this.itemIdText.TabIndex = 0;
        //
        // endTimeText
        //
        this.endTimeText.Location = new System.Drawing.Point(120, 112);
        this.endTimeText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒮᓗᓍᓜ");
        this.endTimeText.Size = new System.Drawing.Size(272, 16);
        this.endTimeText.TabIndex = 0;
        //
        // quantityText
        //
        this.quantityText.Location = new System.Drawing.Point(120, 88);
        this.quantityText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒺᓝᓢᒪᓟᓊᓒᓕᓊᓋᓕᓎ");
        this.quantityText.Size = new System.Drawing.Size(272, 16);
        this.quantityText.TabIndex = 0;
        //
        // cancelButton
        //
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cancelButton.Location = new System.Drawing.Point(274, 280);
        this.cancelButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = StringDecoder.Decode("ᒬᓊᓗᓌᓎᓕ");
        //
        // priceText
        //
        this.priceText.Location = new System.Drawing.Point(120, 64);
        this.priceText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒹᓛᓒᓌᓎ");
        this.priceText.Size = new System.Drawing.Size(272, 16);
        this.priceText.TabIndex = 0;
        //
        // labelPrice
        //
        this.labelPrice.Location = new System.Drawing.Point(16, 64);
        this.labelPrice.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒹᓛᓒᓌᓎ");
        this.labelPrice.Size = new System.Drawing.Size(104, 16);
        this.labelPrice.TabIndex = 0;
        this.labelPrice.Text = StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓝᒉᓙᓛᓒᓌᓎᒣ");
        //
        // bidButton
        //
        this.bidButton.Enabled = false;
        this.bidButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.bidButton.Location = new System.Drawing.Point(88, 280);
        this.bidButton.Name = StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍᒷᓘᓠ");
        this.bidButton.TabIndex = 2;
        this.bidButton.Text = StringDecoder.Decode("ᒫᓒᓍᒉᒷᓘᓠᒗᒗᒗ");
        //
        // helpButton
        //
        this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.helpButton.Location = new System.Drawing.Point(367, 280);
        this.helpButton.Name = StringDecoder.Decode("ᓋᓝᓗᒱᓎᓕᓙ");
        this.helpButton.TabIndex = 5;
        this.helpButton.Text = StringDecoder.Decode("ᒱᓎᓕᓙ");
        this.helpButton.Click += new System.EventHandler(this.OnHelpClick);
        //
        // buyItNowButton
        //
        this.buyItNowButton.Enabled = false;
        this.buyItNowButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buyItNowButton.Location = new System.Drawing.Point(181, 280);
        this.buyItNowButton.Name = StringDecoder.Decode("ᓋᓝᓗᒫᓞᓢᒲᓝᒷᓘᓠ");
        this.buyItNowButton.TabIndex = 3;
        this.buyItNowButton.Text = StringDecoder.Decode("ᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒗᒗᒗ");
        //
        // labelShipping
        //
        this.labelShipping.Location = new System.Drawing.Point(16, 136);
        this.labelShipping.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓑᓒᓙᓙᓒᓗᓐ");
        this.labelShipping.Size = new System.Drawing.Size(104, 16);
        this.labelShipping.TabIndex = 0;
        this.labelShipping.Text = StringDecoder.Decode("ᒼᓑᓒᓙᓙᓒᓗᓐᒣ");
        //
        // shippingText
        //
        this.shippingText.Location = new System.Drawing.Point(120, 136);
        this.shippingText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒼᓑᓒᓙᓙᓒᓗᓐ");
        this.shippingText.Size = new System.Drawing.Size(272, 16);
        this.shippingText.TabIndex = 0;
        //
        // labelPayment
        //
        this.labelPayment.Location = new System.Drawing.Point(16, 184);
        this.labelPayment.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜ");
        this.labelPayment.Size = new System.Drawing.Size(104, 16);
        this.labelPayment.TabIndex = 0;
        this.labelPayment.Text = StringDecoder.Decode("ᒹᓊᓢᓖᓎᓗᓝᒉᓖᓎᓝᓑᓘᓍᓜᒣ");
        //
        // paymentText
        //
        this.paymentText.Location = new System.Drawing.Point(120, 184);
        this.paymentText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒹᓊᓢᓖᓎᓗᓝᒶᓎᓝᓑᓘᓍᓜ");
        this.paymentText.Size = new System.Drawing.Size(400, 32);
        this.paymentText.TabIndex = 0;
        //
        // bidGroupBox
        //
        this.bidGroupBox.Controls.Add(this.bidAmountUpDown);
        this.bidGroupBox.Controls.Add(this.labelBid);
        this.bidGroupBox.Controls.Add(this.labelQuantityToBuy);
        this.bidGroupBox.Controls.Add(this.quantityUpDown);
        this.bidGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.bidGroupBox.Location = new System.Drawing.Point(8, 216);
        this.bidGroupBox.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒚ");
        this.bidGroupBox.Size = new System.Drawing.Size(512, 48);
        this.bidGroupBox.TabIndex = 1;
        this.bidGroupBox.TabStop = false;
        //
        // bidAmountUpDown
        //
        this.bidAmountUpDown.CausesValidation = false;
        this.bidAmountUpDown.DecimalPlaces = 2;
        this.bidAmountUpDown.Location = new System.Drawing.Point(112, 16);
        this.bidAmountUpDown.Maximum = new Decimal(new int[] { 100000000, 0, 0, 0 });
        this.bidAmountUpDown.Name = StringDecoder.Decode("ᓞᓍᒫᓒᓍ");
        this.bidAmountUpDown.Size = new System.Drawing.Size(88, 20);
        this.bidAmountUpDown.TabIndex = 1;
        this.bidAmountUpDown.ThousandsSeparator = true;
        //
        // labelBid
        //
        this.labelBid.Location = new System.Drawing.Point(8, 16);
        this.labelBid.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒫᓒᓍ");
        this.labelBid.Size = new System.Drawing.Size(104, 23);
        this.labelBid.TabIndex = 0;
        this.labelBid.Text = StringDecoder.Decode("ᓂᓘᓞᓛᒉᓖᓊᓡᓒᓖᓞᓖᒉᓋᓒᓍᒣ");
        this.labelBid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // labelQuantityToBuy
        //
        this.labelQuantityToBuy.Location = new System.Drawing.Point(240, 16);
        this.labelQuantityToBuy.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒺᓝᓢ");
        this.labelQuantityToBuy.Size = new System.Drawing.Size(56, 23);
        this.labelQuantityToBuy.TabIndex = 0;
        this.labelQuantityToBuy.Text = StringDecoder.Decode("ᒺᓞᓊᓗᓝᓒᓝᓢᒣ");
        this.labelQuantityToBuy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // quantityUpDown
        //
        this.quantityUpDown.Location = new System.Drawing.Point(296, 16);
        this.quantityUpDown.Maximum = new Decimal(new int[] { 100000000, 0, 0, 0 });
        this.quantityUpDown.Name = StringDecoder.Decode("ᓞᓍᒺᓝᓢ");
        this.quantityUpDown.Size = new System.Drawing.Size(88, 20);
        this.quantityUpDown.TabIndex = 2;
        this.quantityUpDown.Value = new Decimal(new int[] { 1, 0, 0, 0 });
        //
        // labelShipTo
        //
        this.labelShipTo.Location = new System.Drawing.Point(16, 160);
        this.labelShipTo.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓑᓒᓙᒽᓘ");
        this.labelShipTo.Size = new System.Drawing.Size(104, 16);
        this.labelShipTo.TabIndex = 0;
        this.labelShipTo.Text = StringDecoder.Decode("ᒼᓑᓒᓙᒉᓝᓘᒣ");
        //
        // shipToText
        //
        this.shipToText.Location = new System.Drawing.Point(120, 160);
        this.shipToText.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒼᓑᓒᓙᒽᓘ");
        this.shipToText.Size = new System.Drawing.Size(272, 16);
        this.shipToText.TabIndex = 0;
        //
        // BidDialog2
        //
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(530, 312);
        this.Controls.Add(this.bidGroupBox);
        this.Controls.Add(this.buyItNowButton);
        this.Controls.Add(this.helpButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.titleText);
        this.Controls.Add(this.itemIdText);
        this.Controls.Add(this.endTimeText);
        this.Controls.Add(this.quantityText);
        this.Controls.Add(this.labelItemId);
        this.Controls.Add(this.labelTitle);
        this.Controls.Add(this.labelEndTime);
        this.Controls.Add(this.labelQuantity);
        this.Controls.Add(this.priceText);
        this.Controls.Add(this.labelPrice);
        this.Controls.Add(this.bidButton);
        this.Controls.Add(this.labelShipping);
        this.Controls.Add(this.shippingText);
        this.Controls.Add(this.labelPayment);
        this.Controls.Add(this.paymentText);
        this.Controls.Add(this.labelShipTo);
        this.Controls.Add(this.shipToText);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒭᓕᓐᒫᓒᓍ");
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringDecoder.Decode("ᒶᓊᓔᓎᒉᓊᒉᒫᓒᓍ");
        this.bidGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.bidAmountUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityUpDown)).EndInit();
        this.ResumeLayout(false);
    }
    
    #endregion

    private System.Windows.Forms.Label labelItemId;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Label labelEndTime;
    private System.Windows.Forms.Label labelQuantity;
    private System.Windows.Forms.Label titleText;
    private System.Windows.Forms.Label itemIdText;
    private System.Windows.Forms.Label endTimeText;
    private System.Windows.Forms.Label quantityText;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Label priceText;
    private System.Windows.Forms.Label labelPrice;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.Button bidButton;
    private System.Windows.Forms.Button buyItNowButton;
    private System.Windows.Forms.Label labelShipping;
    private System.Windows.Forms.Label shippingText;
    private System.Windows.Forms.Label labelPayment;
    private System.Windows.Forms.GroupBox bidGroupBox;
    private System.Windows.Forms.NumericUpDown bidAmountUpDown;
    private System.Windows.Forms.Label labelBid;
    private System.Windows.Forms.Label labelQuantityToBuy;
    private System.Windows.Forms.NumericUpDown quantityUpDown;
    private System.Windows.Forms.Label paymentText;
    private System.Windows.Forms.Label labelShipTo;
    private System.Windows.Forms.Label shipToText;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Set by OnBidCompleted and polled by RunBidSession.
    /// </summary>
    private bool bidCompleted;
    /// <summary>
    /// Kept in a field so OnBidCompleted can detach the same delegate it was attached with.
    /// </summary>
    private AuctionBidder.BidCompletedHandler bidCompletedHandler;
    /// <summary>
    /// Lets OnClosing cancel only the first OK or Abort close.
    /// </summary>
    private bool closeHandled;


    /// <summary>
    /// The value of the bid (between Min and Max)
    /// </summary>
    public double BidAmount
    {
        get
        {
            // Converts the control's decimal value to double.
            return (double)bidAmountUpDown.Value;
        }
        set
        {
            // Assigning outside the control's Minimum and Maximum throws
            // ArgumentOutOfRangeException.
            bidAmountUpDown.Value = (decimal)value;
        }
    }

    /// <summary>
    /// The quantity to buy (between 1 and Quantity)
    /// </summary>
    public int Quantity
    {
        get
        {
            // The quantity input has no decimal places, so the cast to int loses nothing.
            return (int)quantityUpDown.Value;
        }
    }

    /// <summary>
    /// Bid/Purchase
    /// </summary>
    public ZalvoTra.Bid.eBidType LastBidType
    {
        get
        {
            return lastBidType;
        }
    }
}
