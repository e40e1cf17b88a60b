// Stands in for DevComponents.DotNetBar.Bar and DockSite. A Bar is a WinForms control that shows its items as a
// ToolStrip (toolbar), MenuStrip (menu bar) or StatusStrip (status bar), or, as a docking bar, a caption over the
// controls of its DockContainerItems. A DockSite is a panel docked to a side of the form that lays its bars out.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class Bar : Control, ISupportInitialize
	{
		internal string type = "toolbar"; // toolbar | menu | status | dock
		internal int dockWidth = 200, dockHeight = 150;
		internal DotNetBarManager Manager;
		internal DockSite lastSite;
		internal Form floatForm;
		private ToolStrip strip;
		private Control content;
		private bool initializing, shown = true, autoHide, autoHideVisible;
		private eGrabHandleStyle grab = eGrabHandleStyle.Double;
		private const int CaptionHeight = 20;

		public Bar() { Items = new SubItemsCollection(null, this); }

		public SubItemsCollection Items { get; }
		public bool Stretch { get; set; }
		public bool ThemeAware { get; set; }
		public bool CanUndock { get; set; } = true;
		public eDotNetBarStyle Style { get; set; }
		public event EventHandler BarUndock;

		public bool MenuBar { get => type == "menu"; set { type = value ? "menu" : "toolbar"; Rebuild(); } }
		public eGrabHandleStyle GrabHandleStyle { get => grab; set { grab = value; if (strip != null) strip.GripStyle = GripShown ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden; } }
		public eBarState BarState => autoHide ? eBarState.AutoHide : floatForm != null ? eBarState.Floating : eBarState.Docked;

		// A hidden bar stays hidden while its form is not yet shown: this is the bar's own setting, not the control's state.
		public new bool Visible
		{
			get => shown;
			set { shown = value; if (floatForm != null) floatForm.Visible = value; else base.Visible = value; Parent?.PerformLayout(); }
		}

		// An auto-hide bar shows only its caption until clicked (AutoHideVisible), and collapses again on Hide().
		public bool AutoHide { get => autoHide; set { autoHide = value; autoHideVisible = false; Collapse(); } }
		public bool AutoHideVisible { get => autoHide && autoHideVisible; set { autoHideVisible = value; Collapse(); } }

		public new void Hide()
		{
			if (AutoHideVisible) AutoHideVisible = false; else Visible = false;
		}

		void ISupportInitialize.BeginInit() { initializing = true; }
		void ISupportInitialize.EndInit() { initializing = false; Rebuild(); }

		private bool GripShown => grab != eGrabHandleStyle.None && type == "toolbar";
		internal bool IsDock => type == "dock";
		internal DockContainerItem ShownItem => (content as TabControl)?.SelectedTab?.Tag as DockContainerItem ?? Items.OfType<DockContainerItem>().FirstOrDefault(i => i.Visible);

		internal void ShowItem(DockContainerItem item)
		{
			if (content is TabControl tabs) tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == item) ?? tabs.SelectedTab;
		}

		internal Size Preferred
		{
			get
			{
				if (!IsDock) return strip == null ? Size.Empty : strip.PreferredSize;
				return new Size(dockWidth, autoHide && !autoHideVisible ? CaptionHeight : dockHeight);
			}
		}

		private void Collapse()
		{
			if (content != null) content.Visible = !autoHide || autoHideVisible;
			Parent?.PerformLayout();
		}

		// Makes the bar's controls again from its items.
		internal void Rebuild()
		{
			if (initializing) return;
			SuspendLayout();
			if (strip != null) { strip.Items.Clear(); strip.Dispose(); strip = null; }
			Controls.Clear();
			if (IsDock)
			{
				var docks = Items.OfType<DockContainerItem>().Where(i => i.Visible).ToList();
				if (docks.Count == 1) { content = new Panel(); if (docks[0].Control != null) content.Controls.Add(docks[0].Control); }
				else
				{
					var tabs = new TabControl { Alignment = TabAlignment.Bottom };
					foreach (DockContainerItem i in docks)
					{
						var page = new TabPage(i.Text) { Tag = i };
						if (i.Control != null) page.Controls.Add(i.Control);
						tabs.TabPages.Add(page);
					}
					content = tabs;
				}
				foreach (DockContainerItem i in docks) if (i.Control != null) i.Control.Dock = DockStyle.Fill;
				content.Dock = DockStyle.Fill;
				content.Visible = !autoHide || autoHideVisible;
				var caption = new Label { Text = Text, Dock = DockStyle.Top, Height = CaptionHeight, TextAlign = ContentAlignment.MiddleLeft,
					BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
				caption.Click += (o, e) => { if (autoHide) AutoHideVisible = !autoHideVisible; };
				caption.DoubleClick += (o, e) => ToggleFloat();
				Controls.Add(content);
				Controls.Add(caption);
			}
			else
			{
				content = null;
				strip = type == "menu" ? new MenuStrip() : type == "status" ? new StatusStrip() : new Strip();
				strip.Dock = DockStyle.Fill;
				strip.GripStyle = GripShown ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
				BaseItem.AddStrips(strip.Items, Items, type == "menu");
				strip.MouseDoubleClick += (o, e) => { if (strip.GripRectangle.Contains(e.Location)) ToggleFloat(); };
				Controls.Add(strip);
			}
			ResumeLayout();
			if (Parent is DockSite) Parent.PerformLayout(); else if (!IsDock && floatForm == null && Dock != DockStyle.Fill) Height = Preferred.Height;
		}

		// A toolbar's strip passes a dialog key of a control on it (Return: the form's AcceptButton) on to the form, as a
		// DotNetBar bar does; Mono's ToolStrip keeps it unless the strip has the keyboard.
		private class Strip : ToolStrip
		{
			protected override bool ProcessDialogKey(Keys keyData) => base.ProcessDialogKey(keyData) || Parent is Bar bar && bar.ProcessDialogKey(keyData);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (IsDock && Controls.Count > 1) Controls[1].Text = Text;
			if (floatForm != null) floatForm.Text = Text;
		}

		private void ToggleFloat()
		{
			if (floatForm != null) DockTo(lastSite);
			else if (CanUndock && Parent is DockSite) Float(Cursor.Position, Size.Empty);
		}

		// Takes the bar off its dock site into a small tool window; closing that window docks it back.
		internal void Float(Point location, Size size)
		{
			if (floatForm != null) return;
			lastSite = Parent as DockSite ?? lastSite;
			Size p = Preferred;
			var f = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text, StartPosition = FormStartPosition.Manual,
				Location = location, ClientSize = size.IsEmpty ? new Size(Math.Max(p.Width, 120), IsDock ? dockHeight : p.Height) : size };
			f.Owner = Manager?.ParentForm ?? lastSite?.FindForm();
			f.FormClosing += (o, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; f.BeginInvoke((Action)(() => DockTo(lastSite))); } };
			floatForm = f;
			Dock = DockStyle.Fill;
			f.Controls.Add(this);
			base.Visible = true;
			if (shown) f.Show();
			lastSite?.PerformLayout();
			BarUndock?.Invoke(this, EventArgs.Empty);
		}

		internal void DockTo(DockSite site)
		{
			Form f = floatForm;
			floatForm = null;
			Dock = DockStyle.None;
			if (site != null) site.Controls.Add(this);
			base.Visible = shown;
			f?.Dispose();
			site?.PerformLayout();
		}
	}

	public class DockSite : Control
	{
		private const int Edge = 4; // the strip on the inner side of a site with docking bars, dragged to resize them
		private int dragFrom = -1;

		public bool NeedsLayout { get; set; }

		private bool Horizontal => Dock == DockStyle.Top || Dock == DockStyle.Bottom;
		private static bool Expanded(Bar b) => b.IsDock && !b.AutoHide || b.AutoHideVisible;
		private int EdgeSize => Controls.OfType<Bar>().Any(b => b.Visible && Expanded(b)) ? Edge : 0;

		// Top and bottom sites place their bars in rows (a stretched bar or a docking bar takes a whole row);
		// left and right sites stack them, docking bars sharing the height. A site is as big as its shown bars.
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			var bars = Controls.OfType<Bar>().Where(b => b.Visible).ToList();
			int edge = EdgeSize;
			if (Horizontal)
			{
				int x = 0, y = Dock == DockStyle.Bottom ? edge : 0, row = 0;
				foreach (Bar b in bars)
				{
					Size p = b.Preferred;
					int w = b.Stretch || b.IsDock ? Width : Math.Min(p.Width + 4, Width);
					if (x > 0 && x + w > Width) { y += row; x = 0; row = 0; }
					b.SetBounds(x, y, w, p.Height);
					x += w;
					row = Math.Max(row, p.Height);
				}
				int height = y + row + (Dock == DockStyle.Top ? edge : 0);
				if (Height != height) Height = height;
			}
			else
			{
				int flex = bars.Count(Expanded);
				int fixedHeight = bars.Where(b => !Expanded(b)).Sum(b => b.Preferred.Height);
				int share = Math.Max(0, Height - fixedHeight) / Math.Max(1, flex), y = 0, x = Dock == DockStyle.Right ? edge : 0;
				int width = bars.Count == 0 ? 0 : bars.Max(b => b.Preferred.Width);
				foreach (Bar b in bars)
				{
					int h = Expanded(b) ? share : b.Preferred.Height;
					b.SetBounds(x, y, width, h);
					y += h;
				}
				if (Width != width + edge) Width = width + edge;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (EdgeSize > 0) dragFrom = Horizontal ? e.Y : e.X;
		}

		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragFrom = -1; }

		// Dragging the edge makes the docking bars of the site wider or taller.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (EdgeSize > 0) Cursor = Horizontal ? Cursors.HSplit : Cursors.VSplit;
			if (dragFrom < 0 || e.Button != MouseButtons.Left) return;
			int at = Horizontal ? e.Y : e.X, delta = Dock == DockStyle.Top || Dock == DockStyle.Left ? at - dragFrom : dragFrom - at;
			foreach (Bar b in Controls.OfType<Bar>().Where(b => b.IsDock))
				if (Horizontal) b.dockHeight = Math.Max(40, b.dockHeight + delta); else b.dockWidth = Math.Max(40, b.dockWidth + delta);
			if (Dock == DockStyle.Top || Dock == DockStyle.Left) dragFrom = at;
			PerformLayout();
		}
	}
}
