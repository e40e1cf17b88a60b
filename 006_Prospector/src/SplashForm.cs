using System.Drawing;
using System.Windows.Forms;

namespace ZalvoTra
{
    // The start-up window: the program's name, the step being loaded and a progress bar.
    internal class SplashForm : Form
    {
        Label status = new Label();
        internal ProgressBar LoadProgress = new ProgressBar();

        internal SplashForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 110);
            Text = "Bay Prospector";
            Label title = new Label { Text = "Bay Prospector", Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Location = new Point(12, 10), Size = new Size(336, 30) };
            status.SetBounds(12, 46, 336, 20);
            LoadProgress.SetBounds(12, 72, 336, 20);
            Controls.AddRange(new Control[] { title, status, LoadProgress });
        }

        internal void SetStatus(string text)
        {
            status.Text = "Loading " + text + "...";
            status.Update();
        }
    }
}
