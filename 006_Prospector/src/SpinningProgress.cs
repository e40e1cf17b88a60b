using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Busy indicator: a ring of twelve spokes; the active ("transition") spoke moves round while the control is enabled.
	/// </summary>
	internal class SpinningProgress : Control
	{
		private const int Segments = 12;
		private readonly Timer timer = new Timer();
		private int transistionSegment;
		private bool behindIsActive = true;

		public SpinningProgress()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			timer.Interval = 80;
			timer.Tick += new EventHandler(OnTick);
			timer.Start();
		}

		/// <summary>Whether the spokes behind the transition spoke are drawn active too</summary>
		public bool BehindTransistionSegmentIsActive
		{
			get { return behindIsActive; }
			set { behindIsActive = value; Invalidate(); }
		}

		/// <summary>The spoke currently active (0..11)</summary>
		public int TransistionSegment
		{
			get { return transistionSegment; }
			set { transistionSegment = ((value % Segments) + Segments) % Segments; Invalidate(); }
		}

		private void OnTick(object sender, EventArgs e)
		{
			if (Enabled && Visible)
				TransistionSegment = transistionSegment + 1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			float cx = Width / 2f, cy = Height / 2f, r = Math.Min(cx, cy) - 2;
			for (int i = 0; i < Segments; i++)
			{
				bool active = i == transistionSegment || (behindIsActive && i < transistionSegment);
				double a = 2 * Math.PI * i / Segments;
				using (Pen pen = new Pen(active ? ForeColor : Color.LightGray, Math.Max(2f, r / 5)))
				{
					pen.StartCap = pen.EndCap = LineCap.Round;
					e.Graphics.DrawLine(pen, cx + (float)Math.Sin(a) * r / 2, cy - (float)Math.Cos(a) * r / 2,
						cx + (float)Math.Sin(a) * r, cy - (float)Math.Cos(a) * r);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
