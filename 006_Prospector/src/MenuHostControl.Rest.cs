using System;
using DevComponents.DotNetBar;
using ZalvoTra;

// The rest of MenuHostControl: its Search and Edit menus above the saved-searches tree run the tree's
// commands of the main form (btnStvMenuX is the form's ctxStvX).
internal partial class MenuHostControl
{
    private Prospector.GetSearchOptionsHandler searchOptionsProvider;
    private Prospector.GetEditOptionsHandler editOptionsProvider;
    private Prospector.MenuClickHandler menuClickHandler;

    private void MenuItem_Click(object sender, EventArgs e)
    {
        BaseItem item = sender as BaseItem;
        if (item != null && item.Name != null)
            owner.RunTreeCommand(item.Name.Replace("btnStvMenu", "ctxStv"));
    }

    private void SearchMenu_ExpandChange(object sender, EventArgs e) { UpdateMenuItems(); }
    private void EditMenu_ExpandChange(object sender, EventArgs e) { UpdateMenuItems(); }

    // what can be done on the selected node; Enable reads Disable for an enabled node (as the Search menu's)
    internal void UpdateMenuItems()
    {
        System.Windows.Forms.TreeNode node = contentView == null ? null : contentView.SelectedNode;
        bool selected = node != null && !owner.IsUpdating();
        ResultPage rp = node == null ? null : node.Tag as ResultPage;
        editItem1.Enabled = editItem2.Enabled = editItem3.Enabled = editItem4.Enabled = selected;
        editItem5.Enabled = editItem6.Enabled = selected && node.Parent != null;
        editItem4.Text = selected && ((SearchFilter)node.Tag).Enabled ? "Disable" : "Enable";
        searchSubMenu2Item3.Enabled = searchSubMenu2Item4.Enabled = selected && rp != null;
        searchSubMenu2Item6.Enabled = owner.IsUpdating();
    }
}
