using System;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using ZalvoTra;
/// <summary>
/// A button that shows a colour box and a drop-down arrow.
/// 
/// General usage:
/// Add to a form via the designer or optionally within your own code.
/// 
/// When using the FillColorHex property do not include a #.
/// </summary>
class ColorButton : System.Windows.Forms.Button
{
    // The colour of the control, setting the colour updates the button.
    private Color bul = Color.Empty;

    /// <summary>
    /// Default Constructor
    /// </summary>
    public ColorButton() : base()
    {
        // Enter, leave and mouse-up only invalidate, so the button repaints whenever its visual
        // state may change.
        this.MouseEnter += new EventHandler(ButtonMouseEnter);
        this.MouseLeave += new EventHandler(ButtonMouseLeave);
        this.MouseUp += new MouseEventHandler(ButtonMouseUp);
        this.Paint += new PaintEventHandler(ButtonPaint);
    }

    public Color FillColor
    {
        get
        {
            return bul;
        }
        set
        {
            bul = value;
            this.Invalidate();
        }
    }

    public string FillColorHex
    {
        get
        {
            if (bul == Color.Empty)
                return "";
            else
                return (bul.ToArgb() & 0xFFFFFF).ToString("X6");
        }
        set
        {
            string hex = value;
            // An empty string clears the colour. Otherwise the text must be plain hex, since a
            // leading # makes Int32.Parse throw. Alpha is forced to FF, so "FF8000" becomes
            // 0xFFFF8000.
            bul = hex.Length > 0 ? Color.FromArgb(unchecked((int) 0XFF000000) | Int32.Parse(hex, NumberStyles.HexNumber, null)) : Color.Empty;
            this.Invalidate();
        }
    }

    public static string ColorToHexString(Color color)
    {
        if (color == Color.Empty)
            return "";
        else
            return (color.ToArgb() & 0xFFFFFF).ToString("X6");
    }

    /// <summary>
    /// Repaints the button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonMouseEnter(object sender, System.EventArgs e)
    {
        this.Invalidate();
    }

    /// <summary>
    /// Repaints the button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonMouseLeave(object sender, System.EventArgs e)
    {
        this.Invalidate();
    }

    /// <summary>
    /// Repaints the button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.Invalidate();
    }

    /// <summary>
    /// The width of the colour box.
    /// </summary>
    private int BoxWidth
    {
        get
        {
            // Leaves 4 px on the left, 15 px for the arrow area and 1 more; a width of 80 gives
            // 60.
            return (this.ClientRectangle.Width - 4 - 15) - 1;
        }
    }

    /// <summary>
    /// The height of the colour box.
    /// </summary>
    private int BoxHeight
    {
        get
        {
            // Leaves 4 px above and 4 below, minus 1; a height of 30 gives 21.
            return (this.ClientRectangle.Height - 8) - 1;
        }
    }

    /// <summary>
    /// Paints the button
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonPaint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        //Get the area we are drawing in
        Rectangle r = this.ClientRectangle;
        //Area for the colour box
        Rectangle box = new Rectangle(r.Left + 4, r.Top + 4, this.BoxWidth, this.BoxHeight);
        //Get the arrow image
        Image im;

        // With no colour, the arrow resource is the canvas. Color.Empty has alpha 0, so the later
        // fill leaves it unchanged and only the outline is drawn over it.
        if (bul == Color.Empty)
        {
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetAssembly(typeof(ZalvoTra.Prospector));
            // The name must match the embedded resource exactly. A missing resource returns null
            // and makes Image.FromStream throw.
            Stream myStream = myAssembly.GetManifestResourceStream("ZalvoTra.Code.arrow.gif");
            im = new Bitmap(Image.FromStream(myStream));
        }
        else
        {
            im = new Bitmap(box.Width, box.Height, PixelFormat.Format32bppArgb);
        }
        //Draw the colour bit of the image
        Graphics cg = Graphics.FromImage(im);
        SolidBrush sb = new SolidBrush(bul);
        // The fill is inset by 1 so the outline below stays visible. DrawRectangle covers width+1
        // pixels, hence the -1 there.
        cg.FillRectangle(sb, 1, 1, box.Width - 2, box.Height - 2);
        cg.DrawRectangle(SystemPens.ControlText, 0, 0, box.Width - 1, box.Height - 1);
        cg.Dispose();
        //paint it onto the button
        g.DrawImage(im, new PointF(box.X, box.Y));
        //draw the arrow bit
        Pen p = new Pen(SystemColors.ControlDarkDark);
        // Three strokes that narrow from 5 to 3 to 1 pixel wide form the down arrow near the right
        // edge.
        Point p1 = new Point(r.Width - 9, r.Height / 2 - 1);
        Point p2 = new Point(r.Width - 5, r.Height / 2 - 1);
        g.DrawLine(p, p1, p2);
        p1 = new Point(r.Width - 8, r.Height / 2);
        p2 = new Point(r.Width - 6, r.Height / 2);
        g.DrawLine(p, p1, p2);
        p1 = new Point(r.Width - 7, r.Height / 2);
        p2 = new Point(r.Width - 7, r.Height / 2 + 1);
        g.DrawLine(p, p1, p2);
        //draw the 3d outline
        p = new Pen(SystemColors.ControlDark);
        // A dark line with a light line one pixel right gives the separator a sunken look.
        p1 = new Point(r.Width - 12, 4);
        p2 = new Point(r.Width - 12, r.Height - 5);
        g.DrawLine(p, p1, p2);
        p = new Pen(SystemColors.ControlLightLight);
        p1 = new Point(r.Width - 11, 4);
        p2 = new Point(r.Width - 11, r.Height - 5);
        g.DrawLine(p, p1, p2);


    }

}
