// Stand-in for the maker's SelroTro.Artykuly article card, as the delivery import uses it: it
// creates a new article (prefix, index, name, sale price) in the data store, with a stock record
// in the given warehouse.
using System;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Artykuly
{
    public class FmDodajEdytujArtykul : Form
    {
        private readonly int _magazyn;
        private readonly TextBox _prefiks = new TextBox { Name = "edPrefiks", Left = 100, Top = 10, Width = 200 };
        private readonly TextBox _indeks = new TextBox { Name = "edIndeks", Left = 100, Top = 40, Width = 200 };
        private readonly TextBox _nazwa = new TextBox { Name = "edNazwa", Left = 100, Top = 70, Width = 200 };
        private readonly TextBox _cena = new TextBox { Name = "edCena", Left = 100, Top = 100, Width = 200, Text = "0" };

        public FmDodajEdytujArtykul(CLArtykul art, int a, int magazyn, int filia)
        {
            _magazyn = magazyn;
            Text = "Nowy artykuł";
            ClientSize = new System.Drawing.Size(320, 170);
            StartPosition = FormStartPosition.CenterParent;
            int top = 13;
            foreach (var opis in new[] { "Prefiks", "Indeks", "Nazwa", "Cena zbytu" })
            {
                Controls.Add(new Label { Text = opis, Left = 10, Top = top, Width = 85 });
                top += 30;
            }
            var zapisz = new Button { Name = "btZapisz", Text = "Zapisz", Left = 144, Top = 135 };
            var anuluj = new Button { Name = "btAnuluj", Text = "Anuluj", Left = 225, Top = 135, DialogResult = DialogResult.Cancel };
            zapisz.Click += (s, e) => Zapisz();
            Controls.AddRange(new Control[] { _prefiks, _indeks, _nazwa, _cena, zapisz, anuluj });
            CancelButton = anuluj;
        }

        public void UstawDane(string prefiks, string indeks, string nazwa)
        {
            _prefiks.Text = prefiks; _indeks.Text = indeks; _nazwa.Text = nazwa;
        }

        private void Zapisz()
        {
            string prefiks = _prefiks.Text.Trim().ToUpper(), indeks = _indeks.Text.Trim().ToUpper();
            if (prefiks == "" || indeks == "" || new Zwrotnica.ZWArtykul().ZwrocArtId(prefiks, indeks) != 0) return;
            int id = Baza.NoweId("artykuly", "art_id");
            var t = Baza.Tabela("artykuly", CLArtykul.Kolumny);
            var w = t.NewRow();
            w["art_id"] = id; w["prefiks"] = prefiks; w["indeks"] = indeks; w["nazwa"] = _nazwa.Text; w["opis"] = ""; w["rodzaj"] = "T";
            w["nr_stawki_vat"] = StawkiVat.ZwrocWartoscVat().OrderByDescending(v => v.Value).First().Key; w["cena_bazowa"] = "0";
            w["cena_zbytu"] = _cena.Text.ToDecimal().ToString(System.Globalization.CultureInfo.InvariantCulture);
            w["waluta_zbytu"] = CLOgolne.WalutaDomyslna; w["regeneracja_id"] = 0; w["id_zastepnika"] = 0; w["aktywny"] = "T"; w["rotacja"] = "0"; w["nr_jm"] = 1;
            t.Rows.Add(w);
            Baza.Dodaj("magazyny_art", "art_id", id, "nr_magazynu", _magazyn, "lokalizacja", "", "stan", 0, "stan_rez", 0, "stan_wz", 0, "cena_zakupu", 0);
            Baza.Zapisz();
            DialogResult = DialogResult.OK;
        }
    }
}
