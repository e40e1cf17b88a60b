/*
 * Sets up the form's DotNetBar layout at startup. LoadBarLayout hooks the container-load event,
 * optionally restores a saved bar definition from a file under the application's startup folder,
 * then looks up toolbar items, container items, expandable buttons and bars by name and stores
 * them in form fields. As container items are loaded, OnContainerLoadControl compares each item's
 * name and attaches the matching form control to it. The load handler must be subscribed before
 * the definition is loaded, and every later lookup depends on the items already existing in the
 * bar manager.
 */
#region USING

using DevComponents.DotNetBar;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion // USING

namespace ZalvoTra
{
    public partial class Prospector : Form
    {

        #region WIN_CONTROLS

        /// <summary>
        /// Container item looked up by the same decoded name that OnContainerLoadControl matches
        /// when it places loadProgress, so this field refers to the item hosting that progress
        /// control.
        /// </summary>
        private ControlContainerItem containerItem1;

        #endregion // WIN_CONTROLS

        #region win_controls

        #region  Dynamically displays the window

        #region Win32API

        #endregion

        #endregion

        #region BarDefinition
        
        /// <summary>
        /// bar definition
        /// </summary>
        private void LoadBarLayout()
        {
            // Subscribed before LoadDefinition so that the handler is already attached when
            // loading the definition raises the event for each container item; subscribing
            // afterwards would leave those containers without their controls.
            barManager.ContainerLoadControl += OnContainerLoadControl;
            // With no saved layout, no definition file is read, and the lookups below find only
            // the items the bar manager already holds.
            if (hasSavedLayout)
            {
                //contains bar definitions
                barManager.LoadDefinition(Application.StartupPath + StringDecoder.Decode("ᓅᓍᓎᓏᓗᒗᓍᓗᓋ"));
            }
            //MESSAGE
            barManager.ItemClick += OnToolbarItemClick;

            #region winmodule_definition

            #region item

            // Each lookup finds a bar manager item by its decoded name. A missing name leaves the
            // field null; the later code dereferences only some of these fields.
            barItem01 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒫᓊᓌᓔ"));
            barItem02 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒯᓠᓍ"));
            barItem03 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒰᓘ"));
            barItem04 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒮᓋᓊᓢ"));
            barItem05 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒼᓑᓘᓠᓀᓊᓝᓌᓑ"));
            barItem06 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒾᓙᓍᓊᓝᓎᒪᓕᓕ"));
            barItem07 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒾᓙᓍᓊᓝᓎᒹᓊᓐᓎ"));
            barItem08 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒼᓑᓘᓠᒪᓕᓕᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ"));
            barItem09 = barManager.GetItem(StringDecoder.Decode("ᓌᓋᓀᓊᓝᓌᓑ"));
            barItem10 = barManager.GetItem(StringDecoder.Decode("ᓌᓋᒱᓒᓍᓎ"));
            barItem11 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒷᓘᓝᓎᓜ"));
            // The direct cast throws if the item exists but is not a ButtonItem, while a null
            // result passes through. The lines using as instead give null on a type mismatch.
            barItem12 = (ButtonItem)barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒱᓒᓐᓑᓕᓒᓐᓑᓝ"));
            barItem13 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍ"));
            barItem14 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍᓍᓎᓛᓜᒫᓒᓍᓜ"));
            barItem16 = (ButtonItem)barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒼᓊᓟᓎᒵᓒᓜᓝᓒᓗᓐ"));
            alignMenu = (ButtonItem)barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒵᓎᓊᓟᓎᒯᓎᓎᓍᓋᓊᓌᓔ"));
            barItem17 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒫᓒᓍᒵᓒᓜᓝ"));
            barItem18 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒼᓎᓕᓕᓎᓛᒫᓕᓘᓌᓔᓎᓛ"));
            barItem19 = (ButtonItem)barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒿᓒᓎᓠᒼᓊᓟᓎᓍᒵᓒᓜᓝᓒᓗᓐᓜ"));
            barItem20 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒬᓞᓜᓝᓘᓖᓒᓣᓎ"));
            barItem21 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒱᓎᓕᓙ"));
            barItem22 = barManager.GetItem(StringDecoder.Decode("ᓋᓝᓗᒼᓎᓌᓞᓛᓒᓝᓢ"));
            barItem23 = barManager.GetItem(StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜᒽᓎᓡᓝ"));
            barItem24 = barManager.GetItem(StringDecoder.Decode("ᓜᓒᓝᓎᒽᓎᓡᓝ"));
            #endregion

            #region  containers

            // This is the item whose control OnContainerLoadControl sets to null, and it is later
            // used to find the status bar. It must therefore be assigned before the bar lookups
            // below.
            dockContainerItem = barManager.GetItem(StringDecoder.Decode("ᓌᓘᓗᓝᒶᓊᓗᓊᓐᓎᒫᓒᓍᓜ")) as DockContainerItem;
            containerItem1 = barManager.GetItem(StringDecoder.Decode("ᓌᓘᓗᓝᒹᓛᓘᓐᓛᓎᓜᓜᒼᓎᓊᓛᓌᓑ")) as ControlContainerItem;
            // Same name that OnContainerLoadControl matches when it places refreshProgress.
            containerItem2 = barManager.GetItem(StringDecoder.Decode("ᓌᓘᓗᓝᒹᓛᓘᓐᓛᓎᓜᓜᒭᓘᓠᓗᓕᓘᓊᓍ")) as ControlContainerItem;

            #endregion

            #region Expand control

            // The true argument widens the search to nested sub-items. This is the only expandable
            // button whose result is dereferenced right away, so if the item is missing, or is not
            // a ButtonItem, the next line throws NullReferenceException.
            buttonItem01 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟ"), true) as ButtonItem;
            buttonItem01.ExpandChange += OnButtonExpandChange;

            // These buttons are stored without handlers; the cast through as yields null for a
            // missing item or for one of another type.
            buttonItem02 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒽᓊᓋᒹᓊᓐᓎ"), true) as ButtonItem;
            buttonItem03 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎ"), true) as ButtonItem;
            buttonItem04 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒼᓎᓊᓛᓌᓑ"), true) as ButtonItem;
            buttonItem05 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒬᓊᓙᓝᓞᓛᓎᓍᒼᓎᓊᓛᓌᓑ"), true) as ButtonItem;
            buttonItem06 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒱᓊᓕᓏᒼᓎᓊᓛᓌᓑ"), true) as ButtonItem;
            buttonItem07 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒻᓜᓜᒼᓎᓊᓛᓌᓑ"), true) as ButtonItem;
            buttonItem08 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑ"), true) as ButtonItem;
            buttonItem09 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒷᓎᓠᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙ"), true) as ButtonItem;
            buttonItem10 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎ"), true) as ButtonItem;
            buttonItem11 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎᒪᓕᓕ"), true) as ButtonItem;
            buttonItem12 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎᒰᓛᓘᓞᓙ"), true) as ButtonItem;
            buttonItem13 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒾᓙᓍᓊᓝᓎᒼᓎᓊᓛᓌᓑ"), true) as ButtonItem;
            buttonItem14 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒻᓎᓙᓕᓊᓢᒸᓗᒮᓋᓊᓢ"), true) as ButtonItem;
            buttonItem15 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓝᓘᓙᒾᓙᓍᓊᓝᓎ"), true) as ButtonItem;
            buttonItem16 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠ"), true) as ButtonItem;
            buttonItem17 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ"), true) as ButtonItem;
            buttonItem18 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠᒪᓕᓕᒵᓊᓝᓎᓜᓝᒵᓒᓜᓝᓒᓗᓐᓜ"), true) as ButtonItem;
            buttonItem19 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒼᓑᓘᓠᒻᓎᓜᓞᓕᓝᓜ"), true) as ButtonItem;
            buttonItem20 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒮᓍᓒᓝᒮᓍᓒᓝ"), true) as ButtonItem;
            buttonItem21 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒭᓎᓕᓎᓝᓎ"), true) as ButtonItem;
            buttonItem22 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒻᓎᓗᓊᓖᓎ"), true) as ButtonItem;
            buttonItem23 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒮᓗᓊᓋᓕᓎ"), true) as ButtonItem;
            buttonItem24 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒬᓞᓝ"), true) as ButtonItem;
            buttonItem25 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒬᓘᓙᓢ"), true) as ButtonItem;
            buttonItem26 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎ"), true) as ButtonItem;
            buttonItem27 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎᒲᓗ"), true) as ButtonItem;
            buttonItem28 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎᒫᓎᓏᓘᓛᓎ"), true) as ButtonItem;
            buttonItem29 = barManager.GetItem(StringDecoder.Decode("ᓌᓝᓡᒼᓝᓟᒹᓊᓜᓝᓎᒪᓏᓝᓎᓛ"), true) as ButtonItem;
            #endregion
                        
            #region  Initialization bar

            // Each bar is found through an item it contains, so these lines depend on the item
            // fields assigned above. bar02 is located through the container that
            // OnContainerLoadControl fills with defaultButton.
            bar01 = barManager.GetItemBar(barItem01);
            bar06 = barManager.GetItemBar(barItem20);
            bar02 = barManager.GetItemBar(barItem03);
            // Undocking this bar runs OnBarActivatedSetDefault, while undocking bar07 runs
            // OnBarActivatedSetSecondary; the other bars get no undock handler here.
            bar02.BarUndock += OnBarActivatedSetDefault;
            bar03 = barManager.GetItemBar(barItem04);
            bar04 = barManager.GetItemBar(barItem06);
            bar05 = barManager.GetItemBar(barItem09);

            // The local item is reused for three lookups that need no field of their own; only the
            // bars they lead to are kept.
            BaseItem item = barManager.GetItem(StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓢᓙᓎ"));
            bar07 = barManager.GetItemBar(item);
            bar07.BarUndock += OnBarActivatedSetSecondary;
            // This name matches the dock container that OnContainerLoadControl fills with the
            // MenuHostControl wrapping searchTree. The name at 136 matches the container holding
            // detailPanel.
            item = barManager.GetItem(StringDecoder.Decode("ᓍᒼᓎᓊᓛᓌᓑᒽᓛᓎᓎ"));
            bar08 = barManager.GetItemBar(item);
            item = barManager.GetItem(StringDecoder.Decode("ᓌᓘᓗᓝᒼᓎᓊᓛᓌᓑᒵᓒᓜᓝ"));
            bar09 = barManager.GetItemBar(item);

            // Relies on dockContainerItem having been assigned by the lookup at 80, and extraBar
            // relies on barItem23 from the item lookups.
            statusBar = barManager.GetItemBar(dockContainerItem);
            extraBar = barManager.GetItemBar(barItem23);

            #endregion

            #endregion

            // Runs last, after every item and bar field above has been assigned.
            DisableItemButtons();
        }
        #endregion

        #endregion


        #region Bar Events

        /// <summary>
        /// Places the form's controls into the bar containers as they are loaded.
        /// </summary>
        private void OnContainerLoadControl(object sender, EventArgs e)
        {
            // Any sender that is not a BaseItem, or an item with no name, is ignored.
            BaseItem item = sender as BaseItem;
            if (item == null)
            {
                return;
            }

            string name = item.Name;
            if (name == null)
            {
                return;
            }

            // Names are compared for exact equality and at most one branch runs; an item whose
            // name matches no branch is left unchanged. Each branch casts with as and then sets
            // Control, so an item of the wrong container type would throw NullReferenceException.
            if (name == StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒾᒻᒵ"))
            {
                (item as ControlContainerItem).Control = searchBox;
            }
            else if (name == StringDecoder.Decode("ᓋᓝᓗᒰᓘ"))
            {
                (item as ControlContainerItem).Control = defaultButton;
            }
            else if (name == StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒱᓒᓍᓎ"))
            {
                (item as ControlContainerItem).Control = exactMatchCheck;
            }
            else if (name == StringDecoder.Decode("ᓌᓋᓀᓊᓝᓌᓑ"))
            {
                (item as ControlContainerItem).Control = includeEndedCheck;
            }
            else if (name == StringDecoder.Decode("ᓌᓋᒱᓒᓍᓎ"))
            {
                (item as ControlContainerItem).Control = hideCheck;
            }
            else if (name == StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒽᓢᓙᓎ"))
            {
                (item as ControlContainerItem).Control = bidCombo;
            }
            else if (name == StringDecoder.Decode("ᓌᓋᓘᒼᓎᓊᓛᓌᓑ"))
            {
                (item as ControlContainerItem).Control = autoCompleteCombo;
            }
            else if (name == StringDecoder.Decode("ᓌᓋᒸᓙᓝᓒᓘᓗ"))
            {
                (item as ControlContainerItem).Control = autoLoadCheckBox;
            }
            else if (name == StringDecoder.Decode("ᓋᓝᓗᒼᓎᓊᓛᓌᓑ"))
            {
                (item as ControlContainerItem).Control = browseButton;
            }
            else if (name == StringDecoder.Decode("ᓌᓘᓗᓝᒹᓛᓘᓐᓛᓎᓜᓜᒼᓎᓊᓛᓌᓑ"))
            {
                (item as ControlContainerItem).Control = loadProgress;
            }
            else if (name == StringDecoder.Decode("ᓌᓘᓗᓝᒹᓛᓘᓐᓛᓎᓜᓜᒭᓘᓠᓗᓕᓘᓊᓍ"))
            {
                (item as ControlContainerItem).Control = refreshProgress;
            }
            else if (name == StringDecoder.Decode("ᓍᒼᓎᓊᓛᓌᓑᒽᓛᓎᓎ"))
            {
                // The tree container gets a MenuHostControl built around three delegates, for the
                // search editor, search-node enablement and menu construction, instead of a plain
                // control.
                DockContainerItem treeContainer = item as DockContainerItem;
                MenuHostControl host = new MenuHostControl(this,
                    new GetSearchOptionsHandler(ShowSearchEditor),
                    new GetEditOptionsHandler(IsSearchNodeEnabled),
                    new MenuClickHandler(BuildMenuItems));
                // Fill docking makes the host take up the whole dock container, and
                // ShowContentView places searchTree inside the host before the host is attached.
                host.Dock = DockStyle.Fill;
                host.ShowContentView(searchTree);
                treeContainer.Control = host;
                // Marks the container as displayed once its content is set.
                treeContainer.Displayed = true;
            }
            else if (name == StringDecoder.Decode("ᓌᓘᓗᓝᒼᓎᓊᓛᓌᓑᒵᓒᓜᓝ"))
            {
                (item as DockContainerItem).Control = detailPanel;
            }
            else if (name == StringDecoder.Decode("ᓌᓘᓗᓝᒶᓊᓗᓊᓐᓎᒫᓒᓍᓜ"))
            {
                (item as DockContainerItem).Control = null;
            }
        }

        #endregion

    }
}
