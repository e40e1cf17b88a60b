using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks the user to confirm a bid or purchase: shows its description (Bid.ToString) with OK and Cancel.
/// </summary>
internal class BidDetailsDialog : Form
{
	public BidDetailsDialog(ZalvoTra.Bid.eBidType bidType, string description)
	{
		Text = bidType == ZalvoTra.Bid.eBidType.Purchase ? "Confirm Purchase" : "Confirm Bid";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = MinimizeBox = ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new Size(400, 120);
		Label text = new Label();
		text.SetBounds(12, 12, 376, 64);
		text.Text = description + "\n\nDo you want to place this " + (bidType == ZalvoTra.Bid.eBidType.Purchase ? "purchase?" : "bid?");
		Button ok = new Button(), cancel = new Button();
		ok.Text = "OK";
		ok.DialogResult = DialogResult.OK;
		ok.SetBounds(232, 86, 75, 23);
		cancel.Text = "Cancel";
		cancel.DialogResult = DialogResult.Cancel;
		cancel.SetBounds(313, 86, 75, 23);
		Controls.AddRange(new Control[] { text, ok, cancel });
		AcceptButton = ok;
		CancelButton = cancel;
	}
}
