/*
 * A modal dialog for one listing: it shows the item's details, lets the user set maximum bid,
 * buffer seconds, quantity, bid group and increment permission, and then sends a snipe, an
 * immediate bid, a purchase or a cancellation through ResponseHandler.SubmitSessionRequest. The
 * constructor fills the labels and seeds the inputs from an existing bid when the bid list has
 * one, and otherwise from the settings and the item's minimum bid. Each action handler checks the
 * inputs, asks for confirmation where needed, and on success records resultType and a DialogResult
 * before closing. The caller reads the chosen values and ResultType through the public properties
 * once the dialog returns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalvoTra;

internal partial class BidForm: Form
{
    private Label titleText;
    private Label itemIdText;
    private Label endsText;
    private Label quantityText;
    private Label itemIdLabel;
    private Label titleLabel;
    private Label endsLabel;
    private Label quantityLabel;
    private Label priceText;
    private Label priceLabel;
    private Button snipeButton;
    private Button deleteButton;
    private Button bidNowButton;
    private Button cancelButton;
    private Button buyItNowButton;
    private Button helpButton;
    private Label shippingLabel;
    private Label shippingText;
    private Label paymentLabel;
    private Label paymentText;
    private GroupBox bidGroupBox;
    private ComboBox bidGroupCombo;
    private CheckBox incrementCheck;
    private NumericUpDown maxBidUpDown;
    private Label maxBidLabel;
    private Label bidQuantityLabel;
    private NumericUpDown quantityUpDown;
    private Label bufferLabel;
    private NumericUpDown bufferUpDown;
    private Label bufferUnitLabel;
    private Label bidGroupLabel;
    private Label shipToLabel;
    private Label shipToText;
    private Container components;

    /// <summary>
    /// Settings supply the default buffer and increment choice for items with no existing bid.
    /// </summary>
    private ProspectorSettings settings;
    private eBayItem bidItem;
    private BidList bids;
    /// <summary>
    /// Set only when the bid list already holds a bid for this item; it alone enables the Remove
    /// Bid button.
    /// </summary>
    private bool isExistingBid;
    private Bid existingBid;
    /// <summary>
    /// The bid group the existing bid had when the form opened; the snipe handler compares against
    /// it so that the group-timing check runs only for new bids or changed groups.
    /// </summary>
    private string originalBidGroup;
    /// <summary>
    /// Read by the caller through ResultType, and also by the Buffer getter, which returns 0 once
    /// the result is an immediate bid or purchase.
    /// </summary>
    private Bid.eBidType resultType;
    /// <summary>
    /// Lets BidForm_Closing know whether a close with OK or Abort has already been allowed through.
    /// </summary>
    private bool closeConfirmed;

    public BidForm(ProspectorSettings prefs, eBayItem item, BidList bidList)
    {
        // Required for Windows Form Designer support
        originalBidGroup = "";
        InitializeComponent();
        settings = prefs;
        bidItem = item;
        bids = bidList;

        itemIdText.Text = item.ItemID.ToString();
        titleText.Text = item.Title;

        if (item.IsFixedPrice())
        {
            Text = "Dynamic Bid";
            priceLabel.Text = "Order:  Win Dynamic Bid";
            maxBidLabel.Text = "Maximum Bid";
            // Chained assignment runs right to left, so Value is set first, then Maximum and
            // Minimum, pinning the spinner to the current price so the user cannot change it.
            maxBidUpDown.Minimum = maxBidUpDown.Maximum = maxBidUpDown.Value = (decimal)item.CurrentPriceAmount();
        }
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(Currency.FormatAmount(item.CurrencyCode(), item.CurrentPriceAmount(), false));
        if (item.IsBuyItNowAvailable() && !item.IsFixedPrice())
        {
            sb.Append(" - Buy It Now for ");
            sb.Append(Currency.FormatAmount(item.CurrencyCode(), item.EffectivePrice(), false));
        }
        priceText.Text = sb.ToString();
        // Clamped to at least 1 so the quantity spinner's Maximum never falls below its Minimum;
        // for example, a reported quantity of 0 shows "1" and fixes the spinner at 1.
        int qty = Math.Max(item.GetQuantity(), 1);
        quantityText.Text = qty.ToString();
        quantityUpDown.Minimum = quantityUpDown.Value = 1;
        quantityUpDown.Maximum = qty;

        string temp = item.GetShippingText(true);
        shippingText.Text = (temp.Length > 0 ? temp : "No record of ean on file.");

        temp = item.JoinShipToLocations();
        shipToText.Text = (temp.Length > 0 ? temp : "No record of ean on file.");
        
        paymentText.Text = item.BuildPaymentText();

        sb.Length = 0;
        // Shows the end time in short-time form followed by the span left from now, both taken at
        // construction and not refreshed afterwards.
        sb.AppendFormat("{0} ({1} remaining)", item.EndTime.ToString("t", SiteContext.FormatProvider()), XmlHelper.FormatTimeSpan(item.EndTime - DateTime.Now, false));
        endsText.Text = sb.ToString();

        if (item.IsBiddable())
        {
            snipeButton.Enabled = bidNowButton.Enabled = bufferUpDown.Enabled = bidGroupCombo.Enabled = incrementCheck.Enabled = true;
            ComboBox.ObjectCollection items = bidGroupCombo.Items;
            ArrayList groups = bidList.GetBidGroups();
            foreach (String s in groups)
                items.Add(s);
            // Starts with nothing selected, so a new bid has an empty group unless the user picks
            // or types one.
            bidGroupCombo.SelectedIndex = -1;
            existingBid = (Bid)bidList.GetBid(item.ItemID);
            if (existingBid == null)
            {
                maxBidUpDown.Value = (decimal)item.MinimumBid();
                bufferUpDown.Value = (decimal)prefs.DefBidBuffer;
                incrementCheck.Checked = prefs.IncrOK;
            }
            else
            {
                Text = "Bid on Item";  // change in existing bid
                isExistingBid = true;
                maxBidUpDown.Value = (decimal)existingBid.MaxBid;
                // A bid with no buffer falls back to the default; any other stored buffer is
                // raised to at least 1, so a stored 0 shows as 1.
                bufferUpDown.Value = existingBid.HasNoBuffer() ? prefs.DefBidBuffer : Math.Max(existingBid.Buffer, 1);
                quantityUpDown.Value = existingBid.Qty;
                // Setting Text rather than SelectedIndex also works for a group name that is not
                // in the list.
                bidGroupCombo.Text = existingBid.BidGroup; // cache this for later
                originalBidGroup = existingBid.BidGroup;
                incrementCheck.Checked = existingBid.IncrOK;
            }
        }
        else
        {
            // Listings that cannot be bid on keep only Buy It Now (if offered), Cancel and Help
            // usable, and the related labels are greyed.
            snipeButton.Enabled = bidNowButton.Enabled = bufferUpDown.Enabled = bidGroupCombo.Enabled = incrementCheck.Enabled = false;
            bufferLabel.ForeColor = bufferUnitLabel.ForeColor = bidGroupLabel.ForeColor = SystemColors.GrayText;
        }
        deleteButton.Enabled = isExistingBid;

        if (item.IsBuyItNowAvailable())
            buyItNowButton.Enabled = true;

        snipeButton.Click    += new EventHandler(OnSnipeClick);
        deleteButton.Click   += new EventHandler(OnDeleteClick);
        bidNowButton.Click   += new EventHandler(OnBidNowClick);
        buyItNowButton.Click += new EventHandler(OnBuyItNowClick);
        cancelButton.Click   += new EventHandler(OnCancelClick);
        helpButton.Click     += new EventHandler(OnHelpClick);
        Closing              += new CancelEventHandler(BidForm_Closing);
        // Starts at None so that BidForm_Closing does not treat the form as already finished.
        DialogResult = DialogResult.None;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            if (components != null)
                components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and positions every control; layout and the spinners' initialization stay suspended
    /// until all properties are set, so they are applied in one pass.
    /// </summary>
    private void InitializeComponent()
    {
        titleText = new Label();
        itemIdText = new Label();
        endsText = new Label();
        quantityText = new Label();
        itemIdLabel = new Label();
        titleLabel = new Label();
        endsLabel = new Label();
        quantityLabel = new Label();
        priceText = new Label();
        priceLabel = new Label();
        snipeButton = new Button();
        deleteButton = new Button();
        bidNowButton = new Button();
        cancelButton = new Button();
        buyItNowButton = new Button();
        helpButton = new Button();
        shippingLabel = new Label();
        shippingText = new Label();
        paymentLabel = new Label();
        paymentText = new Label();
        bidGroupBox = new GroupBox();
        bidGroupCombo = new ComboBox();
        incrementCheck = new CheckBox();
        maxBidUpDown = new NumericUpDown();
        maxBidLabel = new Label();
        bidQuantityLabel = new Label();
        quantityUpDown = new NumericUpDown();
        bufferLabel = new Label();
        bufferUpDown = new NumericUpDown();
        bufferUnitLabel = new Label();
        bidGroupLabel = new Label();
        shipToLabel = new Label();
        shipToText = new Label();
        bidGroupBox.SuspendLayout();
        ((ISupportInitialize)maxBidUpDown).BeginInit();
        ((ISupportInitialize)quantityUpDown).BeginInit();
        ((ISupportInitialize)bufferUpDown).BeginInit();
        SuspendLayout();

        titleText.Location = new Point(128, 32);
        titleText.Name = "titleText";
        titleText.Size = new Size(408, 16);
        titleText.TabIndex = 0;

        itemIdText.Location = new Point(128, 8);
        itemIdText.Name = "itemIdText";
        itemIdText.Size = new Size(272, 16);
        itemIdText.TabIndex = 0;

        endsText.Location = new Point(128, 80);
        endsText.Name = "endsText";
        endsText.Size = new Size(272, 16);
        endsText.TabIndex = 0;

        quantityText.Location = new Point(128, 104);
        quantityText.Name = "quantityText";
        quantityText.Size = new Size(272, 16);
        quantityText.TabIndex = 0;

        itemIdLabel.Location = new Point(16, 8);
        itemIdLabel.Name = "itemIdLabel";
        itemIdLabel.Size = new Size(104, 16);
        itemIdLabel.TabIndex = 0;
        itemIdLabel.Text = "Item number:";

        titleLabel.Location = new Point(16, 32);
        titleLabel.Name = "titleLabel";
        titleLabel.Size = new Size(104, 16);
        titleLabel.TabIndex = 0;
        titleLabel.Text = "Title:";

        endsLabel.Location = new Point(16, 80);
        endsLabel.Name = "endsLabel";
        endsLabel.Size = new Size(104, 16);
        endsLabel.TabIndex = 0;
        endsLabel.Text = "Ends:";

        quantityLabel.Location = new Point(16, 104);
        quantityLabel.Name = "quantityLabel";
        quantityLabel.Size = new Size(104, 16);
        quantityLabel.TabIndex = 0;
        quantityLabel.Text = "Quantity available:";

        priceText.Location = new Point(128, 56);
        priceText.Name = "priceText";
        priceText.Size = new Size(408, 16);
        priceText.TabIndex = 0;

        priceLabel.Location = new Point(16, 56);
        priceLabel.Name = "priceLabel";
        priceLabel.Size = new Size(104, 16);
        priceLabel.TabIndex = 0;
        priceLabel.Text = "Current price:";

        snipeButton.Enabled = false;
        snipeButton.FlatStyle = FlatStyle.System;
        snipeButton.Location = new Point(18, 408);
        snipeButton.Name = "snipeButton";
        snipeButton.Size = new Size(88, 23);
        snipeButton.TabIndex = 1;
        snipeButton.Text = "Snipe";

        deleteButton.Enabled = false;
        deleteButton.FlatStyle = FlatStyle.System;
        deleteButton.Location = new Point(120, 408);
        deleteButton.Name = "deleteButton";
        deleteButton.Size = new Size(72, 23);
        deleteButton.TabIndex = 3;
        deleteButton.Text = "Remove Bid";

        bidNowButton.Enabled = false;
        bidNowButton.FlatStyle = FlatStyle.System;
        bidNowButton.Location = new Point(206, 408);
        bidNowButton.Name = "bidNowButton";
        bidNowButton.Size = new Size(72, 23);
        bidNowButton.TabIndex = 4;
        bidNowButton.Text = "Bid Now";

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.FlatStyle = FlatStyle.System;
        cancelButton.Location = new Point(378, 408);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(72, 23);
        cancelButton.TabIndex = 6;
        cancelButton.Text = "Cancel";

        buyItNowButton.Enabled = false;
        buyItNowButton.FlatStyle = FlatStyle.System;
        buyItNowButton.Location = new Point(292, 408);
        buyItNowButton.Name = "buyItNowButton";
        buyItNowButton.Size = new Size(72, 23);
        buyItNowButton.TabIndex = 5;
        buyItNowButton.Text = "Buy It Now";

        helpButton.FlatStyle = FlatStyle.System;
        helpButton.Location = new Point(464, 408);
        helpButton.Name = "helpButton";
        helpButton.Size = new Size(72, 23);
        helpButton.TabIndex = 7;
        helpButton.Text = "Help";

        shippingLabel.Location = new Point(16, 128);
        shippingLabel.Name = "shippingLabel";
        shippingLabel.Size = new Size(104, 16);
        shippingLabel.TabIndex = 0;
        shippingLabel.Text = "Shipping:";

        shippingText.Location = new Point(128, 128);
        shippingText.Name = "shippingText";
        shippingText.Size = new Size(272, 16);
        shippingText.TabIndex = 0;

        paymentLabel.Location = new Point(16, 176);
        paymentLabel.Name = "paymentLabel";
        paymentLabel.Size = new Size(104, 16);
        paymentLabel.TabIndex = 0;
        paymentLabel.Text = "Payment:";

        paymentText.Location = new Point(128, 176);
        paymentText.Name = "paymentText";
        paymentText.Size = new Size(416, 32);
        paymentText.TabIndex = 0;

        bidGroupBox.Controls.Add(bidGroupCombo);
        bidGroupBox.Controls.Add(incrementCheck);
        bidGroupBox.Controls.Add(maxBidUpDown);
        bidGroupBox.Controls.Add(maxBidLabel);
        bidGroupBox.Controls.Add(bidQuantityLabel);
        bidGroupBox.Controls.Add(quantityUpDown);
        bidGroupBox.Controls.Add(bufferLabel);
        bidGroupBox.Controls.Add(bufferUpDown);
        bidGroupBox.Controls.Add(bufferUnitLabel);
        bidGroupBox.Controls.Add(bidGroupLabel);
        bidGroupBox.FlatStyle = FlatStyle.System;
        bidGroupBox.Location = new Point(8, 208);
        bidGroupBox.Name = "bidGroupBox";
        bidGroupBox.Size = new Size(536, 184);
        bidGroupBox.TabIndex = 1;
        bidGroupBox.TabStop = false;

        bidGroupCombo.Location = new Point(120, 112);
        bidGroupCombo.Name = "bidGroupCombo";
        bidGroupCombo.Size = new Size(184, 21);
        bidGroupCombo.Sorted = true;
        bidGroupCombo.TabIndex = 4;

        incrementCheck.FlatStyle = FlatStyle.System;
        incrementCheck.Location = new Point(120, 144);
        incrementCheck.Name = "incrementCheck";
        incrementCheck.Size = new Size(392, 34);
        incrementCheck.TabIndex = 5;
        incrementCheck.Text = "Allow raising the bid by the minimum increment when needed";

        maxBidUpDown.CausesValidation = false;
        maxBidUpDown.DecimalPlaces = 2;
        maxBidUpDown.Location = new Point(120, 16);
        maxBidUpDown.Maximum = new decimal(100000000);
        maxBidUpDown.Name = "maxBidUpDown";
        maxBidUpDown.Size = new Size(88, 20);
        maxBidUpDown.TabIndex = 1;
        maxBidUpDown.ThousandsSeparator = true;

        maxBidLabel.Location = new Point(8, 16);
        maxBidLabel.Name = "maxBidLabel";
        maxBidLabel.Size = new Size(104, 23);
        maxBidLabel.TabIndex = 0;
        maxBidLabel.Text = "Maximum bid:";
        maxBidLabel.TextAlign = ContentAlignment.MiddleLeft;

        bidQuantityLabel.Location = new Point(8, 80);
        bidQuantityLabel.Name = "bidQuantityLabel";
        bidQuantityLabel.Size = new Size(96, 23);
        bidQuantityLabel.TabIndex = 0;
        bidQuantityLabel.Text = "Quantity:";
        bidQuantityLabel.TextAlign = ContentAlignment.MiddleLeft;

        quantityUpDown.Location = new Point(120, 80);
        quantityUpDown.Maximum = new decimal(100000000);
        quantityUpDown.Name = "quantityUpDown";
        quantityUpDown.Size = new Size(88, 20);
        quantityUpDown.TabIndex = 3;
        quantityUpDown.Value = new decimal(1);

        bufferLabel.Location = new Point(8, 48);
        bufferLabel.Name = "bufferLabel";
        bufferLabel.Size = new Size(96, 23);
        bufferLabel.TabIndex = 0;
        bufferLabel.Text = "Buffer time:";
        bufferLabel.TextAlign = ContentAlignment.MiddleLeft;

        bufferUpDown.Enabled = false;
        bufferUpDown.Location = new Point(120, 48);
        bufferUpDown.Maximum = new decimal(100000000);
        bufferUpDown.Name = "bufferUpDown";
        bufferUpDown.Size = new Size(88, 20);
        bufferUpDown.TabIndex = 2;
        bufferUpDown.Value = new decimal(5);

        bufferUnitLabel.Location = new Point(216, 48);
        bufferUnitLabel.Name = "bufferUnitLabel";
        bufferUnitLabel.Size = new Size(192, 23);
        bufferUnitLabel.TabIndex = 0;
        bufferUnitLabel.Text = "seconds before the listing ends";
        bufferUnitLabel.TextAlign = ContentAlignment.MiddleLeft;

        bidGroupLabel.Location = new Point(8, 112);
        bidGroupLabel.Name = "bidGroupLabel";
        bidGroupLabel.Size = new Size(112, 23);
        bidGroupLabel.TabIndex = 0;
        bidGroupLabel.Text = "Bid group (optional):";
        bidGroupLabel.TextAlign = ContentAlignment.MiddleLeft;

        shipToLabel.Location = new Point(16, 152);
        shipToLabel.Name = "shipToLabel";
        shipToLabel.Size = new Size(104, 16);
        shipToLabel.TabIndex = 0;
        shipToLabel.Text = "Ships to:";

        shipToText.Location = new Point(128, 152);
        shipToText.Name = "shipToText";
        shipToText.Size = new Size(272, 16);
        shipToText.TabIndex = 0;

        AcceptButton = snipeButton;
        AutoScaleBaseSize = new Size(5, 13);
        CancelButton = cancelButton;
        ClientSize = new Size(554, 440);
        ControlBox = false;
        Controls.Add(bidGroupBox);
        Controls.Add(helpButton);
        Controls.Add(buyItNowButton);
        Controls.Add(cancelButton);
        Controls.Add(bidNowButton);
        Controls.Add(deleteButton);
        Controls.Add(snipeButton);
        Controls.Add(titleText);
        Controls.Add(itemIdText);
        Controls.Add(endsText);
        Controls.Add(quantityText);
        Controls.Add(itemIdLabel);
        Controls.Add(titleLabel);
        Controls.Add(endsLabel);
        Controls.Add(quantityLabel);
        Controls.Add(priceText);
        Controls.Add(priceLabel);
        Controls.Add(shippingLabel);
        Controls.Add(shippingText);
        Controls.Add(paymentLabel);
        Controls.Add(paymentText);
        Controls.Add(shipToLabel);
        Controls.Add(shipToText);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "BidForm";
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Place a Bid";
        bidGroupBox.ResumeLayout(false);
        ((ISupportInitialize)maxBidUpDown).EndInit();
        ((ISupportInitialize)quantityUpDown).EndInit();
        ((ISupportInitialize)bufferUpDown).EndInit();
        ResumeLayout(false);
    }

    private void OnSnipeClick(Object a, EventArgs b)
    {
        if (!ValidateBid())  // normal garbage checks
            return;

        DialogResult answer;

        // An existing bid that is not enabled triggers an extra confirmation before the snipe is
        // resubmitted.
        if (existingBid != null && !existingBid.Enabled)
        {
            answer = MessageBox.Show(this, "This item falls under what's known as a Private Auction.  Psst, normally when you increase your bid, eBay will check to see if you're the HighBidder.  But since this is a Private Auction, you _aren't_ going to be able to see who's winning.  If you increase your bid without thinking then eBay will automatically increase OTHER people's bids ABOVE YOURS... which will result in your losing the auction by virtue of having a smaller maximum bid than they do!  This is because you, as the buyer, are anonymous to eBay during these sorts of auctions.  The resolution to this is to only increase your bid if you know the maximum amount that you're willing to spend on this item in total.  Then you can bid that much and no more.  Confused? :-P  Would you like to continue?",
                                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer != DialogResult.Yes)
                return;
        }

        // Warns when the maximum bid reaches or passes the Buy It Now price, for example a max of
        // 50.00 against a Buy It Now of 45.00.
        if (bidItem.IsBuyItNowAvailable() && MaxBid >= bidItem.EffectivePrice())
        {
            answer = MessageBox.Show(this, "As it pertains to your last maximum bid you are potentially about to pay more for this item than the Buy It Now price.  (This prospector is merely notifying you as there are a few rare situations that require this action.)  Normally what happens is that the bid that's entered gets converted into a new bid of eBay's chosen incremental amount above the Buy It Now price - and that is what you'll most likely be bidding on instead.  The amount you enter is not simply 'your bid', it's also a maximum bid that we defer to eBay on to raise and lower to reflect the current bid appropriately.  This automated bidding is known as proxy bidding on eBay and you can read how eBay does this at www.eBay.com.  Would you like to continue?",
                                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer != DialogResult.Yes)
                return;
        }
        // Buffers under 3 seconds get an extra check on which day the listing ends.
        if (Buffer < 3)
        {
            // The UTC end time is moved back 8 hours before the day is tested; DayOfWeek value 0
            // is Sunday.
            DateTime et = bidItem.EndTime.ToUniversalTime() - TimeSpan.FromHours(8);
            if ((int)et.DayOfWeek == 0)
            {
                answer = MessageBox.Show(this, "Do you realize this item will end on Sunday while everyone else is watching American football this weekend?  Clicking Yes will continue with the bid you've entered.  If you really want to be safe however then you may be better off clicking No - no worries, your entered data will persist, and you can instead simply slide the 'Seconds Buffer' slider on the main window up to a higher value, whereby you'll be guaranteed to submit your bid in time.  The slider does NOT refer to the bidding amount, it's the amount of seconds the app tries to bid before the item would end; the greater the time is the more confident you can be that the bid will be entered (but will also run the increased risk of being retracted for bidding so early).  If you really get stuck with issues like these, click the Help button on the main window for information on how to request a feature or resolution to this or any other issue you might have with this utility.",
                                        "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer != DialogResult.Yes)
                    return;
            }
        }

        // An empty group means no group, so the timing check against other bids in the same group
        // is skipped.
        String bg = BidGroup;
        if (bg.Length > 0)
        {
            Bid oldbid;
            if (existingBid == null || !string.Equals(originalBidGroup, bg))
            {
                if (!bids.TryFindEndingBid(bg, bidItem.EndTime, out oldbid))
                {
                    TimeSpan ts = oldbid.End - bidItem.EndTime;
                    int apart = (int)Math.Abs(ts.TotalSeconds);
                    answer = MessageBox.Show(this, String.Format("Lil bit of a heads up: item #{0} ends about {1} second{2} from this one.  It's safer sniping only 4 seconds (or so) apart from other items in the same bid group.  You may prefer instead to use a different or blank Bid Group so that it sniper independently.  For a little more info on this, hit the Help button from the main screen.  Would you like to go ahead and snipe with this bid anyway?",
                                                         oldbid.ItemId, apart, apart == 1 ? " other item" : " other items"),
                                           "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answer != DialogResult.Yes)
                        return;
                }
            }
        }

        // Every entered value goes into the request; only after the submission succeeds does the
        // form record Snipe and close with OK.
        SnipeRequest m = new SnipeRequest(bidItem.ItemID, Quantity, MaxBid, Buffer, BidGroup, IncrementOk);
        bool mr = ResponseHandler.SubmitSessionRequest(this, m, "Snipe", "Closing Sniper...", "Sniping");
        if (mr)
        {
            resultType = Bid.eBidType.Snipe;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    private void OnDeleteClick(Object a, EventArgs b)
    {
        ArrayList ids = new ArrayList();
        ids.Add(bidItem.ItemID);
        ItemSelection m = new ItemSelection(ids);
        bool mr = ResponseHandler.SubmitSessionRequest(this, m, "Cancel", "Canceling Bid...", "Canceling");
        if (mr)
        {
            resultType = Bid.eBidType.Invalid;  // nullify for return value anyway
            DialogResult = DialogResult.Abort;
            closeConfirmed = true;
            Close();
        }
    }

    private void OnBidNowClick(Object a, EventArgs b)
    {
        if (!ValidateBid())  // normal garbage checks
            return;

        // Builds the summary text for the confirmation dialog with a zero buffer and an empty
        // group, since an immediate bid uses neither.
        String s = Bid.ToString(Bid.eBidType.Bid, bidItem.ItemID, bidItem.Title, MaxBid, Quantity, 0, "", false);
        BidDetailsDialog cd = new BidDetailsDialog(Bid.eBidType.Bid, s);
        if (cd.ShowDialog() == DialogResult.OK)
        {
            SnipeBid m = new SnipeBid(bidItem.ItemID, Quantity, MaxBid);
            bool mr = ResponseHandler.SubmitSessionRequest(this, m, "Bid", "Transmitting Bid...", "Submitting");
            if (mr)
                CompleteBid(Bid.eBidType.Bid);
        }
        cd.Dispose();
    }

    private void OnBuyItNowClick(Object a, EventArgs b)
    {
        if (!ValidateBid())  // normal garbage checks
            return;

        // Items flagged AutoPay stop here with a notice, and nothing is submitted.
        if (bidItem.AutoPay)
        {
            Prospector.ShowAutoPayNotice();
            return;
        }

        // Overwrites the spinner with the purchase price; the setter throws if the price is
        // outside the spinner's Minimum to Maximum range.
        if (bidItem.IsFixedPrice())
            MaxBid = bidItem.CurrentPriceAmount();
        else
            MaxBid = bidItem.EffectivePrice();

        String s = Bid.ToString(Bid.eBidType.Purchase, bidItem.ItemID, bidItem.Title, MaxBid, Quantity, 0, "", false);
        BidDetailsDialog cd = new BidDetailsDialog(Bid.eBidType.Purchase, s);
        if (cd.ShowDialog() == DialogResult.OK)
        {
            Sbin m = new Sbin(bidItem.ItemID, Quantity, MaxBid);
            bool mr = ResponseHandler.SubmitSessionRequest(this, m, "Buy_Bid", "Transmitting Buy...", "Submitting");
            if (mr)
                CompleteBid(Bid.eBidType.Purchase);
        }
        cd.Dispose();
    }

    /// <summary>
    /// Shared success path for immediate bids and purchases: it refreshes the cached item, records
    /// the result type and closes with OK.
    /// </summary>
    private void CompleteBid(Bid.eBidType bt)
    {
        ItemCache.UpdateItem(bidItem.ItemID, 7);
        resultType = bt;
        DialogResult = DialogResult.OK;
        Close();
    }

    private void OnCancelClick(Object a, EventArgs b)
    {
        // The Cancel button's own DialogResult closes the form; this handler only records that no
        // action was taken.
        resultType = Bid.eBidType.Invalid;
    }

    private void OnHelpClick(Object a, EventArgs b)
    {
        String Topic = "bidding_on_an_item";
        Help.ShowHelp(this, "http://www.bidhelp.example/help/" + Topic, HelpNavigator.Topic);
    }

    /// <summary>
    /// The first close attempted with OK or Abort is cancelled and marks closeConfirmed, so only a
    /// second attempt goes through; the delete handler sets closeConfirmed before calling Close, so
    /// its close is not held back.
    /// </summary>
    private void BidForm_Closing(Object a, CancelEventArgs b)
    {
        if (DialogResult == DialogResult.OK ||
            DialogResult == DialogResult.Abort)
        {
            if (!closeConfirmed)
            {
                b.Cancel = true;
                closeConfirmed = true;
            }
        }
    }

    /// <summary>
    /// Converts between the spinner's decimal value and double; values are kept to two decimal
    /// places by the spinner.
    /// </summary>
    public double MaxBid
    {
        get { return (double)maxBidUpDown.Value; }
        set { maxBidUpDown.Value = (decimal)value; }
    }

    /// <summary>
    /// Reports 0 after an immediate bid or purchase, because only snipes are placed ahead of the
    /// end time; otherwise it returns the spinner's seconds.
    /// </summary>
    public int Buffer
    {
        get
        {
            if (resultType == Bid.eBidType.Bid || resultType == Bid.eBidType.Purchase)
                return 0;

            return (int)bufferUpDown.Value;
        }
    }

    public int Quantity
    {
        get { return (int)quantityUpDown.Value; }
    }

    /// <summary>
    /// Comes from the combo's text, so a typed name that is not in the list counts too, and an
    /// empty string means no group.
    /// </summary>
    public String BidGroup
    {
        get { return bidGroupCombo.Text; }
    }

    public bool IncrementOk
    {
        get { return incrementCheck.Checked; }
    }

    public Bid.eBidType ResultType
    {
        get { return resultType; }
    }
}
