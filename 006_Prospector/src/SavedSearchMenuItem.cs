using System.Drawing;
using System.IO;
using System.Windows.Forms;

// A Favorites menu entry (folder or .url shortcut) with its icon; it keeps the shortcut's address as its tag.
internal class SavedSearchMenuItem : TaggedMenuItem
{
    private readonly Image image;

    public SavedSearchMenuItem(string text, Image image) : base(text)
    {
        this.image = image;
        OwnerDraw = image != null;
    }

    protected override void OnMeasureItem(MeasureItemEventArgs e)
    {
        Size size = TextRenderer.MeasureText(Text, SystemInformation.MenuFont);
        e.ItemWidth = size.Width + 24;
        e.ItemHeight = System.Math.Max(size.Height, 18);
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        e.DrawBackground();
        e.Graphics.DrawImage(image, e.Bounds.Left + 1, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
        TextRenderer.DrawText(e.Graphics, Text, SystemInformation.MenuFont, new Point(e.Bounds.Left + 22, e.Bounds.Top + 2), e.ForeColor);
    }
}

// An Internet shortcut (.url) file: an ini file whose [InternetShortcut] section holds URL=.
internal class UrlShortcutFile
{
    private readonly string path;

    public UrlShortcutFile(string path) { this.path = path; }

    public string ReadValue(string section, string key)
    {
        string current = null;
        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
                current = line.Substring(1, line.Length - 2);
            else if (string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase) && line.StartsWith(key + "=", System.StringComparison.OrdinalIgnoreCase))
                return line.Substring(key.Length + 1);
        }
        return "";
    }
}
