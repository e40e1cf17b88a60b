using System;
using Microsoft.Win32;
using System.Windows.Forms;

// The rest of PersistentComboBox: its drop and sort modes, the registry key of its values, loading them once shown.
internal partial class PersistentComboBox
{
    internal enum DropMode { Auto, DropDown, DropDownList }
    internal enum SortMode { None, Ascending }

    RegistryKey OpenRegistryKey()
    {
        if (string.IsNullOrEmpty(registryKeyName)) return null;
        return Registry.CurrentUser.CreateSubKey(@"Software\Moxie Proxy\Prospector\" + registryKeyName);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        DropDownStyle = dropStyle == DropMode.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        Sorted = sortOrder == SortMode.Ascending;
        if (Items.Count == 0) LoadItems();
    }
}
