// Stands in for AutoComplete.AutoComplete (a third-party ComboBox auto-completion helper): as the user
// types into the combo, its text is completed from the first entry of the list that starts with it,
// and the completed part is selected so that typing on replaces it.
using System;
using System.Collections;
using System.Windows.Forms;

namespace AutoComplete {
    public class AutoComplete {
        private readonly ComboBox combo;
        private readonly ArrayList list;
        private bool erasing, completing;

        public AutoComplete(ComboBox combo, ArrayList list) {
            if (combo == null) throw new ArgumentNullException("combo");
            this.combo = combo;
            this.list = list ?? new ArrayList();
            combo.KeyDown += OnKeyDown;
            combo.TextChanged += OnTextChanged;
        }

        private void OnKeyDown(object sender, KeyEventArgs e) {
            erasing = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete;
        }

        private void OnTextChanged(object sender, EventArgs e) {
            if (erasing || completing || !combo.Focused) return;
            string typed = combo.Text;
            if (typed.Length == 0 || combo.SelectionStart != typed.Length) return;
            foreach (object entry in list) {
                string text = entry == null ? "" : entry.ToString();
                if (text.Length > typed.Length && text.StartsWith(typed, StringComparison.CurrentCultureIgnoreCase)) {
                    completing = true;
                    combo.Text = typed + text.Substring(typed.Length);
                    combo.Select(typed.Length, text.Length - typed.Length);
                    completing = false;
                    return;
                }
            }
        }
    }
}
