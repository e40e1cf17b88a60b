using System.Globalization;
using System.Windows.Forms;

namespace ZalvoTra
{
    // Small text helpers that the search dialogs and filters call on strings and text boxes.
    internal static class StringExtensions
    {
        internal static string ToLowerSafe(this string s) { return s == null ? "" : s.ToLower(); }
        internal static string TextTrimmed(this TextBox tb) { return tb.Text.Trim(); }

        // digits only (no sign, no spaces), within int range
        internal static bool IsUnsignedIntStr(this string s)
        {
            int n;
            return int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out n);
        }

        internal static int GetUnsignedIntValue(this string s, int defaultValue)
        {
            int n;
            return int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out n) ? n : defaultValue;
        }
    }
}
