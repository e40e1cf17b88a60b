/*
 * Mirrors a folder tree as a menu: subfolders become submenus, and files with one chosen extension
 * become items that navigate the current browser tab. Start must run first. It stores the owner
 * form, tab control, root item and image list in static fields, reads the folder from a registry
 * value under the current user (falling back to the runtime's Favorites folder), builds the menu
 * and creates a file watcher. EnableWatching then switches events on. After that, each create,
 * delete or rename is handed to the owner form's thread, which rebuilds the whole menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalvoTra;

using Microsoft.Win32;
using System.IO;

internal class SavedSearchMenu {
    private static Prospector prospector;
    private static BrowserTabControl tabControl;
    private static MenuItem rootMenuItem;
    private static ImageList images;
    private static string folderPath;
    private static FileSystemWatcher watcher;
    private static EventHandler itemClickHandler;
    private static FileSystemEventHandler folderChangedHandler;

    internal static void Start(Prospector owner, BrowserTabControl tabs, MenuItem menuItem, ImageList imageList) {
        prospector = owner;
        tabControl = tabs;
        rootMenuItem = menuItem;
        images = imageList;
        folderPath = GetFolderPath();
        itemClickHandler = new EventHandler(OnItemClick);
        // The menu is built before the watcher exists, so a folder that cannot be watched still
        // gets its menu. If creating the watcher throws, the error is logged and watcher stays
        // null, and EnableWatching then does nothing.
        RebuildMenu(menuItem);
        try {
            watcher = new FileSystemWatcher(folderPath, StringDecoder.Decode("ᒓᒗᒓ"));
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
            watcher.IncludeSubdirectories = true;
            folderChangedHandler = new FileSystemEventHandler(OnFolderChanged);
            watcher.Created += folderChangedHandler;
            watcher.Deleted += folderChangedHandler;
            watcher.Renamed += new RenamedEventHandler(OnFolderRenamed);
        }
        catch {
            Logger.Log(2, StringDecoder.Decode("ᒯᓒᓕᓎᒼᓢᓜᓝᓎᓖᓀᓊᓝᓌᓑᓎᓛᒉᓗᓘᓝᒉᓌᓛᓎᓊᓝᓎᓍᒗ"));
            watcher = null;
        }
    }
    /// <summary>
    /// Events start only when the caller calls this, not in Start. Any exception from enabling them
    /// is swallowed.
    /// </summary>
    internal static void EnableWatching() {
        try {
            if (watcher != null) {
                watcher.EnableRaisingEvents = true;
            }
        }
        catch {
        }
    }
    /// <summary>
    /// Clears and refills one menu. Any exception, for example from a folder that cannot be read,
    /// is swallowed, and the menu keeps whatever items were added before the failure.
    /// </summary>
    private static void RebuildMenu(MenuItem menuItem) {
        try {
            menuItem.MenuItems.Clear();
            AddFolderItems(menuItem, folderPath);
        }
        catch {
        }
    }
    private static string GetFolderPath() {
        RegistryKey currentUser = Registry.CurrentUser;
        RegistryKey folders = currentUser.OpenSubKey(StringDecoder.Decode("ᒼᓘᓏᓝᓠᓊᓛᓎᓅᒶᓒᓌᓛᓘᓜᓘᓏᓝᓅᓀᓒᓗᓍᓘᓠᓜᓅᒬᓞᓛᓛᓎᓗᓝᒿᓎᓛᓜᓒᓘᓗᓅᒮᓡᓙᓕᓘᓛᓎᓛᓅᒼᓑᓎᓕᓕᒉᒯᓘᓕᓍᓎᓛᓜ"));
        // outside Windows no shell has written the key: the Favorites folder as the runtime names it
        return (folders == null ? null : (string)folders.GetValue(StringDecoder.Decode("ᒯᓊᓟᓘᓛᓒᓝᓎᓜ"))) ?? Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
    }
    /// <summary>
    /// Recursive. A folder with no entries at all gets one disabled placeholder item. Otherwise
    /// subfolders come first, each as a submenu filled by a recursive call, and then matching
    /// files, each group in SortedList key order. Files with any other extension are skipped, so a
    /// folder holding only such files produces no items and no placeholder.
    /// </summary>
    private static void AddFolderItems(MenuItem menuItem, string path) {
        DirectoryInfo directory = new DirectoryInfo(path);
        FileSystemInfo[] entries = directory.GetFileSystemInfos();
        if (entries.Length == 0) {
            MenuItem emptyItem = new MenuItem(StringDecoder.Decode("ᒑᒮᓖᓙᓝᓢᒒ"));
            emptyItem.Enabled = false;
            menuItem.MenuItems.Add(emptyItem);
        }
        else {
            SortedList folders = new SortedList();
            SortedList shortcuts = new SortedList();
            foreach (FileSystemInfo entry in entries) {
                if ((entry.Attributes & FileAttributes.Directory) == FileAttributes.Directory) {
                    folders.Add(entry.Name, entry);
                }
                else if (entry.Extension == StringDecoder.Decode("ᒗᓞᓛᓕ")) {
                    shortcuts.Add(entry.Name, entry);
                }
            }
            foreach (System.Collections.DictionaryEntry pair in folders) {
                FileSystemInfo info = (FileSystemInfo)pair.Value;
                // Image 0 marks folders and image 1 marks shortcut items, so the image list needs
                // at least two images.
                SavedSearchMenuItem item = new SavedSearchMenuItem(info.Name, images.Images[0]);
                menuItem.MenuItems.Add(item);
                AddFolderItems(item, info.FullName);
            }
            foreach (System.Collections.DictionaryEntry pair in shortcuts) {
                FileSystemInfo info = (FileSystemInfo)pair.Value;
                // Drops the last four characters as the extension; for example, a 9-character file
                // name keeps its first 5.
                string title = info.Name.Substring(0, info.Name.Length - 4);
                SavedSearchMenuItem item = new SavedSearchMenuItem(title, images.Images[1]);
                UrlShortcutFile shortcut = new UrlShortcutFile(info.FullName);
                // The item's tag holds the value read from the shortcut file, and OnItemClick
                // reads it back as the address to open.
                item.SetTag(ReadShortcutValue(shortcut, StringDecoder.Decode("ᒾᒻᒵ")));
                item.Click += itemClickHandler;
                menuItem.MenuItems.Add(item);
            }
        }
    }
    private static string ReadShortcutValue(UrlShortcutFile shortcut, string key) {
        return shortcut.ReadValue(StringDecoder.Decode("ᒲᓗᓝᓎᓛᓗᓎᓝᒼᓑᓘᓛᓝᓌᓞᓝ"), key);
    }
    private static void OnItemClick(object sender, EventArgs args) {
        // The cast holds because this handler is attached only to the shortcut items built in
        // AddFolderItems.
        SavedSearchMenuItem item = (SavedSearchMenuItem)sender;
        string url = (string)item.GetTag();
        tabControl.NavigateCurrent(ref url);
    }
    /// <summary>
    /// Watcher events arrive on a worker thread, so Invoke runs the rebuild on the owner form's
    /// thread. If Invoke throws, the message is logged and the event is dropped.
    /// </summary>
    private static void OnFolderChanged(object sender, FileSystemEventArgs args) {
        try {
            prospector.Invoke(new EventHandler(RefreshMenu));
        }
        catch (Exception ex) {
            Logger.LogError(StringDecoder.Decode("ᒯᓊᓟᒗᓏᓜᓠᓈᒬᓑᓊᓗᓐᓎᓍᒣᒉ") + ex.Message);
        }
    }
    private static void OnFolderRenamed(object sender, RenamedEventArgs args) {
        try {
            prospector.Invoke(new EventHandler(RefreshMenu));
        }
        catch (Exception ex) {
            Logger.LogError(StringDecoder.Decode("ᒯᓊᓟᒗᓏᓜᓠᓈᒻᓎᓗᓊᓖᓎᓍᒣᒉ") + ex.Message);
        }
    }
    /// <summary>
    /// Rebuilds from the root rather than only the folder that changed.
    /// </summary>
    private static void RefreshMenu(object sender, EventArgs args) {
        RebuildMenu(rootMenuItem);
    }
}
