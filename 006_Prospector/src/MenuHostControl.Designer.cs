using DevComponents.DotNetBar;

internal partial class MenuHostControl : System.Windows.Forms.UserControl
{

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.Windows.Forms.Panel contentPanel;
    private Bar menuBar;
    private DevComponents.DotNetBar.ButtonItem searchMenu;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu1;
    private DevComponents.DotNetBar.ButtonItem searchActionItem2;
    private DevComponents.DotNetBar.ButtonItem searchActionItem3;
    private DevComponents.DotNetBar.ButtonItem searchKindMenu;
    private DevComponents.DotNetBar.ButtonItem searchActionItem1;
    private DevComponents.DotNetBar.ButtonItem searchKindItem4;
    private DevComponents.DotNetBar.ButtonItem searchKindItem5;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2Item1;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2Item2;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2Item6;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu3Item1;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu3Item2;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu3Item3;
    private DevComponents.DotNetBar.ButtonItem editMenu;
    private DevComponents.DotNetBar.ButtonItem editItem1;
    private DevComponents.DotNetBar.ButtonItem editItem2;
    private DevComponents.DotNetBar.ButtonItem editItem3;
    private DevComponents.DotNetBar.ButtonItem editItem4;
    private DevComponents.DotNetBar.ButtonItem editItem5;
    private DevComponents.DotNetBar.ButtonItem editItem6;
    private DevComponents.DotNetBar.ButtonItem editItem7;
    private DevComponents.DotNetBar.ButtonItem editSubItem1;
    private DevComponents.DotNetBar.ButtonItem editSubItem2;
    private DevComponents.DotNetBar.ButtonItem editSubItem3;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu3;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2Item3;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2Item4;
    private DevComponents.DotNetBar.ButtonItem searchKindItem1;
    private DevComponents.DotNetBar.ButtonItem searchKindItem6;
    private DevComponents.DotNetBar.ButtonItem searchKindItem7;
    private DevComponents.DotNetBar.ButtonItem searchKindItem9;
    private DevComponents.DotNetBar.ButtonItem searchKindItem10;
    private DevComponents.DotNetBar.ButtonItem searchKindItem8;
    private DevComponents.DotNetBar.ButtonItem searchSubMenu2Item5;
    private DevComponents.DotNetBar.ButtonItem searchKindItem2;
    private DevComponents.DotNetBar.ButtonItem searchKindItem3;
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuHostControl));
        this.menuBar = new DevComponents.DotNetBar.Bar();
        this.searchMenu = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu1 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindMenu = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem1 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem2 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem3 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem4 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem5 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem6 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem7 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem9 = new DevComponents.DotNetBar.ButtonItem();
        this.searchKindItem10 = new DevComponents.DotNetBar.ButtonItem();
        this.searchActionItem1 = new DevComponents.DotNetBar.ButtonItem();
        this.searchActionItem2 = new DevComponents.DotNetBar.ButtonItem();
        this.searchActionItem3 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2Item1 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2Item2 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2Item3 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2Item4 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2Item5 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu2Item6 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu3 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu3Item1 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu3Item2 = new DevComponents.DotNetBar.ButtonItem();
        this.searchSubMenu3Item3 = new DevComponents.DotNetBar.ButtonItem();
        this.editMenu = new DevComponents.DotNetBar.ButtonItem();
        this.editItem1 = new DevComponents.DotNetBar.ButtonItem();
        this.editItem2 = new DevComponents.DotNetBar.ButtonItem();
        this.editItem3 = new DevComponents.DotNetBar.ButtonItem();
        this.editItem4 = new DevComponents.DotNetBar.ButtonItem();
        this.editItem5 = new DevComponents.DotNetBar.ButtonItem();
        this.editItem6 = new DevComponents.DotNetBar.ButtonItem();
        this.editItem7 = new DevComponents.DotNetBar.ButtonItem();
        this.editSubItem1 = new DevComponents.DotNetBar.ButtonItem();
        this.editSubItem2 = new DevComponents.DotNetBar.ButtonItem();
        this.editSubItem3 = new DevComponents.DotNetBar.ButtonItem();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.searchKindItem8 = new DevComponents.DotNetBar.ButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
        this.SuspendLayout();
        //
        //menuBar
        //
        this.menuBar.AccessibleDescription = StringDecoder.Decode("ᒭᓘᓝᒷᓎᓝᒫᓊᓛᒉᒫᓊᓛᒉᒑᓋᓊᓛᒼᒽᒿᒶᓎᓗᓞᒒ");
        this.menuBar.AccessibleName = StringDecoder.Decode("ᒭᓘᓝᒷᓎᓝᒫᓊᓛᒉᒫᓊᓛ");
        this.menuBar.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
        this.menuBar.Dock = System.Windows.Forms.DockStyle.Top;
        this.menuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.searchMenu,
            this.editMenu});
        this.menuBar.Location = new System.Drawing.Point(0, 0);
        this.menuBar.MenuBar = true;
        this.menuBar.Name = StringDecoder.Decode("ᓋᓊᓛᒼᒽᒿᒶᓎᓗᓞ");
        this.menuBar.Size = new System.Drawing.Size(150, 24);
        this.menuBar.Stretch = true;
        this.menuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
        this.menuBar.TabIndex = 0;
        this.menuBar.TabStop = false;
        this.menuBar.Text = StringDecoder.Decode("ᓋᓊᓛᒼᒽᒿᒶᓎᓗᓞ");
        this.menuBar.ThemeAware = true;
        //
        //searchMenu
        //
        this.searchMenu.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓎᓊᓛᓌᓑ");
        this.searchMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.searchSubMenu1,
            this.searchSubMenu2,
            this.searchSubMenu3});
        this.searchMenu.Text = StringDecoder.Decode("ᒏᒼᓎᓊᓛᓌᓑ");
        this.searchMenu.ThemeAware = true;
        //
        //searchSubMenu1
        //
        this.searchSubMenu1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠ");
        this.searchSubMenu1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.searchKindMenu,
            this.searchActionItem1,
            this.searchActionItem2,
            this.searchActionItem3});
        this.searchSubMenu1.Text = StringDecoder.Decode("ᒏᒷᓎᓠ");
        this.searchSubMenu1.ThemeAware = true;
        //
        //searchKindMenu
        //
        this.searchKindMenu.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒼᓎᓊᓛᓌᓑᒗᒲᓖᓊᓐᓎ"));
        this.searchKindMenu.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒼᓎᓊᓛᓌᓑ");
        this.searchKindMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.searchKindItem1,
            this.searchKindItem2,
            this.searchKindItem3,
            this.searchKindItem4,
            this.searchKindItem5,
            this.searchKindItem6,
            this.searchKindItem7,
            this.searchKindItem8,
            this.searchKindItem9,
            this.searchKindItem10});
        this.searchKindMenu.Text = StringDecoder.Decode("ᒏᒼᓎᓊᓛᓌᓑ");
        this.searchKindMenu.ThemeAware = true;
        //
        //searchKindItem1
        //
        this.searchKindItem1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftS);
        this.searchKindItem1.Text = StringDecoder.Decode("ᒏᒼᓝᓊᓗᓍᓊᓛᓍᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem1.ThemeAware = true;
        //
        //searchKindItem2
        //
        this.searchKindItem2.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒼᓝᓘᓛᓎᓜᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftT);
        this.searchKindItem2.Text = StringDecoder.Decode("ᒼᒏᓝᓘᓛᓎᓜᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem2.ThemeAware = true;
        //
        //searchKindItem3
        //
        this.searchKindItem3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒹᓛᓘᓍᓞᓌᓝᒲᓍᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem3.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftR);
        this.searchKindItem3.Text = StringDecoder.Decode("ᒹᒏᓛᓘᓍᓞᓌᓝᒉᒲᒭᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem3.ThemeAware = true;
        //
        //searchKindItem4
        //
        this.searchKindItem4.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒼᓎᓕᓕᓎᓛᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem4.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftL);
        this.searchKindItem4.Text = StringDecoder.Decode("ᒼᓎᒏᓕᓕᓎᓛᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem4.ThemeAware = true;
        //
        //searchKindItem5
        //
        this.searchKindItem5.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒫᓒᓍᓍᓎᓛᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem5.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftI);
        this.searchKindItem5.Text = StringDecoder.Decode("ᒫᒏᓒᓍᓍᓎᓛᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem5.ThemeAware = true;
        //
        //searchKindItem6
        //
        this.searchKindItem6.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒬᓊᓝᓎᓐᓘᓛᓢᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem6.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftA);
        this.searchKindItem6.Text = StringDecoder.Decode("ᒬᒏᓊᓝᓎᓐᓘᓛᓢᒉᒵᓒᓜᓝᓒᓗᓐᓜᒗᒗᒗ");
        this.searchKindItem6.ThemeAware = true;
        //
        //searchKindItem7
        //
        this.searchKindItem7.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒬᓊᓙᓝᓞᓛᓎᓍᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem7.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftQ);
        this.searchKindItem7.Text = StringDecoder.Decode("ᒏᒬᓊᓙᓝᓞᓛᓎᓍᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem7.ThemeAware = true;
        //
        //searchKindItem9
        //
        this.searchKindItem9.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem9.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftH);
        this.searchKindItem9.Text = StringDecoder.Decode("ᒏᒱᓊᓕᓏᒗᓌᓘᓖᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem9.ThemeAware = true;
        //
        //searchKindItem10
        //
        this.searchKindItem10.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒻᓜᓜᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem10.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftF);
        this.searchKindItem10.Text = StringDecoder.Decode("ᒻᒼᒼᒉᒯᓎᓎᓍᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem10.ThemeAware = true;
        //
        //searchActionItem1
        //
        this.searchActionItem1.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙᒗᒲᓖᓊᓐᓎ"));
        this.searchActionItem1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙ");
        this.searchActionItem1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftG);
        this.searchActionItem1.Text = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᒏᒰᓛᓘᓞᓙᒗᒗᒗ");
        this.searchActionItem1.ThemeAware = true;
        //
        //searchActionItem2
        //
        this.searchActionItem2.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒽᓊᓋᒹᓊᓐᓎᒗᒲᓖᓊᓐᓎ"));
        this.searchActionItem2.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒽᓊᓋᒹᓊᓐᓎ");
        this.searchActionItem2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftP);
        this.searchActionItem2.Text = StringDecoder.Decode("ᒽᓊᓋᒉᒏᒹᓊᓐᓎᒗᒗᒗ");
        this.searchActionItem2.ThemeAware = true;
        //
        //searchActionItem3
        //
        this.searchActionItem3.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎᒗᒲᓖᓊᓐᓎ"));
        this.searchActionItem3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎ");
        this.searchActionItem3.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftB);
        this.searchActionItem3.Text = StringDecoder.Decode("ᒏᒫᓘᓘᓔᓖᓊᓛᓔᒉᒹᓊᓐᓎ");
        this.searchActionItem3.ThemeAware = true;
        //
        //searchSubMenu2
        //
        this.searchSubMenu2.Name = StringDecoder.Decode("ᓋᓊᓛᒼᓝᓟᒼᓎᓊᓛᓌᓑ");
        this.searchSubMenu2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.searchSubMenu2Item1,
            this.searchSubMenu2Item2,
            this.searchSubMenu2Item3,
            this.searchSubMenu2Item4,
            this.searchSubMenu2Item5,
            this.searchSubMenu2Item6});
        this.searchSubMenu2.Text = StringDecoder.Decode("ᒏᒼᓎᓊᓛᓌᓑ");
        this.searchSubMenu2.ThemeAware = true;
        //
        //searchSubMenu2Item1
        //
        this.searchSubMenu2Item1.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu2Item1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎ");
        this.searchSubMenu2Item1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F8);
        this.searchSubMenu2Item1.Text = StringDecoder.Decode("ᒏᒾᓙᓍᓊᓝᓎᒉᒽᓊᓋᒉᒹᓊᓐᓎ");
        this.searchSubMenu2Item1.ThemeAware = true;
        //
        //searchSubMenu2Item2
        //
        this.searchSubMenu2Item2.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒪᓕᓕᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu2Item2.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒪᓕᓕ");
        this.searchSubMenu2Item2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F7);
        this.searchSubMenu2Item2.Text = StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᒏᒪᓕᓕᒉᒽᓊᓋᒉᒹᓊᓐᓎᓜ");
        this.searchSubMenu2Item2.ThemeAware = true;
        //
        //searchSubMenu2Item3
        //
        this.searchSubMenu2Item3.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒰᓛᓘᓞᓙᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu2Item3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒰᓛᓘᓞᓙ");
        this.searchSubMenu2Item3.Text = StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᒼᓎᓊᓛᓌᓑᒉᒏᒰᓛᓘᓞᓙ");
        this.searchSubMenu2Item3.ThemeAware = true;
        //
        //searchSubMenu2Item4
        //
        this.searchSubMenu2Item4.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒼᓎᓊᓛᓌᓑᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu2Item4.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒾᓙᓍᓊᓝᓎᒼᓎᓊᓛᓌᓑ");
        this.searchSubMenu2Item4.Text = StringDecoder.Decode("ᒾᓙᓍᓊᓝᓎᒉᒏᒼᓎᓊᓛᓌᓑ");
        this.searchSubMenu2Item4.ThemeAware = true;
        //
        //searchSubMenu2Item5
        //
        this.searchSubMenu2Item5.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒻᓎᓙᓕᓊᓢᒸᓗᒮᓋᓊᓢᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu2Item5.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒻᓎᓙᓕᓊᓢᒸᓗᒮᓋᓊᓢ");
        this.searchSubMenu2Item5.Text = StringDecoder.Decode("ᒏᒻᓎᓙᓕᓊᓢᒉᓘᓗᒉᓎᒫᓊᓢ");
        this.searchSubMenu2Item5.ThemeAware = true;
        //
        //searchSubMenu2Item6
        //
        this.searchSubMenu2Item6.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓝᓘᓙᒾᓙᓍᓊᓝᓎᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu2Item6.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓝᓘᓙᒾᓙᓍᓊᓝᓎ");
        this.searchSubMenu2Item6.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F9);
        this.searchSubMenu2Item6.Text = StringDecoder.Decode("ᒼᒏᓝᓘᓙᒉᒾᓙᓍᓊᓝᓎ");
        this.searchSubMenu2Item6.ThemeAware = true;
        //
        //searchSubMenu3
        //
        this.searchSubMenu3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠ");
        this.searchSubMenu3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.searchSubMenu3Item1,
            this.searchSubMenu3Item2,
            this.searchSubMenu3Item3});
        this.searchSubMenu3.Text = StringDecoder.Decode("ᒼᒏᓑᓘᓠ");
        this.searchSubMenu3.ThemeAware = true;
        //
        //searchSubMenu3Item1
        //
        this.searchSubMenu3Item1.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu3Item1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ");
        this.searchSubMenu3Item1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F2);
        this.searchSubMenu3Item1.Text = StringDecoder.Decode("ᒏᒵᓊᓝᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜ");
        this.searchSubMenu3Item1.ThemeAware = true;
        //
        //searchSubMenu3Item2
        //
        this.searchSubMenu3Item2.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠᒪᓕᓕᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu3Item2.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠᒪᓕᓕᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ");
        this.searchSubMenu3Item2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F3);
        this.searchSubMenu3Item2.Text = StringDecoder.Decode("ᒵᓊᓝᒏᓎᓜᓝᒉᒵᓒᓜᓝᓒᓗᓐᓜᒉᓏᓛᓘᓖᒉᒪᓕᓕᒉᒽᓊᓋᒉᒹᓊᓐᓎᓜ");
        this.searchSubMenu3Item2.ThemeAware = true;
        //
        //searchSubMenu3Item3
        //
        this.searchSubMenu3Item3.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠᒻᓎᓜᓞᓕᓝᓜᒗᒲᓖᓊᓐᓎ"));
        this.searchSubMenu3Item3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒼᓑᓘᓠᒻᓎᓜᓞᓕᓝᓜ");
        this.searchSubMenu3Item3.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F6);
        this.searchSubMenu3Item3.Text = StringDecoder.Decode("ᒏᒻᓎᓜᓞᓕᓝᓜ");
        this.searchSubMenu3Item3.ThemeAware = true;
        //
        //editMenu
        //
        this.editMenu.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒮᓍᓒᓝ");
        this.editMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editItem1,
            this.editItem2,
            this.editItem3,
            this.editItem4,
            this.editItem5,
            this.editItem6,
            this.editItem7});
        this.editMenu.Text = StringDecoder.Decode("ᒏᒮᓍᓒᓝ");
        this.editMenu.ThemeAware = true;
        //
        //editItem1
        //
        this.editItem1.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒮᓍᓒᓝᒮᓍᓒᓝᒗᒲᓖᓊᓐᓎ"));
        this.editItem1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒮᓍᓒᓝᒮᓍᓒᓝ");
        this.editItem1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftE);
        this.editItem1.Text = StringDecoder.Decode("ᒏᒮᓍᓒᓝᒗᒗᒗ");
        this.editItem1.ThemeAware = true;
        //
        //editItem2
        //
        this.editItem2.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒭᓎᓕᓎᓝᓎᒗᒲᓖᓊᓐᓎ"));
        this.editItem2.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒭᓎᓕᓎᓝᓎ");
        this.editItem2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftD);
        this.editItem2.Text = StringDecoder.Decode("ᒏᒭᓎᓕᓎᓝᓎ");
        this.editItem2.ThemeAware = true;
        //
        //editItem3
        //
        this.editItem3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒻᓎᓗᓊᓖᓎ");
        this.editItem3.Text = StringDecoder.Decode("ᒏᒻᓎᓗᓊᓖᓎ");
        this.editItem3.ThemeAware = true;
        //
        //editItem4
        //
        this.editItem4.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒮᓗᓊᓋᓕᓎ");
        this.editItem4.Text = StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎ");
        this.editItem4.ThemeAware = true;
        //
        //editItem5
        //
        this.editItem5.BeginGroup = true;
        this.editItem5.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒬᓞᓝᒗᒲᓖᓊᓐᓎ"));
        this.editItem5.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒬᓞᓝ");
        this.editItem5.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftX);
        this.editItem5.Text = StringDecoder.Decode("ᒏᒬᓞᓝ");
        this.editItem5.ThemeAware = true;
        //
        //editItem6
        //
        this.editItem6.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒬᓘᓙᓢᒗᒲᓖᓊᓐᓎ"));
        this.editItem6.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒬᓘᓙᓢ");
        this.editItem6.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftC);
        this.editItem6.Text = StringDecoder.Decode("ᒬᓘᓙᒏᓢ");
        this.editItem6.ThemeAware = true;
        //
        //editItem7
        //
        this.editItem7.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒹᓊᓜᓝᓎᒗᒲᓖᓊᓐᓎ"));
        this.editItem7.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒹᓊᓜᓝᓎ");
        this.editItem7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.editSubItem1,
            this.editSubItem2,
            this.editSubItem3});
        this.editItem7.Text = StringDecoder.Decode("ᒏᒹᓊᓜᓝᓎ");
        this.editItem7.ThemeAware = true;
        //
        //editSubItem1
        //
        this.editSubItem1.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒹᓊᓜᓝᓎᒲᓗ");
        this.editSubItem1.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftV);
        this.editSubItem1.Text = StringDecoder.Decode("ᒹᓊᓜᓝᓎᒉᒏᒲᓗ");
        this.editSubItem1.ThemeAware = true;
        //
        //editSubItem2
        //
        this.editSubItem2.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒹᓊᓜᓝᓎᒫᓎᓏᓘᓛᓎ");
        this.editSubItem2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftU);
        this.editSubItem2.Text = StringDecoder.Decode("ᒹᓊᓜᓝᓎᒉᒏᒫᓎᓏᓘᓛᓎ");
        this.editSubItem2.ThemeAware = true;
        //
        //editSubItem3
        //
        this.editSubItem3.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒹᓊᓜᓝᓎᒪᓏᓝᓎᓛ");
        this.editSubItem3.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftW);
        this.editSubItem3.Text = StringDecoder.Decode("ᒹᓊᓜᓝᓎᒉᒏᒪᓏᓝᓎᓛ");
        this.editSubItem3.ThemeAware = true;
        //
        //contentPanel
        //
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 24);
        this.contentPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒼᒽᒿ");
        this.contentPanel.Size = new System.Drawing.Size(150, 126);
        this.contentPanel.TabIndex = 5;
        //
        //searchKindItem8
        //
        this.searchKindItem8.Name = StringDecoder.Decode("ᓋᓝᓗᒼᓝᓟᒶᓎᓗᓞᒷᓎᓠᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑ");
        this.searchKindItem8.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftZ);
        this.searchKindItem8.Text = StringDecoder.Decode("ᒪᓖᓊᒏᓣᓘᓗᒗᓌᓘᓖᒉᒼᓎᓊᓛᓌᓑᒗᒗᒗ");
        this.searchKindItem8.ThemeAware = true;
        //
        //MenuHostControl
        //
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.menuBar);
        this.Name = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒽᓛᓎᓎᒾᓜᓎᓛᒬᓘᓗᓝᓛᓘᓕ");
        ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
        this.ResumeLayout(false);
    }
}
