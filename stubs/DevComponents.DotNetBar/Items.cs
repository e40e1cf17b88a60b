// Stands in for the items of DevComponents.DotNetBar: BaseItem, ButtonItem, LabelItem, ControlContainerItem,
// DockContainerItem and PopupContainerControl. Each item keeps its own state and shows itself as a WinForms
// ToolStripItem (button, menu item, label, hosted control) that its Bar builds; a click raises the item's
// Click and then its manager's ItemClick.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	// The items of a bar or the sub items of an item; keeps each item's parent and rebuilds the bar on change.
	public class SubItemsCollection : Collection<BaseItem>
	{
		private readonly BaseItem ownerItem;
		private readonly Bar ownerBar;

		internal SubItemsCollection(BaseItem item, Bar bar) { ownerItem = item; ownerBar = bar; }

		public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Items.Add(Adopt(i)); Changed(); }

		private BaseItem Adopt(BaseItem i) { i.Parent = ownerItem; i.ContainerBar = ownerBar; return i; }
		private void Changed() { if (ownerBar != null) ownerBar.Rebuild(); else ownerItem.Changed(); }

		protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, Adopt(item)); Changed(); }
		protected override void SetItem(int index, BaseItem item) { base.SetItem(index, Adopt(item)); Changed(); }
		protected override void RemoveItem(int index) { this[index].Parent = null; this[index].ContainerBar = null; base.RemoveItem(index); Changed(); }
		protected override void ClearItems() { base.ClearItems(); Changed(); }
	}

	public class BaseItem
	{
		private string text = "", tooltip;
		private bool enabled = true, visible = true, beginGroup;
		internal ToolStripItem strip;
		internal Bar ContainerBar;
		internal DotNetBarManager owner; // set on context menus, which belong to no bar

		public BaseItem() { SubItems = new SubItemsCollection(this, null); }

		public string Name { get; set; }
		public object Tag { get; set; }
		public bool ThemeAware { get; set; }
		public BaseItem Parent { get; internal set; }
		public SubItemsCollection SubItems { get; }
		public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
		public event EventHandler Click;

		public string Text { get => text; set { text = value ?? ""; if (strip != null && !(strip is ToolStripControlHost)) strip.Text = text; } }
		public string Tooltip { get => tooltip; set { tooltip = value; if (strip != null) strip.ToolTipText = value; } }
		public bool Enabled { get => enabled; set { enabled = value; if (strip != null) strip.Enabled = value; } }
		public virtual bool Visible { get => visible; set { visible = value; if (strip != null) strip.Available = value; } }
		public bool BeginGroup { get => beginGroup; set { beginGroup = value; Changed(); } }

		internal DotNetBarManager Manager => Parent != null ? Parent.Manager : ContainerBar != null ? ContainerBar.Manager : owner;
		internal Bar RootBar => Parent != null ? Parent.RootBar : ContainerBar;
		internal void Changed() { RootBar?.Rebuild(); }

		internal void RaiseClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
			Manager?.OnItemClick(this);
		}

		protected virtual ToolStripItem CreateStrip(bool inMenu) => new ToolStripLabel();

		// Makes this item's ToolStripItem (in a drop-down or menu bar when inMenu) from its current state.
		internal ToolStripItem BuildStrip(bool inMenu)
		{
			ToolStripItem s = CreateStrip(inMenu);
			s.Name = Name;
			if (!(s is ToolStripControlHost)) { s.Text = text; s.Enabled = enabled; }
			s.ToolTipText = tooltip;
			s.Available = visible;
			s.Tag = this;
			return strip = s;
		}

		internal static void AddStrips(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool inMenu)
		{
			foreach (BaseItem i in items)
			{
				if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(i.BuildStrip(inMenu));
			}
		}
	}

	// A plain text label on a bar (a status text, a caption in front of a control).
	public class LabelItem : BaseItem
	{
		internal bool spring;
		protected override ToolStripItem CreateStrip(bool inMenu) => new ToolStripStatusLabel { Spring = spring, TextAlign = ContentAlignment.MiddleLeft };
	}

	public class ButtonItem : BaseItem
	{
		private Image image;
		private bool isChecked, expanded;
		private PopupContainerControl popup;
		internal bool popupContainer; // a drop-down that shows a PopupContainerControl filled by PopupContainerLoad
		internal ToolStripDropDown contextMenu;

		public int ImageIndex { get; set; } = -1;
		public PopupContainerControl PopupContainerControl => popup;
		public event EventHandler ExpandChange;

		public Image Image { get => image; set { image = value; if (strip != null) strip.Image = ShownImage(); } }

		public bool Checked
		{
			get => isChecked;
			set { isChecked = value; if (strip is ToolStripButton b) b.Checked = value; else if (strip is ToolStripMenuItem m) m.Checked = value; }
		}

		// True while the item's drop-down, popup container or context menu is open; false closes it.
		public bool Expanded
		{
			get => expanded;
			set
			{
				if (!value && contextMenu != null && contextMenu.Visible) contextMenu.Close();
				if (strip is ToolStripDropDownItem d && d.Owner != null && d.DropDown.Visible != value)
				{
					if (value) d.ShowDropDown(); else d.HideDropDown();
				}
				SetExpanded(value);
			}
		}

		internal void SetExpanded(bool value)
		{
			if (expanded == value) return;
			expanded = value;
			ExpandChange?.Invoke(this, EventArgs.Empty);
		}

		private Image ShownImage()
		{
			ImageList list = Manager?.Images;
			return image ?? (list != null && ImageIndex >= 0 && ImageIndex < list.Images.Count ? list.Images[ImageIndex] : null);
		}

		protected override ToolStripItem CreateStrip(bool inMenu)
		{
			ToolStripItem s;
			if (popupContainer) s = CreatePopupStrip();
			else if (inMenu) s = new ToolStripMenuItem { Checked = isChecked };
			else if (SubItems.Count > 0) s = new ToolStripDropDownButton();
			else s = new ToolStripButton { Checked = isChecked };
			if (s is ToolStripMenuItem m && Shortcuts.Count > 0) m.ShortcutKeys = (Keys)(int)Shortcuts[0];
			if (s is ToolStripDropDownItem d && !popupContainer)
			{
				AddStrips(d.DropDownItems, SubItems, true);
				d.DropDownOpening += (o, e) => SetExpanded(true);
				d.DropDownClosed += (o, e) => SetExpanded(false);
			}
			if (s is ToolStripSplitButton sb) sb.ButtonClick += (o, e) => RaiseClick();
			else s.Click += (o, e) => RaiseClick();
			s.Image = ShownImage();
			return s;
		}

		// A split button whose arrow opens a PopupContainerControl: PopupContainerLoad fills it before it shows,
		// PopupContainerUnload reads it after it closes, then it is emptied. It sits at the drop-down's top left (Mono would
		// centre it in the host's earlier bounds, below the drop-down's top).
		private ToolStripItem CreatePopupStrip()
		{
			var pcc = new PopupContainerControl { ParentItem = this };
			var host = new ToolStripControlHost(pcc) { AutoSize = false, ControlAlign = ContentAlignment.TopLeft, Margin = Padding.Empty, Padding = Padding.Empty };
			var drop = new ToolStripDropDown { Padding = Padding.Empty };
			drop.Items.Add(host);
			var s = new ToolStripSplitButton { DropDown = drop };
			s.DropDownOpening += (o, e) =>
			{
				pcc.Controls.Clear();
				popup = pcc;
				Manager?.OnPopupContainerLoad(this);
				host.Size = pcc.Size;
				SetExpanded(true);
			};
			s.DropDownClosed += (o, e) =>
			{
				SetExpanded(false);
				Manager?.OnPopupContainerUnload(this);
				pcc.Controls.Clear();
				popup = null;
			};
			return s;
		}
	}

	// An item that shows a control (text box, check box, progress bar) on a toolbar.
	public class ControlContainerItem : BaseItem
	{
		private Control control;
		public Control Control { get => control; set { control = value; Changed(); } }
		protected override ToolStripItem CreateStrip(bool inMenu) => control != null ? new Host(control) : (ToolStripItem)new ToolStripLabel();

		// Keeps the control at the size its form gave it (Mono would size it to its preferred size).
		private class Host : ToolStripControlHost
		{
			public Host(Control c) : base(c) { }
			public override Size GetPreferredSize(Size constrainingSize) => Control.Size;
		}
	}

	// An item of a docking bar: its control fills the bar (one tab per item when the bar holds several).
	public class DockContainerItem : BaseItem
	{
		private Control control;
		public Control Control { get => control; set { control = value; Changed(); } }
		public override bool Visible { get => base.Visible; set { base.Visible = value; Changed(); } }
		public bool Displayed { get => RootBar == null || RootBar.ShownItem == this; set { if (value) RootBar?.ShowItem(this); } }
	}

	// The panel that a popup-container ButtonItem shows; PopupContainerLoad handlers put their controls in it.
	public class PopupContainerControl : UserControl
	{
		public ButtonItem ParentItem { get; internal set; }
	}
}
