// Stands in for DevComponents.Editors.ComboBoxEx and ComboItem (DotNetBar's combo box editors): a WinForms
// ComboBox whose ComboItem entries are drawn with their image (from Images) and their text.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
	public class ComboBoxEx : ComboBox
	{
		public ImageList Images { get; set; }
		public eDotNetBarStyle Style { get; set; }
		public bool DisableInternalDrawing { get; set; }

		// 0 (as the designer writes it) keeps the list's own height.
		public new int DropDownHeight { get => base.DropDownHeight; set { if (value > 0) base.DropDownHeight = value; } }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				object entry = Items[e.Index];
				var item = entry as ComboItem;
				Rectangle r = e.Bounds;
				Image image = item?.Image ?? (Images != null && item != null && item.ImageIndex >= 0 && item.ImageIndex < Images.Images.Count ? Images.Images[item.ImageIndex] : null);
				if (image != null)
				{
					e.Graphics.DrawImage(image, r.Left + 1, r.Top + (r.Height - image.Height) / 2, image.Width, image.Height);
					r = new Rectangle(r.Left + image.Width + 3, r.Top, r.Width - image.Width - 3, r.Height);
				}
				bool selected = (e.State & DrawItemState.Selected) != 0;
				Color fore = selected || item == null || item.ForeColor.IsEmpty ? e.ForeColor : item.ForeColor;
				TextRenderer.DrawText(e.Graphics, entry.ToString(), e.Font, r, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	public class ComboItem
	{
		public string Text { get; set; } = "";
		public object Tag { get; set; }
		public Image Image { get; set; }
		public int ImageIndex { get; set; } = -1;
		public HorizontalAlignment ImagePosition { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public string FontName { get; set; }
		public float FontSize { get; set; }
		public FontStyle FontStyle { get; set; }
		public StringAlignment TextAlignment { get; set; }
		public StringAlignment TextLineAlignment { get; set; }

		public override string ToString() => Text;
	}
}
