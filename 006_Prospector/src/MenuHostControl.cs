/*
 * Hosts a menu bar built by the designer above a content panel and routes menu activity to
 * delegates supplied by a Prospector owner. The constructor stores the owner and three delegates,
 * builds the menu items, then hooks expansion of the two top menus and clicks on the leaf items.
 * ShowContentView later places a SearchTreeView into the panel beneath the bar.
 */
using System;

using System.Windows.Forms;

using ZalvoTra;
using DevComponents.DotNetBar;

internal partial class MenuHostControl : UserControl {

    private object[] menuOptions;
    private Prospector owner;
    private SearchTreeView contentView;

    public MenuHostControl(Prospector prospector, Prospector.GetSearchOptionsHandler getSearchOptions, Prospector.GetEditOptionsHandler getEditOptions, Prospector.MenuClickHandler menuClickHandler) {

        // Must run first: it creates every menu item field, so subscribing to their events earlier
        // would hit null references.
        this.InitializeComponent();

        owner = prospector;
        searchOptionsProvider = getSearchOptions;
        editOptionsProvider = getEditOptions;
        this.menuClickHandler = menuClickHandler;

        this.UpdateMenuItems();

        searchMenu.ExpandChange += SearchMenu_ExpandChange;
        editMenu.ExpandChange += EditMenu_ExpandChange;

        // One shared handler serves all leaf items; items that only open submenus, such as
        // searchKindMenu and editItem7, are left unwired.
        var click = new EventHandler(this.MenuItem_Click);

        searchActionItem2.Click += click;
        searchActionItem3.Click += click;
        searchKindItem1.Click += click;
        searchKindItem2.Click += click;
        searchKindItem3.Click += click;
        searchKindItem4.Click += click;
        searchKindItem5.Click += click;
        searchKindItem6.Click += click;
        searchKindItem7.Click += click;
        searchKindItem9.Click += click;
        searchKindItem10.Click += click;
        searchKindItem8.Click += click;
        searchActionItem1.Click += click;
        searchSubMenu2Item1.Click += click;
        searchSubMenu2Item2.Click += click;
        searchSubMenu2Item3.Click += click;
        searchSubMenu2Item4.Click += click;
        searchSubMenu2Item5.Click += click;
        searchSubMenu2Item6.Click += click;
        searchSubMenu3Item1.Click += click;
        searchSubMenu3Item2.Click += click;
        searchSubMenu3Item3.Click += click;
        editItem1.Click += click;
        editItem2.Click += click;
        editItem3.Click += click;
        editItem4.Click += click;
        editItem5.Click += click;
        editItem6.Click += click;
        editSubItem1.Click += click;
        editSubItem2.Click += click;
        editSubItem3.Click += click;
    }

    internal void ShowContentView(SearchTreeView view) {
        contentView = view;

        // Earlier views are not removed, so BringToFront keeps the newest one on top.
        contentPanel.Controls.Add(view);
        view.Dock = DockStyle.Fill;
        view.Show();
        view.BringToFront();
    }
}
