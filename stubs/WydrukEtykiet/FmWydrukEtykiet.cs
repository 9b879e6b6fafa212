// Stand-in for the maker's SelroTro.WydrukEtykiet label window: prints the chosen article's label
// (its first barcode, name and retail price) on the label printer of the settings (Drukarka_Zebra).
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.KodyKreskowe;

namespace SelroTro.WydrukEtykiet
{
    public class FmWydrukEtykiet : Form
    {
        private readonly Label _artykul = new Label { Left = 10, Top = 10, Width = 330, Name = "lbArtykul" };
        private readonly NumericUpDown _ilosc = new NumericUpDown { Left = 10, Top = 40, Width = 80, Minimum = 1, Maximum = 1000, Value = 1, Name = "edIlosc" };
        private CLArtykul _art;

        public FmWydrukEtykiet(object o)
        {
            Text = "Wydruk etykiet";
            ClientSize = new System.Drawing.Size(350, 110);
            StartPosition = FormStartPosition.CenterParent;
            var drukuj = new Button { Text = "Drukuj", Name = "btDrukuj", Left = 185, Top = 75 };
            var zamknij = new Button { Text = "Zamknij", Name = "btZamknij", Left = 265, Top = 75, DialogResult = DialogResult.Cancel };
            drukuj.Click += (s, e) => { Drukuj(); DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { _artykul, _ilosc, drukuj, zamknij });
            CancelButton = zamknij;
        }

        public void WybranyArtykul(CLArtykul art)
        {
            _art = art;
            _artykul.Text = art.Prefiks + " " + art.Indeks + " " + art.Nazwa;
        }

        private void Drukuj()
        {
            var dane = new CLGeneratorKodowEan128.DaneArtykulu
            {
                KodKreskowy = Baza.Wiersz("kody_kreskowe", "art_id", _art.Art_id)?["kod"].ToString() ?? "",
                PrefiksIndeks = _art.PrefiksIndeks, Nazwa = _art.Nazwa, CenaDetaliczna = _art.CenaDetalicznaTekst, Szerokosc = 60, Wysokosc = 40
            };
            for (int i = 0; i < _ilosc.Value; i++)
                using (var pd = new PrintDocument())
                {
                    pd.PrinterSettings.PrinterName = CLOgolne.Drukarka_Zebra;
                    pd.PrintPage += (s, e) => CLGeneratorKodowEan128.GenerujKodArtykulu(e.Graphics, dane, true);
                    pd.Print();
                }
        }
    }
}
