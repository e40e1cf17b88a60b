using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ZalvoTra
{
	/// <summary>
	/// Small popup (title and message) that slides in and, with AutoClose, closes itself after AutoCloseTimeOut seconds.
	/// </summary>
	internal class AlertForm : Form
	{
		private readonly Timer timer = new Timer();
		private Point from, to;
		private DateTime shown;
		private bool activate;

		public bool AutoClose { get; set; }
		public int AutoCloseTimeOut { get; set; }		// seconds
		public eAlertAnimation AlertAnimation { get; set; }
		public int AlertAnimationDuration { get; set; }	// milliseconds

		public AlertForm(string title, string message)
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
			ClientSize = new Size(280, 80);
			Text = "Prospector";
			Label titleLabel = new Label();
			titleLabel.Text = title;
			titleLabel.Font = new Font(Font, FontStyle.Bold);
			titleLabel.SetBounds(10, 10, 260, 20);
			Label messageLabel = new Label();
			messageLabel.Text = message;
			messageLabel.SetBounds(10, 35, 260, 40);
			Controls.Add(titleLabel);
			Controls.Add(messageLabel);
			titleLabel.Click += new EventHandler(OnClicked);
			messageLabel.Click += new EventHandler(OnClicked);
			Click += new EventHandler(OnClicked);
			timer.Interval = 20;
			timer.Tick += new EventHandler(OnTick);
		}

		/// <summary>Shows the popup, sliding in from the side AlertAnimation names, taking the focus only if asked</summary>
		public void Show(bool takeFocus)
		{
			activate = takeFocus;
			to = Location;
			from = to;
			switch (AlertAnimation)
			{
				case eAlertAnimation.BottomToTop: from.Y += Height; break;
				case eAlertAnimation.TopToBottom: from.Y -= Height; break;
				case eAlertAnimation.LeftToRight: from.X -= Width; break;
				case eAlertAnimation.RightToLeft: from.X += Width; break;
			}
			Location = from;
			shown = DateTime.Now;
			Show();
			timer.Start();
		}

		protected override bool ShowWithoutActivation
		{
			get { return !activate; }
		}

		private void OnTick(object sender, EventArgs e)
		{
			double ms = (DateTime.Now - shown).TotalMilliseconds;
			double f = AlertAnimationDuration > 0 ? Math.Min(1.0, ms / AlertAnimationDuration) : 1.0;
			Location = new Point(from.X + (int)((to.X - from.X) * f), from.Y + (int)((to.Y - from.Y) * f));
			if (AutoClose && ms >= AlertAnimationDuration + AutoCloseTimeOut * 1000.0)
				Close();
		}

		private void OnClicked(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
