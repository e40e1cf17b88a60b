/*
 * Shows a pop-up alert in the bottom-right corner of the screen that holds the owner form, and
 * closes it after a timeout. SetOwner must be called first, because ShowAlert uses the owner both
 * to find the screen and to reach the UI thread. A call from a worker thread is posted to the
 * owner's thread with BeginInvoke. There it re-enters ShowAlert, finds InvokeRequired false and
 * builds the form.
 */
using System.Drawing;
using System.Windows.Forms;
using ZalvoTra;
using DevComponents.DotNetBar;

internal class AlertNotifier
{
    private static Prospector owner;
    /// <summary>
    /// Holds only the most recent alert. Each call replaces it, and earlier alerts close on their
    /// own timers.
    /// </summary>
    private static AlertForm alert;

    /// <summary>
    /// The private constructor stops instances from being made, since every member is static.
    /// </summary>
    private AlertNotifier()
    {
    }

    public static void SetOwner(Prospector prospector)
    {
        owner = prospector;
    }

    public static void ShowAlert(string title, string message, int timeout)
    {
        // If SetOwner has not run, owner is null and this line throws NullReferenceException.
        if (!owner.InvokeRequired)
        {
            alert = new AlertForm(title, message);
            Rectangle workingArea = Screen.GetWorkingArea(owner);
            // The form's right and bottom edges are aligned with the working area, so the alert
            // sits just above the taskbar. For example, a 1920x1040 area and a 300x100 alert give
            // the location (1620, 940).
            alert.Location = new Point(workingArea.Right - alert.Width, workingArea.Bottom - alert.Height);
            alert.AutoClose = true;
            alert.AutoCloseTimeOut = timeout;
            alert.AlertAnimation = eAlertAnimation.BottomToTop;
            alert.AlertAnimationDuration = 300;
            alert.TopLevel = true;
            alert.Show(false);
            return;
        }
        // BeginInvoke does not wait, so the caller returns before the alert appears. The arguments
        // are boxed in the same order as ShowAlert's parameters.
        owner.BeginInvoke(new ShowAlertDelegate(ShowAlert), new object[] { title, message, timeout });
    }

    private delegate void ShowAlertDelegate(string msg1, string msg2, int tout);
}
