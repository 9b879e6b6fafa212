// Stand-in for the maker's SelroTro.Ogolne message catalogue: texts come from the data store's
// table "komunikaty"; a number not in it gives a neutral marker with that number.
using System.Windows.Forms;
using SelroTro.Dane;

namespace SelroTro.Ogolne
{
    public class CLKomunikaty
    {
        private const string Tytul = "DostawyZwroty";

        public string ZwrocTekst(int nr, string dodatkowy = "")
        {
            var w = Baza.Wiersz("komunikaty", "nr", nr);
            string tekst = w != null ? w["tekst"].ToString() : "[komunikat " + nr + "]";
            return string.IsNullOrEmpty(dodatkowy) ? tekst : tekst + " " + dodatkowy;
        }

        public void Informacja(string tekst) { MessageBox.Show(tekst, Tytul, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public void Informacja(int nr) { Informacja(ZwrocTekst(nr)); }
        public void Uwaga(string tekst) { MessageBox.Show(tekst, Tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        public void Uwaga(int nr, string dodatkowy = "") { Uwaga(ZwrocTekst(nr, dodatkowy)); }
        public void Blad(string tekst) { MessageBox.Show(tekst, Tytul, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public void Blad(int nr, string dodatkowy = "") { Blad(ZwrocTekst(nr, dodatkowy)); }

        public DialogResult Pytanie(string tekst, string dodatkowy = "")
        {
            return MessageBox.Show(string.IsNullOrEmpty(dodatkowy) ? tekst : tekst + " " + dodatkowy, Tytul, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public DialogResult Pytanie(int nr, string dodatkowy = "") { return Pytanie(ZwrocTekst(nr, dodatkowy)); }

        /// <summary>Asks where to save a file; null when the user cancels.</summary>
        public string GetFullPathToSaveFile(string filter)
        {
            using (var d = new SaveFileDialog { Filter = filter })
                return d.ShowDialog() == DialogResult.OK ? d.FileName : null;
        }
    }
}
