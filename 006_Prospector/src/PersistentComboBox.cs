using System;
using Microsoft.Win32;
using System.Windows.Forms;

// PersistentComboBox = combo box that remembers entered values in the registry
internal partial class PersistentComboBox : System.Windows.Forms.ComboBox
{
    public PersistentComboBox()
    {
        this.dropStyle = DropMode.Auto;
    }

    SortMode sortOrder;
    public SortMode SortOrder
    {
        get { return sortOrder; }
        set { sortOrder = value; }
    }

    DropMode dropStyle;
    public DropMode DropStyle
    {
        get { return dropStyle; }
        set { dropStyle = value; }
    }
    string registryKeyName;
    public string RegistryKeyName
    {
        get { return registryKeyName; }
        set { registryKeyName = value; }
    }

    protected override void OnValidated(EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        // skip blank items
        if (Text.Length != 0)
        {
            // try to add to control
            int i = Items.IndexOf(Text);
            // Only text not already in the list is stored, so repeated entries never add registry
            // values.
            if (i == -1)
            {
                Items.Add(Text);

                // try to add to registry
                RegistryKey key = null;
                try
                {
                    key = this.OpenRegistryKey();
                    // The value index is Items.Count after the Add, which makes it 1-based. With
                    // two items loaded, a new entry is stored as index 3. LoadItems stops at the
                    // first missing index, so indexes must stay contiguous.
                    if (key != null)
                        key.SetValue(string.Format(StringDecoder.Decode("ᓞᓛᓕᓤᒙᓦ"), Items.Count), Text);
                }
                catch (Exception ex)
                {
                    // trace
                    this.TraceException(ex);
                }
                finally
                {
                    if (key != null)
                        key.Close();
                }
            }
        }
        base.OnValidated(e);
    }

    void LoadItems()
    {
        // skip design mode
        if (DesignMode)
            return;

        RegistryKey key = null;
        try
        {
            int i = 1;
            string format = StringDecoder.Decode("ᓞᓛᓕᓤᒙᓦ");
            // A missing value returns this exact default object. The reference comparison ends the
            // loop even when a stored value equals an empty string.
            object item_to_casing = String.Empty;       // object instead of string, so I can get a direct equality check below
            key = this.OpenRegistryKey();
            if (key != null)
            {
                // add in our indexed items
                object o;
                // Reading starts at index 1 and stops at the first gap, so any values after a gap
                // are never loaded.
                while ((o = key.GetValue(string.Format(format, i), item_to_casing)) != item_to_casing)
                {
                    this.Items.Add(o);
                    i++;
                }
            }
        }
        catch (Exception e)
        {
            // silently fail
            this.TraceException(e);
        }
        finally
        {
            if (key != null)
                key.Close();
        }
    }

    void TraceException(Exception e)
    {
        System.Diagnostics.Trace.WriteLine(e.Message);
        System.Diagnostics.Trace.WriteLine(e.StackTrace);
    }
}
