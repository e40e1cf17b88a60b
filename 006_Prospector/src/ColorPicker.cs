using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Grid of highlight colours to pick from (the last cell, Color.Empty, removes the highlight).
/// </summary>
internal class ColorPicker : System.Windows.Forms.UserControl
{
    public delegate void ColorSelectedHandler(object sender, EventArgs e);

    private const int Columns = 4, Cell = 48;
    private static readonly Color[] colors = {
        Color.Yellow, Color.Orange, Color.Red, Color.HotPink,
        Color.Violet, Color.LightBlue, Color.Cyan, Color.LightGreen,
        Color.Lime, Color.Tan, Color.Silver, Color.Empty };
    private ColorSelectedHandler selected;
    private int selNdx = -1;

    public ColorPicker()
    {
        Size = new Size(Columns * Cell, (colors.Length / Columns) * Cell);
        DoubleBuffered = true;
    }

    public void AddSelectionHandler(ColorSelectedHandler handler)
    {
        selected += handler;
    }

    public bool HasSelection()
    {
        return selNdx >= 0;
    }

    public Color SelectedColor()
    {
        return selNdx >= 0 ? colors[selNdx] : Color.Empty;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        for (int i = 0; i < colors.Length; i++)
        {
            Rectangle r = new Rectangle((i % Columns) * Cell + 4, (i / Columns) * Cell + 4, Cell - 8, Cell - 8);
            if (colors[i] == Color.Empty)
            {
                e.Graphics.DrawLine(SystemPens.ControlText, r.Left, r.Top, r.Right, r.Bottom);
                e.Graphics.DrawLine(SystemPens.ControlText, r.Left, r.Bottom, r.Right, r.Top);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(colors[i]))
                    e.Graphics.FillRectangle(brush, r);
            }
            e.Graphics.DrawRectangle(i == selNdx ? SystemPens.Highlight : SystemPens.ControlDark, r);
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        int i = (e.Y / Cell) * Columns + e.X / Cell;
        if (e.X >= Columns * Cell || i < 0 || i >= colors.Length)
            return;
        selNdx = i;
        Invalidate();
        if (selected != null)
            selected(this, EventArgs.Empty);
    }
}
