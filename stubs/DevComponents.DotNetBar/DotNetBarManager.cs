// Stands in for DevComponents.DotNetBar.DotNetBarManager: it builds the bars and named items of a form from a
// bar definition file, puts the bars on the form's four dock sites, finds items by name, shows context menus,
// raises ItemClick for every item click, ContainerLoadControl for container items still without a control
// once the form is shown, PopupContainerLoad/Unload around a popup container, and saves and restores the layout.
//
// Definition file (plain XML; the root element's name is free):
//   <bars>
//     <bar name="barNav" text="Navigation" type="toolbar|menu|status|dock" dock="top|bottom|left|right|float"
//          visible="true" autohide="false" canundock="true" stretch="false" width="200" height="150">
//       <item name="btnBack" type="button|label|container|dockcontainer" text="&amp;Back" tooltip="Go back"
//             image="0" shortcut="F8,CtrlShiftB" begingroup="false" enabled="true" visible="true" checked="false"
//             popup="container" spring="false">
//         <item .../>  (sub items: the drop-down or menu of a button)
//       </item>
//     </bar>
//     <contextmenu name="ctxTree" text="Tree"> <item .../> </contextmenu>
//   </bars>
// Only name is required; type defaults to toolbar/button, dock to top (bottom for status, left for dock bars).
// image is an index into Images; shortcut lists eShortcut names; popup="container" makes the button's arrow open
// a PopupContainerControl; spring makes a label take the free width of a status bar. A context menu is a
// ButtonItem (found by GetItem(name, true)) whose sub items SetContextMenuEx shows on a right click.
//
// Layout file (LoadLayout/SaveLayout): <layout><bar name=".." dock="top|bottom|left|right|float" visible=".."
//   autohide=".." x=".." y=".." width=".." height=".."/></layout>, bars in their order on each site; width and
//   height are a docking bar's size (and the window's for a floating bar, at x, y).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevComponents.DotNetBar
{
	public class DotNetBarManager : Component
	{
		private readonly List<Bar> bars = new List<Bar>();
		private readonly List<ButtonItem> contextMenus = new List<ButtonItem>();
		private Form parentForm;
		private bool loaded;

		public DotNetBarManager() { }
		public DotNetBarManager(IContainer container) { container?.Add(this); }

		public DockSite TopDockSite { get; set; }
		public DockSite BottomDockSite { get; set; }
		public DockSite LeftDockSite { get; set; }
		public DockSite RightDockSite { get; set; }
		public ImageList Images { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public bool ThemeAware { get; set; }
		public string LicenseKey { get; set; }

		// A definition file beside the program, or a resource of the form's assembly, loaded when first needed.
		public string DefinitionName { get; set; }

		public event EventHandler ItemClick, ContainerLoadControl, PopupContainerLoad, PopupContainerUnload;

		public Form ParentForm
		{
			get => parentForm;
			set
			{
				parentForm = value;
				if (value == null) return;
				value.Shown += (o, e) => { EnsureLoaded(); LoadContainers(); };
				value.KeyDown += OnKeyDown;
			}
		}

		// Shortcuts of items that no shown menu handles (toolbar buttons, context menus) click the item
		// when the form sees the key (with its KeyPreview on).
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (!loaded || e.KeyData == Keys.None) return;
			BaseItem item = Roots().SelectMany(All).FirstOrDefault(i => i.Enabled && i.Visible && i.Shortcuts.Contains((eShortcut)(int)e.KeyData));
			if (item == null) return;
			e.Handled = true;
			item.RaiseClick();
		}

		internal void OnItemClick(BaseItem item) => ItemClick?.Invoke(item, EventArgs.Empty);
		internal void OnPopupContainerLoad(ButtonItem item) => PopupContainerLoad?.Invoke(item, EventArgs.Empty);
		internal void OnPopupContainerUnload(ButtonItem item) => PopupContainerUnload?.Invoke(item, EventArgs.Empty);

		public BaseItem GetItem(string name) => GetItem(name, false);

		// The first item of that name among the bars' items and the context menus (and their sub items when subItems).
		public BaseItem GetItem(string name, bool subItems)
		{
			EnsureLoaded();
			return Roots().SelectMany(i => subItems ? All(i) : new[] { i }).FirstOrDefault(i => i.Name == name);
		}

		public Bar GetItemBar(BaseItem item)
		{
			EnsureLoaded();
			return item?.RootBar;
		}

		// Shows the sub items of the named context menu when the control is right-clicked.
		public void SetContextMenuEx(Control control, string name)
		{
			control.MouseUp += (o, e) =>
			{
				if (e.Button != MouseButtons.Right || !(GetItem(name, true) is ButtonItem item)) return;
				item.SetExpanded(true);
				var menu = new ContextMenuStrip();
				BaseItem.AddStrips(menu.Items, item.SubItems, true);
				menu.Closed += (s, a) => { item.SetExpanded(false); item.contextMenu = null; };
				item.contextMenu = menu;
				menu.Show(control, e.Location);
			};
		}

		public void LoadDefinition(string fileName)
		{
			using (var s = File.OpenRead(fileName)) Load(XDocument.Load(s));
		}

		public void SaveLayout(string fileName)
		{
			var layout = new XElement("layout");
			foreach (DockSite site in new[] { TopDockSite, BottomDockSite, LeftDockSite, RightDockSite }.Where(s => s != null))
				foreach (Bar b in site.Controls.OfType<Bar>().Where(bars.Contains))
					layout.Add(LayoutOf(b, SideName(site), Point.Empty, new Size(b.dockWidth, b.dockHeight)));
			foreach (Bar b in bars.Where(b => b.floatForm != null))
				layout.Add(LayoutOf(b, "float", b.floatForm.Location, b.floatForm.ClientSize));
			layout.Save(fileName);
		}

		public void LoadLayout(string fileName)
		{
			EnsureLoaded();
			foreach (XElement e in XDocument.Load(fileName).Root.Elements("bar"))
			{
				Bar b = bars.FirstOrDefault(x => x.Name == (string)e.Attribute("name"));
				if (b == null) continue;
				string dock = (string)e.Attribute("dock");
				b.dockWidth = (int?)e.Attribute("width") ?? b.dockWidth;
				b.dockHeight = (int?)e.Attribute("height") ?? b.dockHeight;
				if (dock == "float")
					b.Float(new Point((int)e.Attribute("x"), (int)e.Attribute("y")), new Size((int)e.Attribute("width"), (int)e.Attribute("height")));
				else if (Site(dock) != null)
				{
					if (b.floatForm != null) b.DockTo(Site(dock)); else Site(dock).Controls.Add(b);
					Site(dock).Controls.SetChildIndex(b, Site(dock).Controls.Count - 1);
				}
				b.AutoHide = (bool?)e.Attribute("autohide") ?? false;
				b.Visible = (bool?)e.Attribute("visible") ?? true;
			}
		}

		private static XElement LayoutOf(Bar b, string dock, Point at, Size size) =>
			new XElement("bar", new XAttribute("name", b.Name ?? ""), new XAttribute("dock", dock), new XAttribute("visible", b.Visible),
				new XAttribute("autohide", b.AutoHide), new XAttribute("x", at.X), new XAttribute("y", at.Y),
				new XAttribute("width", size.Width), new XAttribute("height", size.Height));

		private string SideName(DockSite s) => s == TopDockSite ? "top" : s == BottomDockSite ? "bottom" : s == LeftDockSite ? "left" : "right";

		private DockSite Site(string side) =>
			side == "bottom" ? BottomDockSite : side == "left" ? LeftDockSite : side == "right" ? RightDockSite : side == "top" ? TopDockSite : null;

		private IEnumerable<BaseItem> Roots() => bars.SelectMany(b => b.Items).Concat(contextMenus);
		private static IEnumerable<BaseItem> All(BaseItem i) => new[] { i }.Concat(i.SubItems.SelectMany(All));

		private void EnsureLoaded()
		{
			if (loaded || string.IsNullOrEmpty(DefinitionName)) return;
			string file = Path.Combine(Application.StartupPath, DefinitionName);
			if (File.Exists(file)) { LoadDefinition(file); return; }
			var asm = (parentForm?.GetType() ?? GetType()).Assembly;
			string res = asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(DefinitionName, StringComparison.OrdinalIgnoreCase));
			if (res == null) throw new FileNotFoundException("Bar definition not found", DefinitionName);
			using (Stream s = asm.GetManifestResourceStream(res)) Load(XDocument.Load(s));
		}

		// Raised once the form shows, as a container's control is first needed: hands each empty container to ContainerLoadControl.
		private void LoadContainers()
		{
			foreach (BaseItem i in bars.SelectMany(b => b.Items).SelectMany(All))
				if (i is ControlContainerItem c && c.Control == null || i is DockContainerItem d && d.Control == null)
					ContainerLoadControl?.Invoke(i, EventArgs.Empty);
		}

		private void Load(XDocument doc)
		{
			loaded = true;
			foreach (Bar b in bars) { b.Parent = null; b.floatForm?.Dispose(); }
			bars.Clear();
			contextMenus.Clear();
			foreach (XElement e in doc.Root.Elements())
			{
				if (e.Name == "contextmenu")
				{
					var menu = (ButtonItem)MakeItem(e, "button");
					menu.owner = this;
					contextMenus.Add(menu);
					continue;
				}
				if (e.Name != "bar") continue;
				string type = (string)e.Attribute("type") ?? "toolbar";
				var bar = new Bar { Name = (string)e.Attribute("name"), Text = (string)e.Attribute("text") ?? "", Manager = this, type = type,
					Stretch = (bool?)e.Attribute("stretch") ?? type != "toolbar", CanUndock = (bool?)e.Attribute("canundock") ?? true,
					dockWidth = (int?)e.Attribute("width") ?? 200, dockHeight = (int?)e.Attribute("height") ?? 150 };
				((ISupportInitialize)bar).BeginInit();
				foreach (XElement i in e.Elements("item")) bar.Items.Add(MakeItem(i, type == "dock" ? "dockcontainer" : "button"));
				((ISupportInitialize)bar).EndInit();
				bars.Add(bar);
				string dock = (string)e.Attribute("dock") ?? (type == "status" ? "bottom" : type == "dock" ? "left" : "top");
				if (dock == "float") bar.Float(parentForm?.Location ?? Point.Empty, Size.Empty);
				else Site(dock)?.Controls.Add(bar);
				bar.AutoHide = (bool?)e.Attribute("autohide") ?? false;
				bar.Visible = (bool?)e.Attribute("visible") ?? true;
			}
			if (parentForm != null && parentForm.Visible) LoadContainers();
		}

		private static BaseItem MakeItem(XElement e, string defaultType)
		{
			string type = (string)e.Attribute("type") ?? defaultType;
			BaseItem item = type == "label" ? new LabelItem { spring = (bool?)e.Attribute("spring") ?? false }
				: type == "container" ? new ControlContainerItem()
				: type == "dockcontainer" ? new DockContainerItem()
				: (BaseItem)new ButtonItem { ImageIndex = (int?)e.Attribute("image") ?? -1, Checked = (bool?)e.Attribute("checked") ?? false,
					popupContainer = (string)e.Attribute("popup") == "container" };
			item.Name = (string)e.Attribute("name");
			item.Text = (string)e.Attribute("text");
			item.Tooltip = (string)e.Attribute("tooltip");
			item.Enabled = (bool?)e.Attribute("enabled") ?? true;
			item.Visible = (bool?)e.Attribute("visible") ?? true;
			item.BeginGroup = (bool?)e.Attribute("begingroup") ?? false;
			foreach (string s in ((string)e.Attribute("shortcut") ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
				item.Shortcuts.Add((eShortcut)Enum.Parse(typeof(eShortcut), s));
			foreach (XElement sub in e.Elements("item")) item.SubItems.Add(MakeItem(sub, "button"));
			return item;
		}
	}
}
