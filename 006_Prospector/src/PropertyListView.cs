/*
 * ListView that shows a SearchFilter's properties as name and value rows, found by reflection and
 * labelled by their FieldInfoAttribute. Properties declared on SearchFilter itself come first, and
 * those added by a derived type follow. One tooltip for the whole control follows the mouse and
 * shows the row under it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using ZalvoTra;
using System.Reflection;

internal partial class PropertyListView : ListView
{
  ToolTip myToolTip = new ToolTip();

  public PropertyListView()
  {
    // Replaces the instance from the field initializer, and only this one is configured. Delays
    // are in milliseconds: it appears after 1 s and hides after 5 s.
    myToolTip                = new ToolTip();
    myToolTip.AutoPopDelay   = 5000;
    myToolTip.InitialDelay   = 1000;
    myToolTip.ReshowDelay    =  500;
    myToolTip.SetToolTip(this, "");
  }

  public void AddColumns()
  {
    Columns.Add("Property", 120,HorizontalAlignment.Left);
    Columns.Add("Value", 325,HorizontalAlignment.Left);
  }

  public void LoadProperties( SearchFilter lh )
  {
    Type lhtype = lh.GetType();
    PropertyInfo[] pinfo = lhtype.GetProperties();
    ArrayList hash = new ArrayList();
    ArrayList hval = new ArrayList();
    ArrayList phash = new ArrayList();
    ArrayList phval = new ArrayList();

    foreach( PropertyInfo pi in pinfo )
    {
      Type t = pi.PropertyType;
      // Properties of type ArrayList are skipped, as are those without a FieldInfoAttribute.
      if (t != typeof(ArrayList))
      {
        object[] atts = pi.GetCustomAttributes( typeof(FieldInfoAttribute), true);
        if (atts.Length > 0)
        {
          FieldInfoAttribute att  = (FieldInfoAttribute) atts[0];
          string        name      = att.Name;

          MethodInfo    imi       = pi.GetGetMethod();
          object        oval      = imi.Invoke( lh, null);
          // A null value is shown as an empty string.
          string        sVal      = oval != null ? oval.ToString() : "";
          if (pi.DeclaringType == typeof(SearchFilter))
          {

            // The generic label is swapped for one chosen by the concrete filter type, with a
            // default for any other type.
            if (name==StringDecoder.Decode("ᒷᓊᓖᓎ"))
            {
              if (lhtype == typeof(BookmarkPage)) name = StringDecoder.Decode("ᒫᓘᓘᓔᓖᓊᓛᓔᒉᓙᓊᓐᓎᒉᓗᓊᓖᓎ");
              else
              if (lhtype == typeof(SearchPage)) name = StringDecoder.Decode("ᒽᓊᓋᒉᓙᓊᓐᓎᒉᓗᓊᓖᓎ");
              else
              if (lhtype == typeof(SearchGroup)) name = StringDecoder.Decode("ᒰᓛᓘᓞᓙᒉᓗᓊᓖᓎ");
              else name = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᓗᓊᓖᓎ");
            }
            hash.Add(name); hval.Add(sVal);
          }
          else
          {
            phash.Add(name); phval.Add(sVal);
          }
        }
      }
    }
    // Rows are rebuilt from scratch, with base-class properties first.
    Items.Clear();
    FillArray(ref hash, ref hval);
    FillArray(ref phash, ref phval);
  }

  /// <summary>
  /// The two lists are paired by index and must have the same length.
  /// </summary>
  void FillArray(ref ArrayList pnames, ref ArrayList pvals)
  {
    ListViewItem lvi;
    Color        textcolor = SystemColors.ControlText;

    for(int i = 0; i < pnames.Count; i ++)
    {
      lvi = new ListViewItem( (string) pnames[i]);
      lvi.SubItems.Add( (string) pvals[i]);
      lvi.ForeColor = textcolor;
      Items.Add(lvi);
    }
  }
  
  void SetListingLogAppearance()
  {
    // Set the remaining view settings.
    HeaderStyle = ColumnHeaderStyle.Nonclickable;
    MultiSelect = false;
    this.TabStop = false;
  }
  protected override void OnMouseMove(MouseEventArgs e) 
  {
    int i = 0;
    for(; i < Items.Count; i++)
    {
      Rectangle ir = GetItemRect(i, ItemBoundsPortion.Entire);
      // Stops at the first row whose bottom is at or below the pointer. A pointer below the last
      // row leaves i equal to Items.Count and hides the tooltip.
      if (e.Y <= ir.Bottom) break;
    }
    
    if (i < Items.Count)
    {
      myToolTip.Active = true;

      ListViewItem lvi = Items[i];
      string tip       = lvi.SubItems[1].Text;
      string newTip    = lvi.SubItems[0].Text + StringDecoder.Decode("ᒉᒦᒉ") + tip;
      // Set only when the text changes, so moving within one row does not restart the tooltip.
      if (myToolTip.GetToolTip(this) != newTip) 
      {
        myToolTip.SetToolTip(this, newTip);
      }
    }
    else myToolTip.Active = false;
    base.OnMouseMove(e);
  }
}
