using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#region ::  PopupItemList
/// <summary>
/// Owner-drawn list of entries to pick from.
/// </summary>
internal class PopupItemList : System.Windows.Forms.UserControl
{

    /// <summary>
    /// Delegate type
    /// </summary>
    public delegate void SelectionChangedHandler(object sender, EventArgs e);

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    // sequence of entries that we display.
    private ArrayList m_Items;
    private int nItems;
    private int m_itemWidth;
    private int m_itemHeight;
    private Panel panel1;

    /// <summary>
    /// List of selection changed listeners
    /// </summary>
    private SelectionChangedHandler evtDel_SelectionChanged;

    /// <summary>
    /// The highlighted item, -1 if none
    /// </summary>
    private int m_selNdx = -1;

    /// <summary>
    /// Constructor
    /// </summary>
    public PopupItemList(System.Collections.ArrayList ary)
    {
        InitializeComponent();

        //
        // Now fill in the item list with the content passed in for display
        // and compute necessary item and box sizes.
        //
        m_Items = ary;
        // Only the first 20 entries are shown, sized and hit-tested; a null list throws here.
        nItems = Math.Min(ary.Count, 20);
        // Must follow the two assignments above, since it measures the entries they select.
        InitBoxData();
        // Re-measuring on a font change keeps the row size in step with the text.
        FontChanged += new EventHandler(Changed);
        panel1.Paint += new PaintEventHandler(Redraw);
        panel1.MouseMove += new MouseEventHandler(MouseMoved);
        panel1.MouseLeave += new EventHandler(MouseLeft);
        panel1.MouseDown += new MouseEventHandler(MouseAction);
    }

    /// <summary>
    /// Adds a listener for user select
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSelectionChanged(SelectionChangedHandler handler)
    {
        evtDel_SelectionChanged += handler;
    }

    /// <summary>
    /// Removes a listener for user select
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSelectionChanged(SelectionChangedHandler handler)
    {
        evtDel_SelectionChanged -= handler;
    }

    public int GetSelectedIndex()
    {
        return m_selNdx;
    }

    public void SetSelectedIndex(int ndx)
    {
        m_selNdx = ndx;
    }

    #region Paint

    /// <summary>
    /// Left empty because the docked panel fills the whole control and paints it.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
        //We don't want to paint the background, the panel will do that.
    }

    void Redraw(object sender, PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        Rectangle bounds = Rectangle.Round(g.ClipBounds);

        for (int x = 0; x < nItems; x++)
        {
            Rectangle itemBounds = GetItemBounds(x);
            if (itemBounds.IntersectsWith(bounds))
            {
                PaintItem(g, x, itemBounds);
            }
        }

        g.Dispose();
    }


    /// <summary>
    /// An index of -1 gives an empty rectangle, so a union with it covers only the other row. Row 3
    /// with height 22 starts at y 66.
    /// </summary>
    private Rectangle GetItemBounds(int index)
    {
        if (index < 0)
            return new Rectangle(0, 0, 0, 0);
        return new Rectangle(0, index * m_itemHeight, m_itemWidth, m_itemHeight);
    }


    private void PaintItem(Graphics g, int index, Rectangle itemBounds)
    {
        Brush bg, fg;
        if (index == m_selNdx)
        {
            bg = SystemBrushes.Highlight;
            fg = SystemBrushes.HighlightText;
        }
        else
        {
            bg = SystemBrushes.Control;
            fg = SystemBrushes.ControlText;
        }

        g.FillRectangle(bg, itemBounds);
        String name = ((EntryLink)m_Items[index]).Title();
        // The 4-pixel inset matches the 8 pixels of padding added to each row in InitBoxData.
        g.DrawString(name, this.Font, fg, itemBounds.X + 4, itemBounds.Y + 4);
    }
    #endregion

    // MouseMove handler
    void MouseMoved(object sender, MouseEventArgs e)
    {
        // The rows are repainted only when the row under the pointer changes, not on every move.
        int mouseOverItem = GetMouseItem(e);
        if (mouseOverItem != m_selNdx)
            ChangeHoverItem(mouseOverItem);
    }

    // MouseLeave handler
    void MouseLeft(object sender, EventArgs e)
    {
        if (m_selNdx != -1)
            ChangeHoverItem(-1);
    }

    // Move the highlight, invalidating the old and new items
    private void ChangeHoverItem(int num)
    {
        // The bounds that need to be invalidated, start with the new items bounds
        Rectangle invalidBounds = GetItemBounds(num);

        // add the old item bounds
        if (m_selNdx != -1)
            invalidBounds = Rectangle.Union(invalidBounds, GetItemBounds(m_selNdx));

        // The old index must go into the union above before it is overwritten here.
        m_selNdx = num;
        this.Invalidate(invalidBounds, true); // repaint union
        // Paints the changed rows now rather than waiting for the next idle paint.
        this.Update();
    }


    void MouseAction(object sender, MouseEventArgs e)
    {
        // A click outside every row stores -1, and listeners are still notified.
        m_selNdx = GetMouseItem(e);
        if (evtDel_SelectionChanged != null)
        {
            EventArgs ourevt = EventArgs.Empty;
            evtDel_SelectionChanged(this, ourevt);
        }
    }
    

    private int GetMouseItem(MouseEventArgs e)
    {
        // Brute force search through the list until we find one whose bounds the point lies within.
        Rectangle itemBounds = new Rectangle(0, 0, m_itemWidth, m_itemHeight);
        // Rectangle.Contains excludes the bottom edge, so with height 22 a point at y 22 falls in
        // row 1.
        for (int n = 0; n < nItems; n++)
        {
            if (itemBounds.Contains(e.X, e.Y))
                return n;
            itemBounds.Y += m_itemHeight;
        }
        return -1;
    }

    #region  ::  Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panel1 = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.SystemColors.Control;
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = StringDecoder.Decode("ᒹᓊᓗᓎᓕ");
        this.panel1.TabIndex = 1;
        // 
        // PopupItemList
        // 
        this.Controls.Add(panel1);
        this.ForeColor = System.Drawing.Color.White;
        this.Name = StringDecoder.Decode("ᒷᓊᓟᒱᓒᓜᓝᓘᓛᓢ");
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Row height comes from the last measured entry. With no entries, rows are 8 high and the box
    /// is 0 high.
    /// </summary>
    private void InitBoxData()
    {
        Graphics g = CreateGraphics();
        int maxwidth = 0;
        int height = 0;
    
        // Calculate the max width and height we need to draw the items.
        for (int n = 0; n < nItems; n++)
        {
            EntryLink entry = (EntryLink)m_Items[n];
            SizeF sz = g.MeasureString(entry.Title(), Font);
            int lwidth = (int)sz.Width;
            height = (int)sz.Height;

            if (lwidth > maxwidth)
                maxwidth = lwidth;
        }
        g.Dispose();

        // Width is at least 100: a 150-pixel title gives 158, a 40-pixel one gives 100.
        m_itemWidth = System.Math.Max(maxwidth + 8, 100);
        m_itemHeight = height + 8;

        // The control and the panel share one size: 20 rows of 22 give a height of 440.
        Size = panel1.Size = new Size(m_itemWidth, m_itemHeight * nItems);
    }

    void Changed(object sender, EventArgs e)
    {
        InitBoxData();
    }
}
#endregion // ::PopupItemList
