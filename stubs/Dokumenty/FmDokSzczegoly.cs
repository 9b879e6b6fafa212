// Stand-in for the maker's SelroTro.Dokumenty document-details dialog: the details a new document
// is issued with (warehouse, payment method and due date, supplier invoice and KSeF numbers,
// remarks, GTU codes and VAT procedures from the data store, the price- and order-update choices).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Dokumenty
{
    public class FmDokSzczegoly : Form
    {
        private readonly ComboBox _magazyn = new ComboBox { Name = "cbMagazyn", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
        private readonly ComboBox _sposob = new ComboBox { Name = "cbSposobPlatnosci", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
        private readonly DateTimePicker _termin = new DateTimePicker { Name = "edTerminPlatnosci" };
        private readonly DateTimePicker _dataTransakcji = new DateTimePicker { Name = "edDataTransakcji" };
        private readonly TextBox _nrFaktury = new TextBox { Name = "edNrFakDostawcy" };
        private readonly TextBox _ksef = new TextBox { Name = "edNumerKsef" };
        private readonly TextBox _przewozowy = new TextBox { Name = "edNumerPrzewozowy" };
        private readonly TextBox _uwagi = new TextBox { Name = "edUwagi" };
        private readonly CheckBox _drukujUwagi = new CheckBox { Name = "chbDrukujUwagi", Text = "drukuj uwagi" };
        private readonly CheckBox _cenyBazowe = new CheckBox { Name = "chbCenyBazowe", Text = "aktualizuj ceny bazowe" };
        private readonly CheckBox _zamowienia = new CheckBox { Name = "chbZamowienia", Text = "aktualizuj zamówienia" };
        private readonly CheckBox _importowa = new CheckBox { Name = "chbImportowa", Text = "dostawa importowa" };
        private readonly CheckedListBox _gtu = new CheckedListBox { Name = "clbGTU", DisplayMember = "Value", Height = 50 };
        private readonly CheckedListBox _procedury = new CheckedListBox { Name = "clbProcedury", DisplayMember = "Value", Height = 50 };

        private FmDokSzczegoly(string tytul, int kontr_id)
        {
            Text = tytul;
            StartPosition = FormStartPosition.CenterParent;
            var panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            void Wiersz(string opis, Control c) { c.Width = 250; panel.Controls.Add(new Label { Text = opis, AutoSize = true }); panel.Controls.Add(c); }
            Wiersz("Magazyn", _magazyn);
            Wiersz("Sposób płatności", _sposob);
            Wiersz("Termin płatności", _termin);
            Wiersz("Data transakcji", _dataTransakcji);
            Wiersz("Numer faktury dostawcy", _nrFaktury);
            Wiersz("Numer KSeF", _ksef);
            Wiersz("Numer przewozowy", _przewozowy);
            Wiersz("Uwagi", _uwagi);
            Wiersz("", _drukujUwagi);
            Wiersz("", _cenyBazowe);
            Wiersz("", _zamowienia);
            Wiersz("", _importowa);
            Wiersz("Kody GTU", _gtu);
            Wiersz("Procedury VAT", _procedury);
            var ok = new Button { Name = "btOK", Text = "OK", DialogResult = DialogResult.OK };
            var anuluj = new Button { Name = "btAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(ok);
            panel.Controls.Add(anuluj);
            Controls.Add(panel);
            ClientSize = new System.Drawing.Size(440, 520);
            AcceptButton = ok;
            CancelButton = anuluj;
            _magazyn.DataSource = new BindingSource(MagazynyDlaFilii.ZwrocMagazynyNazwa(CLOgolne.AktualnieWybranaFilia), null);
            _sposob.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
            foreach (var r in Slownik.Wiersze("kody_gtu", "id", "kod")) _gtu.Items.Add(new KeyValuePair<int, string>(r["id"].ToInt(), r["kod"].ToString()));
            foreach (var r in Slownik.Wiersze("procedury_vat", "id", "kod")) _procedury.Items.Add(new KeyValuePair<int, string>(r["id"].ToInt(), r["kod"].ToString()));
        }

        /// <summary>The details of a PZ issued from a delivery.</summary>
        public FmDokSzczegoly(string waluta, decimal kurs, string tabela, int kontr_id, string nrFakDost, decimal pozycjeDoPZ, DateTime dataWyst, DateTime terminPlatnosci, int sposobPlatnosci, bool a, bool pzReklamowa, string numerKsef)
            : this("Szczegóły dokumentu PZ - wartość " + pozycjeDoPZ.ToString("0.00") + " PLN", kontr_id)
        {
            _magazyn.SelectedValue = CLListaFilii.ZwrocSlownikIdFilia()[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu;
            _sposob.SelectedValue = sposobPlatnosci;
            _termin.Value = terminPlatnosci;
            _dataTransakcji.Value = dataWyst;
            _nrFaktury.Text = nrFakDost;
            _ksef.Text = numerKsef;
        }

        /// <summary>The details of a sale document for the contractor (its payment terms).</summary>
        public FmDokSzczegoly(string rodzaj, int kontr_id, string uwagi, decimal skonto, string s, bool b)
            : this("Szczegóły dokumentu " + rodzaj, kontr_id)
        {
            var kontrahent = CLKontrahent.ZaladujKontrahenta(kontr_id);
            _sposob.SelectedValue = kontrahent.Nr_sposobu_platnosci;
            _termin.Value = CLOgolne.WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], (int)kontrahent.Miesiac_platnosci, (int)kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
            _uwagi.Text = uwagi;
        }

        private static List<int> Zaznaczone(CheckedListBox lista) => lista.CheckedItems.Cast<KeyValuePair<int, string>>().Select(k => k.Key).ToList();

        public bool ZwrocAktualizacjaCenBazowychPZ() => _cenyBazowe.Checked;
        public bool ZwrocAktualizacjaZamowienPZ() => _zamowienia.Checked;
        public bool ZwrocDostawaImportowa() => _importowa.Checked;
        public List<int> ZwrocDodatkoweProceduryVATPz() => Zaznaczone(_procedury);
        public List<int> ZwrocWybraneKodyGTU() => Zaznaczone(_gtu);
        public char ZwrocDrukowanieUwag(string rodzaj) => _drukujUwagi.Checked ? 'T' : 'N';
        public string ZwrocNrFakDostawcy() => _nrFaktury.Text;
        public string ZwrocNumerKsefPZ() => _ksef.Text;
        public string ZwrocNumerPrzewozowy() => _przewozowy.Text;
        public int ZwrocNumerMagazynuPZ() => (int)_magazyn.SelectedValue;
        public int ZwrocSposobPlatnosci(string rodzaj) => (int)_sposob.SelectedValue;
        public DateTime ZwrocTerminPlatnosci(string rodzaj) => _termin.Value;
        public DateTime ZwrocDateTransakcji() => _dataTransakcji.Value;
        public string ZwrocUwagi(string rodzaj) => _uwagi.Text;
    }
}
