/*
 * Dialog for editing one line of a delivery, an inter-warehouse return or a return to a supplier,
 * depending on RodzajDok. The constructor removes the tab that does not apply and then narrows
 * which fields can be edited, based on flags and permission checks. Load fills the fields either
 * from the existing item or from the article; for a new return it first opens the delivery picker.
 * The price fields are linked: leaving the purchase price, the margin or the net or gross sale
 * price recomputes the others. These recalculations use the document rate Kurs, the retail rate of
 * the sale currency and a per-prefix multiplier. Saving copies the quantities and prices into
 * public fields and sets DialogResult; the caller reads those fields together with the dokDost*,
 * pozZrid and Kontrahent values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using System.Globalization;
using SelroTro.DostawyZwroty.Components.Dostawa;

namespace SelroTro.DostawyZwroty
{
    public partial class FmWlasciwosciPozycji : Form
    {
        /// <summary>
        /// Supplies the label texts by numeric id; used only by PrzypiszTeksty.
        /// </summary>
        private CLKomunikaty Teksty;
        /// <summary>
        /// Decides which tab stays, which branch Load and btZapisz_Click take, and whether
        /// automatic repricing is allowed.
        /// </summary>
        private CLDostawyZwroty.RodzajDokumentu RodzajDok;
        /// <summary>
        /// Output quantity set by btZapisz_Click: the document quantity for a delivery, or the
        /// returned quantity for a return.
        /// </summary>
        public decimal iloscDok;
        /// <summary>
        /// Output set by btZapisz_Click: the delivered quantity, or for a return the available
        /// quantity read back from edIloscDostepna.
        /// </summary>
        public decimal iloscDost;
        public decimal cenaZakupu;
        public decimal cenaZakupuReg;
        /// <summary>
        /// Taken from an existing delivery item in the constructor; not read again in this class.
        /// </summary>
        public decimal cenaBazowa;
        /// <summary>
        /// Identifier of the source delivery line for a return, filled from the existing return
        /// item or from FmListaDostaw.
        /// </summary>
        public int pozZrid;
        public int pozRegZrid;
        public int dokDostid;
        public string dokDostNumer;
        public DateTime dokDostData;
        public string faktura;
        /// <summary>
        /// VAT index used for return totals; set from the return item or, after picking a delivery,
        /// from the article.
        /// </summary>
        public int nrStawkiVat;
        /// <summary>
        /// Document exchange rate. Purchase prices are multiplied by it to get home-currency
        /// values, and suggested purchase prices are divided by it.
        /// </summary>
        public decimal Kurs;
        public int TabelaKursow_id;
        /// <summary>
        /// Purchase currency number, used only to label edWaluta and lbRegWalutaZakupu.
        /// </summary>
        private int nrWaluty;
        private int Kontr_id;
        /// <summary>
        /// May be replaced in the constructor by the article of the passed item. Nearly every price
        /// calculation reads its prefix, VAT rate and sale currency.
        /// </summary>
        private CLArtykul artykul;
        /// <summary>
        /// Looked up once per dialog; a positive Marza enables automatic repricing of the sale
        /// price when a new delivery line is created or its purchase price changes.
        /// </summary>
        private CLPrefiks prefiks;
        /// <summary>
        /// When null, the deposit group is disabled and every edReg* handler returns at once.
        /// </summary>
        private CLArtykul regeneracja;
        /// <summary>
        /// Null means a new line. Otherwise it is a CLPozycjaDostawy or a CLPozycjaZwrotu, cast
        /// according to RodzajDok.
        /// </summary>
        private Object pozycja;
        private Object pozycjaReg;
        private Boolean Tylko_Braki;
        private Boolean PZ_Czesciowa;
        private Boolean Dostawa_sprawdzona;
        private Boolean stawkaVatExp;
        private Boolean zwrotMM;
        private Boolean pz_specjalna;
        /// <summary>
        /// When set, delivered quantity stays editable even after other locks, but cannot drop
        /// below the value loaded at start.
        /// </summary>
        private bool _przyjmowaniePodczasSkanowania;

        /// <summary>
        /// Null until a delivery is confirmed in btWyborDostawy_Click.
        /// </summary>
        public CLKontrahent Kontrahent
        {
            get { return kontrahent; }
        }

        public CLDostawyZwroty.TrybZwrotu trybZwrotu { get; set; }
        CLKontrahent kontrahent;
        /// <summary>
        /// Null hides the rate combo. When not null, suggested purchase prices are not written into
        /// the price fields.
        /// </summary>
        List<int> ListaTabKursow;
        /// <summary>
        /// One-shot initial document quantity: applied by WypelnijDaneDoEdycji(CLArtykul) and then
        /// reset to 0.
        /// </summary>
        private decimal _iloscDokStart;
        /// <summary>
        /// Delivered quantity captured after an existing delivery item is loaded;
        /// edIlosc_ValueChanged refuses lower values while scanning.
        /// </summary>
        private decimal _iloscDostawyStart;

        /// <summary>
        /// Only builds and locks the UI; nothing is filled until Load. The order matters because
        /// later steps can re-enable controls that earlier steps disabled, and UstawUprawnienia at
        /// the end can only disable.
        /// </summary>
        public FmWlasciwosciPozycji(Object poz, Object pozReg, CLArtykul art, CLArtykul reg, decimal kurs, int nr_waluty, int kontr_id, bool tylko_braki, CLDostawyZwroty.RodzajDokumentu rodzDok,
            Boolean vatExp, Boolean zwrMM, List<int> listaTabKursow, bool pzSpec, bool kompensacja, bool tylko_podglad, Boolean pzCzesc,
            Boolean dost_sprawdz, int? nrMagazynu, bool przyjmowaniePodczasSkanowania = false, decimal iloscDokStart = 0)
        {
            // Must run first, since every following line sets properties on designer controls.
            InitializeComponent();
            Teksty = new CLKomunikaty();
            Tylko_Braki = tylko_braki;
            PZ_Czesciowa = pzCzesc;
            Dostawa_sprawdzona = dost_sprawdz;
            Kurs = kurs;
            nrWaluty = nr_waluty;
            Kontr_id = kontr_id;
            RodzajDok = rodzDok;
            stawkaVatExp = vatExp;
            zwrotMM = zwrMM;

            artykul = art;
            pozycja = poz;
            regeneracja = reg;
            pozycjaReg = pozReg;
            pz_specjalna = pzSpec;
            _przyjmowaniePodczasSkanowania = przyjmowaniePodczasSkanowania;
            if (RodzajDok == CLDostawyZwroty.RodzajDokumentu.Dostawa || RodzajDok == CLDostawyZwroty.RodzajDokumentu.ZwrotMiedzymagazynowy)
            {
                // An existing delivery item overrides the passed article and deposit article with
                // its own, so the art and reg arguments matter only for new lines.
                if (poz is CLPozycjaDostawy)
                {
                    artykul = (pozycja as CLPozycjaDostawy).Artykul;
                    if (pozReg != null)
                    {
                        regeneracja = (pozReg as CLPozycjaDostawy).Artykul;
                    }
                    cenaBazowa = (poz as CLPozycjaDostawy).UstalonaCenaBazowa;
                    // Setting Checked raises cbCenaOdBazowej_CheckedChanged. At this point
                    // edMarzaNarzut is still empty, so CenaZbytuMarza fails to parse it and
                    // returns without changing anything.
                    cbCenaOdBazowej.Checked = (poz as CLPozycjaDostawy).ObliczanieOdCenyBazowej;
                }
                // artykul must be non-null here; for a new line it comes from the art argument.
                prefiks = Prefiksy.OdswiezPrefiksy()[artykul.Prefiks];
                tcWlasciwosciPozycji.TabPages.Remove(pageZwrot);
                if (tylko_braki)
                {
                    edIloscDok.Enabled = false;
                    edMarzaNarzut.Enabled = false;
                    edCenaZakupu.Enabled = false;
                    edCenaZbytuNt.Enabled = false;
                    edCenaZbytuBr.Enabled = false;
                }
                // Without this right, the sale prices and margin are read-only, but the purchase
                // price stays editable.
                if (!CLAkcja.SprawdzPrawo("DDD"))
                {
                    edCenaZbytuNt.Enabled = false;
                    edCenaZbytuBr.Enabled = false;
                    edMarzaNarzut.Enabled = false;
                }
                if (artykul.Rodzaj == 'R') // dla rodzaju R nie pobieramy danych o cenach
                {
                    edMarzaNarzut.Enabled = false;
                    edCenaZakupu.Enabled = false;
                }
                // A null list hides the rate selector and its label.
                ListaTabKursow = listaTabKursow;
                if (ListaTabKursow == null)
                {
                    cbKurs.Visible = false;
                    lbKurs.Visible = false;
                }
                this.ActiveControl = edIloscDok;
            }
            else
            {
                // An existing return line keeps its source delivery: the picker button is
                // disabled, so the delivery cannot be changed.
                if (poz is CLPozycjaZwrotu)
                {
                    artykul = (pozycja as CLPozycjaZwrotu).Artykul;
                    nrStawkiVat = (poz as CLPozycjaZwrotu).Stawka_vat_nr;
                    btWyborDostawy.Enabled = false;
                }
                prefiks = Prefiksy.OdswiezPrefiksy()[artykul.Prefiks];
                tcWlasciwosciPozycji.TabPages.Remove(pageDostawa);
                // Available quantity is shown only on the return tab, where it also caps
                // edIloscZwracana.
                lbIloscDostepna.Visible = true;
                edIloscDostepna.Visible = true;
            }
            if (kompensacja)
            {
                edIloscDok.Enabled = false;
                edIloscDostawy.Enabled = false;
                edIloscZwracana.Enabled = false;
            }
            // Form height depends on whether a deposit article exists; UstawUprawnienia may shrink
            // it further to 381.
            if (regeneracja == null)
            {
                Height = 500;
                gbDaneRegeneracji.Enabled = false;
            }
            else
            {
                Height = 627;
                gbDaneRegeneracji.Enabled = true;
            }
            PrzypiszTeksty();
            UstawParametryObiektowFormatki();
            // A partial delivery freezes the document quantity and both purchase prices, but not
            // the delivered quantity.
            if (PZ_Czesciowa)
            {
                edIloscDok.Enabled = false;
                edCenaZakupu.Enabled = false;
                edRegCenaZakupu.Enabled = false;
            }
            if (Dostawa_sprawdzona)
            {
                edIloscDostawy.Enabled = false;
                edIloscDok.Enabled = false;
            }
            if (RodzajDok == CLDostawyZwroty.RodzajDokumentu.Dostawa)
            {
                // If the warehouse is handled by terminals, delivered quantity is locked. An
                // explicit nrMagazynu takes precedence over the article's warehouse.
                if (CLOgolne.ObslugaTerminaliMagazyn[nrMagazynu??artykul.NrMagazynu] == true) { edIloscDostawy.Enabled = false; }
            }

            // Disabling the top-level controls also disables everything nested in them. Only the
            // history and cancel buttons are switched back on.
            if (tylko_podglad)
            {
                foreach (var item in Controls)
                {
                    (item as Control).Enabled = false;
                }
                btHistoria.Enabled = true;
                btAnuluj.Enabled = true;
            }
            // Runs after the view-only and terminal locks on purpose, so scanning mode always
            // leaves delivered quantity editable.
            if (_przyjmowaniePodczasSkanowania)
            {
                edIloscDostawy.Enabled = true;
            }
            // Called last because it combines with the existing Enabled values using &=. It can
            // hide or disable controls but never re-enable them.
            UstawUprawnienia();

            // Stored only now, yet still before Load, which is where
            // WypelnijDaneDoEdycji(CLArtykul) consumes it.
            _iloscDokStart = iloscDokStart;


        }

        /// <summary>
        /// Forces two decimal places on all three quantity spin boxes, matching the designer
        /// setting.
        /// </summary>
        private void UstawParametryObiektowFormatki()
        {
            int iloscCyfr = 2;
            edIloscDok.DecimalPlaces = iloscCyfr;
            edIloscDostawy.DecimalPlaces = iloscCyfr;
            edIloscZwracana.DecimalPlaces = iloscCyfr;
        }

        /// <summary>
        /// Visibility of every price area follows one combined right. Editability is then narrowed
        /// by further rights, and kind 'R' articles are excluded from purchase price, margin and
        /// base price.
        /// </summary>
        private void UstawUprawnienia()
        {
            bool uprawnienieCenaZakup = SprawdzUprawnienieCenZakupu();
            pCenaZak.Visible = uprawnienieCenaZakup;
            pMarza.Visible = uprawnienieCenaZakup;
            gbWartoscPozycji.Visible = uprawnienieCenaZakup;
            gbWartoscPozycjiZwrot.Visible = uprawnienieCenaZakup;
            gbDaneArtykulu.Visible = uprawnienieCenaZakup;
            gbDaneRegeneracji.Visible = uprawnienieCenaZakup;
            edCenaZwrotu.Visible = uprawnienieCenaZakup;
            gbDaneArtykulu.Enabled &= CLAkcja.SprawdzPrawo("AEC");
            edCenaZakupu.Enabled &= CLAkcja.SprawdzPrawo("AEZ")&& artykul.Rodzaj != 'R';
            edMarzaNarzut.Enabled &= CLAkcja.SprawdzPrawo("AEZ") && artykul.Rodzaj != 'R';
            basePriceControll1.Enabled &= CLAkcja.SprawdzPrawo("AEZ") && artykul.Rodzaj != 'R';

            // With the price areas hidden, the form is shortened to fit only the quantity
            // controls.
            if (!uprawnienieCenaZakup)
            {
                this.Height = 381;
            }
        }

        /// <summary>
        /// Either right is enough. The non-short-circuit | still evaluates both checks.
        /// </summary>
        private bool SprawdzUprawnienieCenZakupu()
        {
            bool prw = CLAkcja.SprawdzPrawo("PRW");
            bool apz = CLAkcja.SprawdzPrawo("APZ");
            return prw | apz;
        }

        /// <summary>
        /// Replaces the designer captions with texts from Teksty. The margin caption text depends
        /// on whether CLOgolne.MarzaNarzut is MarzaProc.
        /// </summary>
        private void PrzypiszTeksty()
        {
            lbLokalizacja.Text = Teksty.ZwrocTekst(687);
            lbIloscDostepna.Text = Teksty.ZwrocTekst(675);
            lbIloscDok.Text = Teksty.ZwrocTekst(610);
            lbIloscDost.Text = Teksty.ZwrocTekst(611);
            lbCenaZak.Text = Teksty.ZwrocTekst(214);
            if (CLOgolne.MarzaNarzut == MarzaNarzut.MarzaProc)
            {
                lbMarzaNarzut.Text = Teksty.ZwrocTekst(979);
            }
            else
            {
                lbMarzaNarzut.Text = Teksty.ZwrocTekst(162);
            }
            lbCenaZbytuNetto.Text = Teksty.ZwrocTekst(688);
            lbCenaZbytuBrutto.Text = Teksty.ZwrocTekst(689);
            lbStawkaVat.Text = Teksty.ZwrocTekst(160);
            lbNetto.Text = Teksty.ZwrocTekst(189);
            lbVat.Text = Teksty.ZwrocTekst(690);
            lbBrutto.Text = Teksty.ZwrocTekst(190);
            gbDaneDostawy.Text = Teksty.ZwrocTekst(691);
            gbDaneArtykulu.Text = Teksty.ZwrocTekst(692);
            // The totals in this group are already multiplied by Kurs, hence the fixed currency
            // suffix.
            gbWartoscPozycji.Text = Teksty.ZwrocTekst(693) + " PLN";
            lbDokumentDost.Text = Teksty.ZwrocTekst(694);
            lbDataWyst.Text = Teksty.ZwrocTekst(187);
            gbDaneDostawyZwrot.Text = Teksty.ZwrocTekst(691);
            lbIloscZwracana.Text = Teksty.ZwrocTekst(695);
            lbCenaZakupu.Text = Teksty.ZwrocTekst(214);
            lbStawkaVatZwrot.Text = Teksty.ZwrocTekst(160);
            lbNettoZwrot.Text = Teksty.ZwrocTekst(189);
            lbVatZwrot.Text = Teksty.ZwrocTekst(690);
            lbBruttoZwrot.Text = Teksty.ZwrocTekst(190);
            gbWartoscPozycjiZwrot.Text = Teksty.ZwrocTekst(696);
        }

        private enum KolumnyDostawy
        {
            Id,
            Numer,
            DataPrzyjecia,
            Ilosc,
            Netto,
            Kurs,
            NettoPLN
        }

        /// <summary>
        /// For a new return, the delivery picker opens before the form is shown. If no delivery was
        /// chosen, dokDostid stays 0 and setting DialogResult here closes the modal dialog with
        /// Cancel.
        /// </summary>
        private void FmWlasciwosciPozycji_Load(object sender, EventArgs e)
        {
            switch (RodzajDok)
            {
                case CLDostawyZwroty.RodzajDokumentu.Dostawa:
                case CLDostawyZwroty.RodzajDokumentu.ZwrotMiedzymagazynowy:
                    if (pozycja == null)
                    {
                        WypelnijDaneDoEdycji(artykul);
                    }
                    else
                    {
                        WypelnijDaneDoEdycji(pozycja as CLPozycjaDostawy);
                    }
                    // Selects the quantity text so typing replaces it.
                    edIloscDok.Select(0, edIloscDok.Text.Length);
                    this.ActiveControl = edIloscDok;
                    break;
                case CLDostawyZwroty.RodzajDokumentu.Zwrot:
                    if (pozycja == null)
                    {
                        btWyborDostawy_Click(null, null);
                        if (dokDostid == 0)
                        {

                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                        WypelnijDaneDoEdycji(artykul);
                    }
                    else
                    {
                        WypelnijDaneDoEdycji(pozycja as CLPozycjaZwrotu);
                    }
                    edIloscZwracana.Select(0, edIloscZwracana.Text.Length);
                    this.ActiveControl = edIloscZwracana;
                    break;
            }
            //Odstawienie konrolki podczas scrolowania
            edIloscDostawy.MouseWheel += new MouseEventHandler(this.numericUpDown_MouseWheel);
            // Marks the wheel as handled on both delivery spin boxes, so scrolling the form cannot
            // change a quantity by accident.
            edIloscDok.MouseWheel += new MouseEventHandler(this.numericUpDown_MouseWheel);
        }

        /// <summary>
        /// The article overload runs first and resets the purchase price to the suggested value.
        /// The item's own values then overwrite it, so the stored price always wins.
        /// </summary>
        private void WypelnijDaneDoEdycji(CLPozycjaDostawy poz)
        {
            WypelnijDaneDoEdycji(poz.Artykul);
            // Setting this fires edIloscDok_ValueChanged, which may copy the value into
            // edIloscDostawy; the next line then sets the delivered quantity explicitly.
            edIloscDok.Value = poz.IloscZDokumentu;
            edIloscDostawy.Value = poz.IloscWDostawie;
            // Captured after the value is set. During the assignment the baseline is still 0, so
            // the scanning guard in edIlosc_ValueChanged cannot reject the loaded value.
            _iloscDostawyStart = edIloscDostawy.Value;
            if (pozycjaReg != null)
            {
                // Calling the Leave handler recomputes the deposit margin and its home-currency
                // price from the stored deposit price.
                edRegCenaZakupu.Text = (pozycjaReg as CLPozycjaDostawy).CenaNetto.ToString("### ### ##0.00");
                edRegCenaZakupu_Leave(null, null);
            }
            edCenaZakupu.Text = poz.CenaNetto.ToString("### ### ##0.00");
            if (Tylko_Braki)
            {
                edIloscDostepna.Text = poz.IloscNaStanie.ToString();
                // With Tylko_Braki the delivered quantity cannot be lowered below the stored
                // value, unless the receipt number contains "PwM".
                if (!poz.NumerPZ.Contains("PwM")) { edIloscDostawy.Minimum = poz.IloscWDostawie; }
            }
            // Derives the margin from the current sale price only when no margin text exists yet.
            if (edMarzaNarzut.Text == "")
            {
                edCenaZbytuNt_Leave(null, null);
            }
            // Recomputes the net total. It also either reprices the sale price from the margin or
            // re-derives the margin from the sale price.
            edCenaZakupu_Leave(null, null);
            basePriceControll1.SetNewBasePrice(poz.UstalonaCenaBazowa);
        }

        /// <summary>
        /// Copies the source delivery data from the stored return item into the public fields, so
        /// saving without reopening the picker keeps them.
        /// </summary>
        private void WypelnijDaneDoEdycji(CLPozycjaZwrotu poz)
        {
            WypelnijDaneDoEdycji(poz.Artykul);
            dokDostid = (pozycja as CLPozycjaZwrotu).DokDost_id;
            dokDostNumer = (pozycja as CLPozycjaZwrotu).DokDost_numer;
            dokDostData = (pozycja as CLPozycjaZwrotu).DokDost_data;
            faktura = (pozycja as CLPozycjaZwrotu).Faktura;
            pozZrid = (pozycja as CLPozycjaZwrotu).PozZr_id;
            // Maximum must be raised before Value is set. The designer maximum is 0, and
            // NumericUpDown throws when Value exceeds Maximum.
            edIloscZwracana.Maximum = poz.Ilosc;
            edIloscDostepna.Text = poz.Ilosc.ToString();
            // The return price is set before the quantity, whose change computes the totals from it.
            edCenaZwrotu.Text = poz.CenaNetto.ToString("### ### ##0.00");
            edIloscZwracana.Value = poz.Ilosc;
            edDokumentDostawy.Text = poz.DokDost_numer;
            edFakturaDost.Text = poz.Faktura;
            edDataWystDost.Text = poz.DokDost_data.ToShortDateString();
            // The checked picker button signals that a source delivery is attached.
            if (dokDostid != 0) btWyborDostawy.Checked = true;
        }

        /// <summary>
        /// Fills the header, currency and unit labels and the VAT rate. It sets the purchase price
        /// to the suggested value and the sale prices to the article's base sale price, which may
        /// trigger automatic repricing.
        /// </summary>
        private void WypelnijDaneDoEdycji(CLArtykul art)
        {
            edPrefiks.Text = art.Prefiks;
            edIndeks.Text = art.Indeks;
            edNazwa.Text = art.Nazwa;
            // Location is taken from the article's entry for its own warehouse.
            edLokalizacja.Text = art.Magazyny[art.NrMagazynu].Lokalizacja;
            basePriceControll1.SetCurrent(art.CenaBazowa);
            if (regeneracja != null)
            {
                lbRegWalutaZbytu.Text = Waluty.ZwrocNazwyWalut()[regeneracja.WalutaZbytu];
                lbRegWalutaZbytu2.Text = Waluty.ZwrocNazwyWalut()[regeneracja.WalutaZbytu];
                PrzeliczCenyRegZbytuNetto(regeneracja.PodstawowaCenaZbytu);
            }

            // Reset first because WypelnijSugerowanaCeneZakupu writes a price only when no rate
            // table list was given; otherwise this "0" stays.
            edCenaZakupu.Text = "0";
            WypelnijSugerowanaCeneZakupu(art);
            basePriceControll1.SetCurrent(art.CenaBazowa);
            
            // Export VAT uses the rate that ZwrocNrStawkiVat returns for ("0", "0") instead of the
            // article's own rate.
            if (stawkaVatExp)
            {
                edVat.Text = StawkiVat.ZwrocWartoscVat()[StawkiVat.ZwrocNrStawkiVat("0", "0")].ToString();
            }
            else
            {
                edVat.Text = StawkiVat.ZwrocWartoscVat()[art.NrStawkiVat].ToString();
            }
            edWalutaZb.Text = Waluty.ZwrocNazwyWalut()[art.WalutaZbytu];
            edWalutaZb2.Text = Waluty.ZwrocNazwyWalut()[art.WalutaZbytu];
            lbRegWalutaZakupu.Text = Waluty.ZwrocNazwyWalut()[nrWaluty];
            edWaluta.Text = Waluty.ZwrocNazwyWalut()[nrWaluty];
            edJm.Text = JednostkiMiary.ZwrocJednMiar()[art.nrJM];
            edJm1.Text = JednostkiMiary.ZwrocJednMiar()[art.nrJM];
            PrzeliczCenyZbytuNetto(art.PodstawowaCenaZbytu);
            // For a new delivery line, when automatic repricing is on and the prefix has a margin,
            // the prefix margin is written and the sale price is recomputed from it. A zero sale
            // price only pre-fills the margin.
            if (CLOgolne.PrzeliczDetalDostawa && pozycja == null && RodzajDok == CLDostawyZwroty.RodzajDokumentu.Dostawa && prefiks.Marza > 0)
            {
                edMarzaNarzut.Text = prefiks.Marza.ToString();
                edCenaZakupu_Leave(null, null);
            }
            else if (art.PodstawowaCenaZbytu == 0)
            {
                edMarzaNarzut.Text = prefiks.Marza.ToString();
            }

            // One-shot: applied on the first fill and then cleared, so later calls of this
            // overload keep the user's quantity.
            if (_iloscDokStart > 0) edIloscDok.Value = _iloscDokStart;
            _iloscDokStart = 0;
        }

        private void FmWlasciwosciPozycji_KeyDown(object sender, KeyEventArgs e)
        {
            // Works from any field because the designer sets KeyPreview, so the form sees keys
            // before the focused control.
            if (e.KeyData == Keys.Escape) { btAnuluj_Click(null, null); }
        }

        /// <summary>
        /// Net total uses the delivered quantity: 3 × 10.00 × Kurs 4.30 = 129.00. Writing edNetto
        /// fires edNetto_TextChanged, which fills in VAT and gross.
        /// </summary>
        private void edIlosc_ValueChanged(object sender, EventArgs e)
        {
            decimal ilosc = edIloscDostawy.Value;
            // Resetting Value re-enters this handler with the baseline value, which passes the
            // check and recomputes the total; the outer call then returns.
            if (_przyjmowaniePodczasSkanowania && ilosc < _iloscDostawyStart)
            {
                MessageBox.Show("Wartość nie może być mniejsza niż aktualna ilość dodanych artykułów.");
                edIloscDostawy.Value = _iloscDostawyStart;
                return;
            }

            decimal cenazakupu = decimal.Parse(edCenaZakupu.Text);
            edNetto.Text = (ilosc * cenazakupu * Kurs).ToString("### ### ##0.00");
        }

        /// <summary>
        /// Normalises the purchase price and recomputes the net total from the document quantity.
        /// Then it either reprices the sale price from the margin or re-derives the margin from the
        /// current sale price.
        /// </summary>
        private void edCenaZakupu_Leave(object sender, EventArgs e)
        {
            decimal ilosc = edIloscDok.Value;
            decimal cena;
            cena = 0;
            // On bad input the user is warned and focus returns. TryParse has already set cena to
            // 0, so the rest of the method runs with a price of 0.
            if (decimal.TryParse(edCenaZakupu.Text, out cena) == false)
            {
                MessageBox.Show("Błędny format danych");
                edCenaZakupu.Focus();
            }
            edNetto.Text = (ilosc * cena * Kurs).ToString("### ### ##0.00");

            decimal cenaSugerowana = decimal.Parse(edCenaZbytuNt.Text);
            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[artykul.WalutaZbytu];
            decimal kursDokumentu = Kurs;
            decimal przelicznikPrefiksu;
            // A prefix with no multiplier entry counts as 1.
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            edCenaZakupu.Text = cena.ToString("### ### ##0.00");

            // Automatic repricing needs the global setting, a delivery document and a positive
            // prefix margin. An unparsable margin counts as 0.
            if (CLOgolne.PrzeliczDetalDostawa && RodzajDok == CLDostawyZwroty.RodzajDokumentu.Dostawa && prefiks.Marza > 0)
            {
                decimal nowaCena = 0;
                decimal marza = 0;
                decimal.TryParse(edMarzaNarzut.Text, out marza);

                // With the base-price option, the cost becomes the new base price from the
                // control, falling back to the stored UstalonaCenaBazowa.
                if (cbCenaOdBazowej.Checked)
                {
                    cena = ZwrocCeneBazowa();
                    if (cena == 0 && pozycja is CLPozycjaDostawy) cena = (pozycja as CLPozycjaDostawy).UstalonaCenaBazowa;
                }

                if (CLOgolne.MarzaNarzut == MarzaNarzut.MarzaProc)
                {
                    // Margin on cost: cost 10, Kurs 4, margin 25, retail rate 1, multiplier 1
                    // gives 1.25 × 40 / 1 = 50. This result is not rounded here.
                    nowaCena = ((marza / 100) + 1) * (cena * kursDokumentu) / (kurs * przelicznikPrefiksu);
                }
                else
                {

                    // 100 is clamped to 99.99 so the divisor 1 − 0.9999 stays nonzero.
                    if (marza == 100) { marza = 99.99m; }


                    // Margin on price: cost 10, Kurs 4, margin 20 gives 40 / 0.8 = 50.00, rounded
                    // to two places away from zero.
                    nowaCena = Math.Round((cena * Kurs) / (1 - (marza / 100)) / (kurs * przelicznikPrefiksu), 2, MidpointRounding.AwayFromZero);
                }
                PrzeliczCenyZbytuNetto(nowaCena);
            }
            else
            {
                if (CLOgolne.MarzaNarzut == MarzaNarzut.MarzaProc)
                {
                    if (cena != 0)
                    {
                        // Cost-based percentage: sale 50 at rate 1, cost 10 at Kurs 4 gives (50 −
                        // 40) / 40 × 100 = 25.00. It is skipped when the cost is 0.
                        decimal marzaProc = ((cenaSugerowana * kurs * przelicznikPrefiksu - cena * kursDokumentu) / (cena * kursDokumentu)) * 100;
                        edMarzaNarzut.Text = marzaProc.ToString("##0.00");
                    }
                }
                else
                {
                    if (cenaSugerowana != 0)
                    {
                        // Price-based percentage: the same numbers give (50 − 40) / 50 × 100 =
                        // 20.00. It is skipped when the sale price is 0.
                        decimal narzutProc = ((cenaSugerowana * kurs * przelicznikPrefiksu - cena * Kurs) / (cenaSugerowana * kurs * przelicznikPrefiksu)) * 100;
                        edMarzaNarzut.Text = narzutProc.ToString("##0.00");
                    }
                }
            }
        }

        /// <summary>
        /// edVat holds a percentage. For a net of 129.00 at 23, VAT is 29.67 and gross is 158.67.
        /// </summary>
        private void edNetto_TextChanged(object sender, EventArgs e)
        {
            decimal wartNet = decimal.Parse(edNetto.Text);
            decimal sVat = decimal.Parse(edVat.Text);
            decimal wartVat = wartNet * (sVat / 100);
            edWartVat.Text = wartVat.ToString("### ### ##0.00");
            edBrutto.Text = (wartNet + wartVat).ToString("### ### ##0.00");
        }

        /// <summary>
        /// Copies the edited values into the public output fields, and setting DialogResult closes
        /// the modal form. A line where both quantities are 0 is returned as Cancel, so the caller
        /// does not get an empty line.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            switch (RodzajDok)
            {
                case CLDostawyZwroty.RodzajDokumentu.Dostawa:
                case CLDostawyZwroty.RodzajDokumentu.ZwrotMiedzymagazynowy:
                    iloscDok = edIloscDok.Value;
                    iloscDost = edIloscDostawy.Value;
                    cenaZakupu = decimal.Parse(edCenaZakupu.Text);
                    // Read even without a deposit article; the field then holds the suggested
                    // price or "0".
                    cenaZakupuReg = decimal.Parse(edRegCenaZakupu.Text);
                    break;
                case CLDostawyZwroty.RodzajDokumentu.Zwrot:
                    iloscDok = edIloscZwracana.Value;
                    // For returns, iloscDost is the available quantity shown on the tab, not a
                    // user entry.
                    iloscDost = decimal.Parse(edIloscDostepna.Text);
                    cenaZakupu = decimal.Parse(edCenaZwrotu.Text);
                    break;
                default:
                    break;
            }
            if (iloscDok != 0 || iloscDost != 0) { DialogResult = DialogResult.OK; } else { DialogResult = DialogResult.Cancel; }
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        //zaznaczenie całego pola po wejściu do kontrolki
        private void edIlosc_Enter(object sender, EventArgs e)
        {
            // Shared by both delivery spin boxes, so sender is always a NumericUpDown.
            NumericUpDown numericUpDown = sender as NumericUpDown;
            numericUpDown.Select(0, numericUpDown.Value.ToString().Length);
        }


        /// <summary>
        /// Leaving the margin field reprices the sale net from it.
        /// </summary>
        private void edMarza_Leave(object sender, EventArgs e)
        {
            CenaZbytuMarza();
        }

        private void CenaZbytuMarza()
        {
            //po opuszczeniu kontrolki CLDostawyZwroty.edMarzaNarzut
            //wyliczamy cenę zbytu netto, jest ona uzależniona od zakupionej ceny netto oraz wprowadzonej marży lub narzutu

            decimal marza = 0;
            // Exits silently if the margin is unparsable or the purchase price is 0. The zero
            // check is on the purchase price even when the base price is used as the cost.
            if (decimal.TryParse(edMarzaNarzut.Text, out marza) == false) { return; }
            if (decimal.Parse(edCenaZakupu.Text) == 0) { return; }

            // Local prefix code, used only to look up the multiplier; it hides the prefiks field
            // inside this method.
            var prefiks = artykul.Prefiks;
            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[artykul.WalutaZbytu];
            decimal kursW = Kurs;
            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            // The base-price option swaps the cost for the base price currently held by the
            // control.
            decimal cenaZakupu = this.cbCenaOdBazowej.Checked ? this.basePriceControll1.GetBasePrice() : decimal.Parse(edCenaZakupu.Text);

            decimal cenaZbytNt;
            cenaZbytNt = 0;
            if (CLOgolne.MarzaNarzut == MarzaNarzut.MarzaProc)
            {
                cenaZbytNt = Math.Round(((decimal.Parse(edMarzaNarzut.Text) / 100) + 1) * (cenaZakupu * Kurs) / (kurs * przelicznikPrefiksu), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Same clamp as in edCenaZakupu_Leave. For example, margin 30 on cost 40 gives 40
                // / 0.7 = 57.142857, which rounds to 57.14.
                if (marza == 100) { marza = 99.99m; }
                cenaZbytNt = Math.Round((cenaZakupu * Kurs) / (1 - (marza / 100)) / (kurs * przelicznikPrefiksu), 2, MidpointRounding.AwayFromZero);
            }
            PrzeliczCenyZbytuNetto(cenaZbytNt);
        }

        /// <summary>
        /// Shows the given net as is and derives the gross from it. ZaokraglanieDetal 1 moves the
        /// gross up to the next tenth (61.23 becomes 61.30); 0 rounds it up to a whole unit (61.23
        /// becomes 62). Other values leave the gross unrounded.
        /// </summary>
        private void PrzeliczCenyZbytuNetto(decimal netto)
        {
            // The rate table holds percentages; dividing by 100 gives the fraction, for example 23
            // becomes 0.23.
            decimal vat = StawkiVat.ZwrocWartoscVat()[artykul.NrStawkiVat] / 100;
            decimal cenaZbytNeto = netto;
            decimal cenaZbytBru = cenaZbytNeto * (1 + vat);
            if (CLOgolne.ZaokraglanieDetal == 1)
            {
                cenaZbytBru = (Math.Floor(cenaZbytBru * 10) + 1) / 10;
            }
            if (CLOgolne.ZaokraglanieDetal == 0)
            {
                cenaZbytBru = Math.Ceiling(cenaZbytBru);
            }
            edCenaZbytuNt.Text = cenaZbytNeto.ToString("### ### ##0.00");
            edCenaZbytuBr.Text = cenaZbytBru.ToString("### ### ##0.00");

            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            decimal cenaZbytNetoPLN;
            cenaZbytNetoPLN = 0;
            decimal kursZb = KursDetaliczny.ZwrocKursyDetaliczne()[artykul.WalutaZbytu];
            // The home-currency net is the sale net × prefix multiplier × retail rate of the
            // article's sale currency.
            cenaZbytNetoPLN = cenaZbytNeto * przelicznikPrefiksu * kursZb;
            decimal cenaZbytBruPLN = cenaZbytNetoPLN * (1 + vat);
            if (CLOgolne.ZaokraglanieDetal == 1)
            {
                cenaZbytBruPLN = (Math.Floor(cenaZbytBruPLN * 10) + 1) / 10;
            }
            if (CLOgolne.ZaokraglanieDetal == 0)
            {
                cenaZbytBruPLN = Math.Ceiling(cenaZbytBruPLN);
            }
            // The home-currency net is re-derived from the rounded gross so the displayed pair
            // stays consistent: 62 / 1.23 = 50.406…, shown as 50.41.
            cenaZbytNetoPLN = Math.Round(cenaZbytBruPLN / (1 + vat), 2, MidpointRounding.AwayFromZero);
            edCenaZbytuNtPLN.Text = cenaZbytNetoPLN.ToString("### ### ##0.00");
            edCenaZbytuBrPLN.Text = cenaZbytBruPLN.ToString("### ### ##0.00");
        }

        /// <summary>
        /// The gross is the input here. Under mode 1 it is raised only when not already on a tenth:
        /// 61.50 stays, 61.23 becomes 61.30. The net is then 61.30 / 1.23 = 49.84. The
        /// home-currency fields are not updated.
        /// </summary>
        private void PrzeliczCenyZbytuBrutto(decimal brutto)
        {
            decimal vat = StawkiVat.ZwrocWartoscVat()[artykul.NrStawkiVat] / 100;
            decimal cenaZbytBru = brutto;
            if (CLOgolne.ZaokraglanieDetal == 1 && Math.Round(cenaZbytBru, 1) != cenaZbytBru)
            {
                cenaZbytBru = (Math.Floor(cenaZbytBru * 10) + 1) / 10;
            }
            if (CLOgolne.ZaokraglanieDetal == 0)
            {
                cenaZbytBru = Math.Ceiling(cenaZbytBru);
            }
            decimal cenaZbytNeto = Math.Round(cenaZbytBru / (1 + vat), 2, MidpointRounding.AwayFromZero);
            edCenaZbytuNt.Text = cenaZbytNeto.ToString("### ### ##0.00");
            edCenaZbytuBr.Text = cenaZbytBru.ToString("### ### ##0.00");
        }

        /// <summary>
        /// For a special receipt, with scan control off, or for an inter-warehouse return,
        /// delivered quantity simply mirrors the document quantity. That copy fires
        /// edIlosc_ValueChanged on its own. Otherwise only the net total is refreshed.
        /// </summary>
        private void edIloscDok_ValueChanged(object sender, EventArgs e)
        {
            if (pz_specjalna || !CLOgolne.KontrolaDostaw_Skan || RodzajDok == CLDostawyZwroty.RodzajDokumentu.ZwrotMiedzymagazynowy)
            {
                edIloscDostawy.Value = edIloscDok.Value;
                edIloscDostawy.Select(0, edIloscDostawy.Value.ToString().Length);
                return;
            }
            edIlosc_ValueChanged(null, null);
        }

        /// <summary>
        /// Return totals: price 15.00 × Kurs 1 × quantity 2 gives a net of 30.00; at 23 the VAT is
        /// 6.90 and the gross 36.90. The VAT label comes from the symbol table for nrStawkiVat.
        /// </summary>
        private void edIloscZwracana_ValueChanged(object sender, EventArgs e)
        {
            if (artykul == null)
            {
                var artykul = (pozycja as CLPozycjaZwrotu).Artykul;
            }
            edVatZwrot.Text = StawkiVat.ZwrocOznaczeniaVat()[nrStawkiVat];
            decimal wartVat = StawkiVat.ZwrocWartoscVat()[nrStawkiVat];
            decimal cenaZakup = decimal.Parse(edCenaZwrotu.Text);
            edNettoZwrot.Text = (cenaZakup * Kurs * edIloscZwracana.Value).ToString("### ### ##0.00");
            edWartVatZwrot.Text = ((cenaZakup * Kurs * edIloscZwracana.Value) * wartVat / 100).ToString("### ### ##0.00");
            edBruttoZwrot.Text = ((cenaZakup * Kurs * edIloscZwracana.Value) * (1 + wartVat / 100)).ToString("### ### ##0.00");
        }

        /// <summary>
        /// Normalises the typed sale net through PrzeliczCenyZbytuNetto, which also refreshes the
        /// gross and home-currency fields. It then re-reads the net and derives the margin from it.
        /// </summary>
        private void edCenaZbytuNt_Leave(object sender, EventArgs e)
        {
            decimal vat = 0;
            decimal.TryParse(edVat.Text, out vat);
            decimal cenaZakup = 0;
            decimal.TryParse(edCenaZakupu.Text, out cenaZakup);
            decimal cenaSugerowana = 0;
            decimal.TryParse(edCenaZbytuNt.Text, out cenaSugerowana);

            this.PrzeliczCenyZbytuNetto(cenaSugerowana);

            decimal.TryParse(edCenaZbytuNt.Text, out cenaSugerowana);

            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[artykul.WalutaZbytu];
            decimal kursW = Kurs;
            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }


            // The base price replaces the cost only for an existing delivery item, falling back to
            // its stored UstalonaCenaBazowa.
            if (this.cbCenaOdBazowej.Checked && pozycja is CLPozycjaDostawy)
            {

                cenaZakup = ZwrocCeneBazowa();
                if (cenaZakup == 0) cenaZakup = (pozycja as CLPozycjaDostawy).UstalonaCenaBazowa;
            }


            if (CLOgolne.MarzaNarzut == MarzaNarzut.MarzaProc)
            {
                if (cenaZakup != 0)
                {
                    decimal marzaProc = (((cenaSugerowana * kurs * przelicznikPrefiksu) - (cenaZakup * kursW)) / (cenaZakup * kursW)) * 100;
                    edMarzaNarzut.Text = marzaProc.ToString("##0.00");
                }
            }
            else
            {
                if (cenaSugerowana != 0)
                {
                    decimal marzaProc = (((cenaSugerowana * kurs * przelicznikPrefiksu) - (cenaZakup * Kurs)) / (cenaSugerowana * przelicznikPrefiksu * kurs)) * 100;
                    edMarzaNarzut.Text = marzaProc.ToString("##0.00");
                }
            }
        }

        /// <summary>
        /// Opens the delivery list for the article and the contractor. A confirmed choice replaces
        /// all source data, the return price and the quantity cap. Cancelling keeps the button
        /// checked only if a source was already attached.
        /// </summary>
        private void btWyborDostawy_Click(object sender, EventArgs e)
        {
            CLArtykul art = artykul == null ? (pozycja as CLPozycjaZwrotu).Artykul : artykul;
            using FmListaDostaw frmListaDostaw = new FmListaDostaw(art, Kontr_id, pozZrid, zwrotMM, false);
            if (frmListaDostaw.ShowDialog() == DialogResult.Cancel) { btWyborDostawy.Checked = dokDostid != 0; return; }
            btWyborDostawy.Checked = true;
            dokDostid = frmListaDostaw.dokDostid;
            dokDostNumer = frmListaDostaw.dokDostNumer;
            dokDostData = frmListaDostaw.dokDostData;
            faktura = frmListaDostaw.faktura;
            pozZrid = frmListaDostaw.pozZrid;
            pozRegZrid = frmListaDostaw.pozRegZrid;
            // The VAT index comes from the article, not from the chosen delivery.
            nrStawkiVat = art.NrStawkiVat;
            kontrahent = frmListaDostaw.Kontrahent;
            trybZwrotu = frmListaDostaw.trybZwrotu;
            TabelaKursow_id = frmListaDostaw.tabelaKursow_id;
            // The price is set before the quantity so that the totals computed by the quantity
            // change use the new price.
            edCenaZwrotu.Text = frmListaDostaw.cenaZwrotu.ToString("f");
            edDokumentDostawy.Text = dokDostNumer.ToString();
            edFakturaDost.Text = faktura;
            edDataWystDost.Text = dokDostData.ToShortDateString();
            edIloscDostepna.Text = frmListaDostaw.iloscZwrotu.ToString();
            // Maximum is raised before Value, because NumericUpDown throws when Value exceeds
            // Maximum.
            edIloscZwracana.Maximum = frmListaDostaw.iloscZwrotu;
            edIloscZwracana.Value = frmListaDostaw.iloscZwrotu;
        }

        private void edIloscZwracana_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the return quantity saves at once.
            if (e.KeyData == Keys.Return) { btZapisz_Click(null, null); }
        }

        /// <summary>
        /// Normalises the typed gross and derives the net from it. The margin is then computed from
        /// that net, not from the gross.
        /// </summary>
        private void edCenaZbytuBr_Leave(object sender, EventArgs e)
        {
            decimal vat = 0;
            decimal.TryParse(edVat.Text, out vat);
            decimal cenaZakup = 0;
            decimal.TryParse(edCenaZakupu.Text, out cenaZakup);
            decimal cenaSugerowana = 0;
            decimal.TryParse(edCenaZbytuBr.Text, out cenaSugerowana);

            this.PrzeliczCenyZbytuBrutto(cenaSugerowana);

            decimal.TryParse(edCenaZbytuBr.Text, out cenaSugerowana);
            decimal netto = 0;
            decimal.TryParse(edCenaZbytuNt.Text, out netto);

            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[artykul.WalutaZbytu];
            decimal kursW = Kurs;
            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            if (this.cbCenaOdBazowej.Checked && pozycja is CLPozycjaDostawy)
            {

                cenaZakup = ZwrocCeneBazowa();
                if (cenaZakup == 0) cenaZakup = (pozycja as CLPozycjaDostawy).UstalonaCenaBazowa;
            }

            // Without a delivery item, the base-price option uses the control's base price even
            // when it is 0, with no fallback.
            cenaZakup = this.cbCenaOdBazowej.Checked && !(pozycja is CLPozycjaDostawy) ? this.ZwrocCeneBazowa() : cenaZakup;

            if (CLOgolne.MarzaNarzut == MarzaNarzut.MarzaProc)
            {
                if (cenaZakup != 0)
                {
                    decimal marzaProc = (((netto * kurs * przelicznikPrefiksu) - (cenaZakup * kursW)) / (cenaZakup * kursW)) * 100;
                    edMarzaNarzut.Text = marzaProc.ToString("##0.00");
                }
            }
            else
            {
                if (cenaSugerowana != 0)
                {
                    decimal marzaProc = (((netto * kurs * przelicznikPrefiksu) - (cenaZakup * Kurs)) / (netto * kurs * przelicznikPrefiksu)) * 100;
                    edMarzaNarzut.Text = marzaProc.ToString("##0.00");
                }
            }
        }

        /// <summary>
        /// Enter runs the Leave recalculation explicitly, so the field is normalised before
        /// btZapisz_Click reads it and closes the form.
        /// </summary>
        private void edCenaZakupu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                edCenaZakupu_Leave(null, null);
                btZapisz_Click(null, null);
            }
        }

        /// <summary>
        /// Same pattern as the purchase price: reprice from the margin first, then save.
        /// </summary>
        private void edMarza_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                edMarza_Leave(null, null);
                btZapisz_Click(null, null);
            }
        }

        private void edCenaZbytuNt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                edCenaZbytuNt_Leave(null, null);
                btZapisz_Click(null, null);
            }
        }

        private void edCenaZbytuBr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                edCenaZbytuBr_Leave(null, null);
                btZapisz_Click(null, null);
            }
        }

        /// <summary>
        /// Lets the caller read the final sale net; returns 0 if the field cannot be parsed.
        /// </summary>
        internal decimal ZwrocCeneZbytu()
        {
            decimal cena;
            cena = 0;
            decimal.TryParse(edCenaZbytuNt.Text, out cena);
            return cena;
        }

        /// <summary>
        /// zakupu regeneracji
        /// </summary>
        private void edRegCenaZakupu_Leave(object sender, EventArgs e)
        {
            // Deposit counterpart of edCenaZakupu_Leave. Here the Narzut mode divides by the sale
            // side and the other mode by the cost side. Retail rate comes from the deposit's sale
            // currency, while the multiplier comes from the main article's prefix.
            if (regeneracja == null) { return; }

            decimal ilosc = edIloscDok.Value;
            decimal cena;
            cena = 0;
            // As in the main price field, a parse failure warns the user and continues with a
            // price of 0.
            if (decimal.TryParse(edRegCenaZakupu.Text, out cena) == false)
            {
                MessageBox.Show("Błędny format danych");
                edRegCenaZakupu.Focus();
            }

            decimal cenaSugerowana = decimal.Parse(edRegCenaZbytuNetto.Text);
            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[regeneracja.WalutaZbytu];
            decimal kursDokumentu = Kurs;
            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            if (CLOgolne.MarzaNarzut == MarzaNarzut.Narzut)
            {
                if (cenaSugerowana != 0)
                {
                    decimal narzutProc = ((cenaSugerowana * kurs * przelicznikPrefiksu - cena * kursDokumentu) / (cenaSugerowana * kurs * przelicznikPrefiksu)) * 100;
                    edRegMarza.Text = narzutProc.ToString("##0.00");
                }
            }
            else
            {
                if (cena != 0)
                {
                    decimal marzaProc = ((cenaSugerowana * kurs * przelicznikPrefiksu - cena * kursDokumentu) / (cena * kursDokumentu)) * 100;
                    edRegMarza.Text = marzaProc.ToString("##0.00");
                }
            }
            edRegCenaZakupu.Text = cena.ToString("### ### ##0.00");
            // Home-currency value is the price × Kurs, for example 10.00 × 4 = 40.00.
            edRegCenaZakupuPLN.Text = (cena * Kurs).ToString("### ### ##0.00");
        }

        /// <summary>
        /// Normalises the deposit sale net through PrzeliczCenyRegZbytuNetto, re-reads the rounded
        /// result, and derives the deposit margin from it.
        /// </summary>
        private void edRegCenaZbytuNetto_Leave(object sender, EventArgs e)
        {
            if (regeneracja == null) { return; }
            decimal vat = 0;
            decimal.TryParse(edVat.Text, out vat);
            decimal cenaZakup = 0;
            decimal.TryParse(edRegCenaZakupu.Text, out cenaZakup);
            decimal cenaSugerowana = 0;
            decimal.TryParse(edRegCenaZbytuNetto.Text, out cenaSugerowana);

            PrzeliczCenyRegZbytuNetto(cenaSugerowana);

            decimal.TryParse(edRegCenaZbytuNetto.Text, out cenaSugerowana);

            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[regeneracja.WalutaZbytu];
            decimal kursDokumentu = Kurs;
            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            if (CLOgolne.MarzaNarzut == MarzaNarzut.Narzut)
            {
                if (cenaSugerowana != 0)
                {
                    decimal narzutProc = ((cenaSugerowana * kurs * przelicznikPrefiksu - cenaZakup * kursDokumentu) / (cenaSugerowana * przelicznikPrefiksu * kurs)) * 100;
                    edRegMarza.Text = narzutProc.ToString("##0.00");
                }
            }
            else
            {
                if (cenaZakup != 0)
                {
                    decimal marzaProc = ((cenaSugerowana * kurs * przelicznikPrefiksu - cenaZakup * kursDokumentu) / (cenaZakup * kursDokumentu)) * 100;
                    edRegMarza.Text = marzaProc.ToString("##0.00");
                }
            }
        }

        /// <summary>
        /// Unlike PrzeliczCenyZbytuNetto, this re-derives the net from the rounded gross in both
        /// currencies. For example, net 10 at 23% gives 12.30; under mode 0 that becomes 13, and
        /// the net becomes 13 / 1.23 = 10.57. The VAT rate is taken from the main article.
        /// </summary>
        private void PrzeliczCenyRegZbytuNetto(decimal netto)
        {
            decimal vat = StawkiVat.ZwrocWartoscVat()[artykul.NrStawkiVat] / 100;
            decimal cenaZbytNeto = netto;
            decimal cenaZbytBru = cenaZbytNeto * (1 + vat);
            if (CLOgolne.ZaokraglanieDetal == 1)
            {
                cenaZbytBru = (Math.Floor(cenaZbytBru * 10) + 1) / 10;
            }
            if (CLOgolne.ZaokraglanieDetal == 0)
            {
                cenaZbytBru = Math.Ceiling(cenaZbytBru);
            }
            cenaZbytNeto = Math.Round(cenaZbytBru / (1 + vat), 2, MidpointRounding.AwayFromZero);
            edRegCenaZbytuNetto.Text = cenaZbytNeto.ToString("### ### ##0.00");
            edRegCenaZbytuBrutto.Text = cenaZbytBru.ToString("### ### ##0.00");

            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            decimal cenaZbytNetoPLN;
            cenaZbytNetoPLN = 0;
            // Uses the retail rate of the deposit's sale currency, but the multiplier looked up
            // above belongs to the main article's prefix.
            decimal kursZb = KursDetaliczny.ZwrocKursyDetaliczne()[regeneracja.WalutaZbytu];
            cenaZbytNetoPLN = cenaZbytNeto * przelicznikPrefiksu * kursZb;
            decimal cenaZbytuBruPLN = cenaZbytNetoPLN * (1 + vat);
            if (CLOgolne.ZaokraglanieDetal == 1)
            {
                cenaZbytuBruPLN = (Math.Floor(cenaZbytuBruPLN * 10) + 1) / 10;
            }
            if (CLOgolne.ZaokraglanieDetal == 0)
            {
                cenaZbytuBruPLN = Math.Ceiling(cenaZbytuBruPLN);
            }
            cenaZbytNetoPLN = Math.Round(cenaZbytuBruPLN / (1 + vat), 2, MidpointRounding.AwayFromZero);
            edRegCenaZbytuNettoPLN.Text = cenaZbytNetoPLN.ToString("### ### ##0.00");
            edRegCenaZbytuBruttoPLN.Text = cenaZbytuBruPLN.ToString("### ### ##0.00");
        }

        /// <summary>
        /// Normalises the deposit gross and derives its net. The margin is computed from that net
        /// and the deposit price, without a prefix multiplier.
        /// </summary>
        private void edRegCenaZbytuBrutto_Leave(object sender, EventArgs e)
        {
            if (regeneracja == null) { return; }
            decimal vat = 0;
            decimal.TryParse(edVat.Text, out vat);
            decimal cenaZakup = 0;
            decimal.TryParse(edRegCenaZakupu.Text, out cenaZakup);
            decimal cenaSugerowana = 0;
            decimal.TryParse(edRegCenaZbytuBrutto.Text, out cenaSugerowana);
            this.PrzeliczCenyRegZbytuBrutto(cenaSugerowana);

            // The net just derived from the gross, in the deposit's sale currency.
            decimal netto = 0;
            decimal.TryParse(edRegCenaZbytuNetto.Text, out netto);

            // In this method, kurs is the document rate and kursPLN the retail rate, the reverse
            // of the naming in the sibling handlers.
            decimal kurs = Kurs;
            decimal kursPLN = KursDetaliczny.ZwrocKursyDetaliczne()[regeneracja.WalutaZbytu];
            if (CLOgolne.MarzaNarzut == MarzaNarzut.Narzut)
            {
                if (cenaSugerowana != 0)
                {
                    decimal narzutProc = ((netto * kursPLN - cenaZakup * kurs) / (netto * kursPLN)) * 100;
                    edRegMarza.Text = narzutProc.ToString("##0.00");
                }
            }
            else
            {
                if (cenaZakup != 0)
                {
                    decimal marzaProc = ((netto * kursPLN - cenaZakup * kurs) / (cenaZakup * kurs)) * 100;
                    edRegMarza.Text = marzaProc.ToString("##0.00");
                }
            }
        }

        /// <summary>
        /// Deposit counterpart of PrzeliczCenyZbytuBrutto: the gross is rounded per
        /// ZaokraglanieDetal, then the net is derived from it. The home-currency fields are not
        /// touched.
        /// </summary>
        private void PrzeliczCenyRegZbytuBrutto(decimal brutto)
        {
            decimal vat = StawkiVat.ZwrocWartoscVat()[artykul.NrStawkiVat] / 100;
            decimal cenaZbytBru = brutto;

            if (CLOgolne.ZaokraglanieDetal == 1 && Math.Round(cenaZbytBru, 1) != cenaZbytBru)
            {
                cenaZbytBru = (Math.Floor(cenaZbytBru * 10) + 1) / 10;
            }
            if (CLOgolne.ZaokraglanieDetal == 0)
            {
                cenaZbytBru = Math.Ceiling(cenaZbytBru);
            }
            decimal cenaZbytNeto = Math.Round(cenaZbytBru / (1 + vat), 2, MidpointRounding.AwayFromZero);
            edRegCenaZbytuNetto.Text = cenaZbytNeto.ToString("### ### ##0.00");
            edRegCenaZbytuBrutto.Text = cenaZbytBru.ToString("### ### ##0.00");
        }

        /// <summary>
        /// Recomputes the deposit sale net from the margin. The result is not rounded here;
        /// PrzeliczCenyRegZbytuNetto then rounds it through the gross. Exits on an unparsable
        /// margin or a zero deposit price.
        /// </summary>
        private void edRegMarza_Leave(object sender, EventArgs e)
        {
            if (regeneracja == null) { return; }
            decimal marza = 0;
            if (decimal.TryParse(edRegMarza.Text, out marza) == false) { return; }
            if (decimal.Parse(edRegCenaZakupu.Text) == 0) { return; }

            decimal kurs = Kurs;
            decimal kursW = KursDetaliczny.ZwrocKursyDetaliczne()[regeneracja.WalutaZbytu];
            decimal przelicznikPrefiksu;
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(artykul.Prefiks, out przelicznikPrefiksu)) { przelicznikPrefiksu = 1; }

            decimal cenaZbytNt = 0;
            if (CLOgolne.MarzaNarzut == MarzaNarzut.Narzut)
            {
                //wyliczamy ile będzie wynosiła cena sugerowana
                cenaZbytNt = decimal.Parse(edRegCenaZakupu.Text) * kurs / (1 - (decimal.Parse(edRegMarza.Text) / 100)) / (kursW * przelicznikPrefiksu);
            }
            else
            {
                //wyliczamy ile będzie wynosiła cena sugerowana
                cenaZbytNt = (decimal.Parse(edRegMarza.Text) / 100 + 1) * decimal.Parse(edRegCenaZakupu.Text) * kurs / (kursW * przelicznikPrefiksu);
            }
            PrzeliczCenyRegZbytuNetto(cenaZbytNt);
        }

        /// <summary>
        /// Suggests the last purchase price recorded for the article's warehouse, converted into
        /// document currency. The deposit article is loaded by id in the default currency for its
        /// own suggestion.
        /// </summary>
        private void WypelnijSugerowanaCeneZakupu(CLArtykul art)
        {
            decimal cenaZakup = 0;
            cenaZakup = art.Magazyny[art.NrMagazynu].CenaZakupuOstatnia;
            decimal cenaZakupuReg = 0;
            if (art.Regeneracja_id != 0)
            {
                CLArtykul artReg = CLArtykul.ZwrocArtykul(art.Regeneracja_id, 0, Ogolne.CLOgolne.WalutaDomyslna, true, art.NrMagazynu);
                cenaZakupuReg = artReg.Magazyny[artReg.NrMagazynu].CenaZakupuOstatnia;
            }

            if (Kurs > 0)
            {
                // Converts home currency to document currency, for example 43.00 / 4.30 = 10.00.
                // With a rate of 0 or less the price is left unconverted.
                cenaZakup = Math.Round(cenaZakup / Kurs, 2, MidpointRounding.AwayFromZero);
                cenaZakupuReg = Math.Round(cenaZakupuReg / Kurs, 2, MidpointRounding.AwayFromZero);
            }

            if (art.Rodzaj == 'R') { cenaZakup = 0; }

            Dictionary<int, decimal> slownikKursow = new Dictionary<int, decimal>();
            var zwSlowniki = new Zwrotnica.ZWSlowniki();
            // Prices are written only without a rate table list. Otherwise the combo is filled so
            // it always has at least one item, the value 1, and the first item is selected.
            if (ListaTabKursow == null)
            {
                edCenaZakupu.Text = cenaZakup.ToString("### ### ##0.00");
                edRegCenaZakupu.Text = cenaZakupuReg.ToString("### ### ##0.00");
            }
            else
            {
                foreach (var tabK in ListaTabKursow)
                {
                    var slownik = zwSlowniki.ZwrocKursyWalut(tabK);
                    StworzSlownik(slownik);
                }
                if (cbKurs.Items.Count == 0) { cbKurs.Items.Add(1); }
                cbKurs.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Parses "id|rate" pairs, for example "5|4,3012" becomes key 5 with value 4.3012. The
        /// comma is swapped for a dot and parsed with a cloned number format that uses a dot
        /// separator. Duplicate ids make Dictionary.Add throw.
        /// </summary>
        private Dictionary<int, decimal> StworzSlownik(string[] dane)
        {
            NumberFormatInfo nf = null;
            nf = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            nf.NumberDecimalSeparator = ".";
            Dictionary<int, decimal> slownik = new Dictionary<int, decimal>();
            foreach (var item in dane)
            {
                string[] para = item.Split('|');
                slownik.Add(int.Parse(para[0]), decimal.Parse(para[1].Replace(',', '.'), nf));
            }
            return slownik;

        }

        private void cbKurs_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing for a new line. Otherwise it opens the change log for the item's Poz_id,
        /// together with the item's current stored values.
        /// </summary>
        private void btHistoria_Click(object sender, EventArgs e)
        {
            if (pozycja == null) { return; }
            int pozId = 0;
            if (RodzajDok == CLDostawyZwroty.RodzajDokumentu.Dostawa || RodzajDok == CLDostawyZwroty.RodzajDokumentu.ZwrotMiedzymagazynowy)
            {
                pozId = (pozycja as CLPozycjaDostawy).Poz_id;
            }
            else { pozId = (pozycja as CLPozycjaZwrotu).Poz_id; }
            SelroTro.FormatkiOgolne.FmHistoria hist = new SelroTro.FormatkiOgolne.FmHistoria("POZYCJA", pozId, ZwrocSlownikPoleWartosc());
            hist.ShowDialog();
        }

        /// <summary>
        /// Only delivery items contribute values, so return items produce an empty dictionary. The
        /// values come from the stored item, not from the edited fields.
        /// </summary>
        private Dictionary<string, string> ZwrocSlownikPoleWartosc()
        {
            Dictionary<string, string> slownik = new Dictionary<string, string>();
            if (pozycja is CLPozycjaDostawy)
            {
                CLPozycjaDostawy pozDostawy = pozycja as CLPozycjaDostawy;

                slownik["ilosc"] = pozDostawy.IloscZDokumentu.ToString();
                slownik["ilosc_w_dostawie"] = pozDostawy.IloscWDostawie.ToString();
                slownik["cena"] = pozDostawy.CenaNetto.ToString();
                slownik["nr_stawki_vat"] = pozDostawy.Stawka_vat_nr.ToString();
            }
            return slownik;
        }

        /// <summary>
        /// WinForms raises MouseWheel with HandledMouseEventArgs, so the cast holds. Marking the
        /// event handled stops the spin box from changing its value.
        /// </summary>
        private void numericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Returns the base price only when the control holds a new one, otherwise 0. Callers treat
        /// 0 as "use the stored UstalonaCenaBazowa".
        /// </summary>
        internal decimal ZwrocCeneBazowa()
        {
            return basePriceControll1.GetBasePriceIfNew().GetValueOrDefault();
        }

        /// <summary>
        /// Toggling the option reprices the sale net from the current margin, using either the base
        /// price or the purchase price as the cost.
        /// </summary>
        private void cbCenaOdBazowej_CheckedChanged(object sender, EventArgs e)
        {
            CenaZbytuMarza();
        }

        /// <summary>
        /// Lets the caller store whether the margin was calculated from the base price.
        /// </summary>
        internal bool CzyCenaOdBazowej()
        {
            return this.cbCenaOdBazowej.Checked;
        }
    }
}
