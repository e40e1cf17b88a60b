using System;
using System.Windows.Forms;
using eBay.Service.Core.Soap;

namespace ZalvoTra
{
	/// <summary>
	/// Leaves feedback for an ended item: for the seller when we bought it, for the high bidder when we sold it.
	/// </summary>
	internal class ItemDetailsDialog : FieldDialog
	{
		private readonly eBayItem item;
		private readonly string targetUser;
		private readonly ComboBox rating = new ComboBox();
		private readonly TextBox comment = new TextBox();

		public ItemDetailsDialog(eBayItem item, FeedbackItems feedbackItems, double price) : base("Leave Feedback")
		{
			this.item = item;
			targetUser = item.Role == eBayItem.eRole.Seller ? item.GetHighBidderId() : item.SellerUserId();
			AddControl("Item:", new Label()).Text = item.Title + " (" + item.ItemID + ")";
			AddControl("Price:", new Label()).Text = Currency.FormatAmount(item.GetCurrencyCode(), price, false);
			AddControl("Feedback for:", new Label()).Text = targetUser;
			rating.DropDownStyle = ComboBoxStyle.DropDownList;
			rating.Items.AddRange(new object[] { CommentTypeCodeType.Positive, CommentTypeCodeType.Neutral, CommentTypeCodeType.Negative });
			rating.SelectedIndex = 0;
			AddControl("Rating:", rating);
			comment.MaxLength = 80;
			AddControl("Comment:", comment);
		}

		protected override string AcceptFields()
		{
			if (comment.Text.Trim().Length == 0)
				return "Please enter a comment.";
			Cursor = Cursors.WaitCursor;
			bool left = EbayService.LeaveFeedback(item.ItemID, targetUser, (CommentTypeCodeType)rating.SelectedItem, comment.Text.Trim());
			Cursor = Cursors.Default;
			if (!left)
				return "The feedback could not be left. Please try again later.";
			item.FeedbackStatus = eBayItem.eFeedbackStatus.Left;
			return null;
		}
	}
}
