// Shared base of the stand-in picker and list dialogs: a filter box, a Details-view list of rows and
// the Wybierz/Anuluj buttons. Wybierz (or Enter, or a double-click) closes with OK when a row is selected.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Dane
{
    public class OknoListy : Form
    {
        protected readonly TextBox Filtr = new TextBox { Dock = DockStyle.Top, Name = "edFiltr" };
        protected readonly ListView Lista = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Name = "lvLista" };
        protected readonly Button Wybierz = new Button { Text = "Wybierz", Name = "btWybierz", Dock = DockStyle.Right };
        private object[][] _wiersze = new object[0][];

        public OknoListy(string tytul, params string[] kolumny)
        {
            Text = tytul;
            Size = new Size(700, 420);
            StartPosition = FormStartPosition.CenterParent;
            foreach (var k in kolumny) Lista.Columns.Add(k, 120);
            var anuluj = new Button { Text = "Anuluj", Name = "btAnuluj", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            var dol = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            dol.Controls.AddRange(new Control[] { Wybierz, anuluj });
            Controls.AddRange(new Control[] { Lista, Filtr, dol });
            CancelButton = anuluj;
            Wybierz.Click += (s, e) => { if (Lista.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };
            Lista.DoubleClick += (s, e) => Wybierz.PerformClick();
            Lista.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Wybierz.PerformClick(); };
            Filtr.TextChanged += (s, e) => Pokaz();
            Filtr.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Wybierz.PerformClick(); };
            Shown += (s, e) => Filtr.Focus();
        }

        /// <summary>Rows: the first value is kept as the row's Tag, the others are the columns.</summary>
        protected void Wypelnij(object[][] wiersze) { _wiersze = wiersze; Pokaz(); }

        private void Pokaz()
        {
            Lista.BeginUpdate();
            Lista.Items.Clear();
            foreach (var w in _wiersze)
            {
                var teksty = w.Skip(1).Select(x => x?.ToString() ?? "").ToArray();
                if (Filtr.Text != "" && !teksty.Concat(new[] { string.Concat(teksty) }).Any(t => t.IndexOf(Filtr.Text, System.StringComparison.CurrentCultureIgnoreCase) >= 0)) continue;
                Lista.Items.Add(new ListViewItem(teksty) { Tag = w[0] });
            }
            if (Lista.Items.Count > 0) Lista.Items[0].Selected = true;
            Lista.EndUpdate();
        }

        protected object Wybrany => Lista.SelectedItems.Count > 0 ? Lista.SelectedItems[0].Tag : null;
    }
}
