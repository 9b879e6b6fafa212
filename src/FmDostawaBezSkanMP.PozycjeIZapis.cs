/*
 * Drives the position list and the saving of a delivery document on the form.
 * WypelnijDaneZNaglowka and OdswiezNaglowekDokumentu copy values between the header controls and
 * the document object. UstawKontekstKontrahenta keeps the contractor in _kontrId, _kontrSkrot and
 * Kontrahent. A new article goes from btArtykul_Click through DodajArtykul into the document and
 * into list rows built by ZbudujWiersz, which also sets the form flags _ujemnaMarza and
 * _tylkoPlusy; deletions go through the document's UsunPozycje. Saving runs btZapisz_Click,
 * ZapiszDostawe and SprawdzPrzedZapisem, and a char result decides whether the form closes, while
 * ActivateOnlineInbound connects the form to the supplier's online inbound service with the user's
 * stored eService access data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.ModulBazowy;
using SelroTro.Kontrahenci;
using SelroTro.Artykuly;
using SelroTro.FormatkiOgolne;
using SelroTro.UslugiZewnetrzne;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Infrastructure;
using SelroTro.MotoCls;
using SelroTro.Ogolne.ListaMagazynow;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.MotoDB.InboundManagement.Models;


namespace SelroTro.DostawyZwroty
    {
    public partial class FmDostawaBezSkanMP : Form
        {
        /// <summary>
        /// Fills a list row from a delivery position and returns it, creating the row when it is
        /// null and otherwise rewriting the given one. Besides the texts it computes the price
        /// deviation and margin and sets the colours and the checkbox. It may also overwrite the
        /// article's base selling price, set _ujemnaMarza to true or set _tylkoPlusy to false; it
        /// never restores either flag.
        /// </summary>
        private ContainerListViewItem ZbudujWiersz(CLPozycjaDostawy pozDost, ContainerListViewItem it)
            {
            // The comment and action columns read the first draft item of the inbound supply
            // returned for this position.
            var inboundSupply = GetCommentAndAction(pozDost);
            var kursyExportowe = KursExportowy.ZwrocKursyExportowe();
            // Export rate for the document currency; the lookup assumes the currency number exists
            // in the table.
            var kurs = kursyExportowe[_dokumentDostawy.Nr_Waluty];

            // A null row means a new one is appended to clvPozycje; the Tag keeps the position so
            // UstawCheckBox, the delete handlers and other code can read it back from the row.
            if (it == null)
                it = clvPozycje.Items.Add("");
            it.Tag = pozDost;
            it.Id = pozDost.Poz_id;

            it.SubItems[(int)KolumnyDostawyZwroty.Lp].Text = pozDost.Lp.ToString();
            it.SubItems[(int)KolumnyDostawyZwroty.Prefiks].Text = pozDost.Artykul.Prefiks;
            it.SubItems[(int)KolumnyDostawyZwroty.Indeks].Text = pozDost.Artykul.Indeks;
            it.SubItems[(int)KolumnyDostawyZwroty.Nazwa].Text = pozDost.Artykul.Nazwa;
            it.SubItems[(int)KolumnyDostawyZwroty.IloscDok].Text = pozDost.IloscZDokumentu.ToString ();
            it.SubItems[(int)KolumnyDostawyZwroty.IloscDost].Text = pozDost.IloscWDostawie.ToString ();
            it.SubItems[(int)KolumnyDostawyZwroty.Netto].Text = pozDost.CenaNetto.ToString("### ### ##0.00");
            it.SubItems[(int)KolumnyDostawyZwroty.Wartosc].Text = pozDost.WartoscNetto.ToString("### ### ##0.00");
            it.SubItems[(int)KolumnyDostawyZwroty.WartoscPLN].Text = pozDost.WartoscNettoPLN.ToString("### ### ##0.00");
            it.SubItems[(int)KolumnyDostawyZwroty.VatPLN].Text = pozDost.WartoscVat.ToString("### ### ##0.00");
            it.SubItems[(int)KolumnyDostawyZwroty.BruttoPLN].Text = pozDost.WartoscBruttoPLN.ToString("### ### ##0.00");
            it.SubItems[(int)KolumnyDostawyZwroty.NumerPZ].Text = pozDost.NumerPZ;
            it.SubItems[(int)KolumnyDostawyZwroty.OpisArtykulu].Text = pozDost.Artykul.Opis;
            it.SubItems[(int)KolumnyDostawyZwroty.RodzajTowaru].Text = pozDost.Artykul.Rodzaj.ToString();
            it.SubItems[(int)KolumnyDostawyZwroty.Komentarz].Text = inboundSupply.ItemsToSaves[0].Comments;
            it.SubItems[(int)KolumnyDostawyZwroty.Akcja].Text = DiffActionLabel.DiffActionPL(inboundSupply.ItemsToSaves[0].DiffAction);
            it.SubItems[(int)KolumnyDostawyZwroty.StanMinimalny].Text = pozDost.Art_stan_minimalny.ToString();
            it.SubItems[(int)KolumnyDostawyZwroty.Rotacja].Text = pozDost.Artykul.Rotacja.ToString();
            // A fixed selling price replaces the base selling price on the article object itself,
            // so the margin below and anything reading that article afterwards see the fixed
            // price.
            if (pozDost.UstalonaCenaZbytu != decimal.Zero)
                {
                pozDost.Artykul.PodstawowaCenaZbytu = pozDost.UstalonaCenaZbytu;
                }

            decimal odchylenie, marza;
            odchylenie = marza = 0;


            // Retail rate of the article's selling currency, used only in the margin.
            decimal kursDetaliczny = KursDetaliczny.ZwrocKursyDetaliczne()[pozDost.Artykul.WalutaZbytu];

            // TryGetValue writes 0 to przelicznik when the prefix has no factor, so the miss
            // branch restores 1 and the margin is left unscaled.
            decimal przelicznik = 1;
            // obliczenie przelicznika prefiksu
            if (!PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks().TryGetValue(pozDost.Artykul.Prefiks, out przelicznik))
                przelicznik = 1;
            // Deviation is the purchase price converted at the export rate, compared with the
            // article's base price, as a percent of the converted price; a zero price skips it to
            // avoid dividing by zero. Example: CenaNetto 10, kurs 4 and CenaBazowa 30 give (40 -
            // 30) / 40 * 100 = 25.00.
            if (pozDost.CenaNetto != decimal.Zero)
                odchylenie = (pozDost.CenaNetto*kurs - pozDost.Artykul.CenaBazowa) / (pozDost.CenaNetto*kurs) * 100;
            // Margin compares the selling value (selling price × retail rate × prefix factor) with
            // the purchase cost at the document's rate. Example: selling price 50, retail rate 1,
            // factor 1, CenaNetto 10 and Kurs 4 give (50 - 40) / 50 * 100 = 20.00.
            if (pozDost.Artykul.PodstawowaCenaZbytu != decimal.Zero && !pozDost.ObliczanieOdCenyBazowej)
                marza = (pozDost.Artykul.PodstawowaCenaZbytu*kursDetaliczny* przelicznik - pozDost.CenaNetto*_dokumentDostawy.Kurs) / (pozDost.Artykul.PodstawowaCenaZbytu*kursDetaliczny* przelicznik) * 100;
            // When the position is priced from the base price, the fixed base price replaces
            // CenaNetto as the cost; if that fixed base price is zero, neither branch runs and the
            // margin shows 0.00.
            if (pozDost.UstalonaCenaBazowa != decimal.Zero && pozDost.ObliczanieOdCenyBazowej)
                    marza = (pozDost.Artykul.PodstawowaCenaZbytu*kursDetaliczny* przelicznik - pozDost.UstalonaCenaBazowa*_dokumentDostawy.Kurs) / (pozDost.Artykul.PodstawowaCenaZbytu*kursDetaliczny* przelicznik) * 100;

            it.SubItems[(int)KolumnyDostawyZwroty.Odchylenie].Text = odchylenie.ToString("##0.00");
            it.SubItems[(int)KolumnyDostawyZwroty.Marza].Text = marza.ToString("##0.00");
            // A negative margin marks the cell red and raises _ujemnaMarza for the whole form.
            if (marza < decimal.Zero)
                {
                it.SubItems[(int)KolumnyDostawyZwroty.Marza].ForeColor = Color.Red;
                _ujemnaMarza = true;
                }
            else
                it.SubItems[(int)KolumnyDostawyZwroty.Marza].ForeColor = Color.Black;

            // zamawiana ilość = 0
            if (pozDost.IloscZDokumentu == decimal.Zero)
                {
                it.ForeColor = Color.Gray;
                }
            else
                {
                // A position with a nonzero ordered quantity clears _tylkoPlusy, the same rule
                // DodajArtykul applies.
                _tylkoPlusy = false;
                }
            // kosztorys
            if (pozDost.Artykul.Rodzaj == 'K')
                {
                it.ForeColor = Color.Gray;
                }
            // Delivered quantity is red when less arrived than was ordered and green when more
            // arrived. Otherwise it takes the row's colour at this point, gray or default, which
            // is read before the brown below is applied.
            if (pozDost.IloscZDokumentu > pozDost.IloscWDostawie)
                {
                it.SubItems[(int)KolumnyDostawyZwroty.IloscDost].ForeColor = Color.Red;
                }
            else if (pozDost.IloscZDokumentu < pozDost.IloscWDostawie)
                {
                it.SubItems[(int)KolumnyDostawyZwroty.IloscDost].ForeColor = Color.Green;
                }
            else
                it.SubItems[(int)KolumnyDostawyZwroty.IloscDost].ForeColor = it.ForeColor;

            // A row that already has a PZ number turns brown, overriding the gray set above.
            if (pozDost.NumerPZ != "")
                it.ForeColor = Color.Brown;

            UstawCheckBox(it);

            // The location comes from the article's warehouse entry selected by its NrMagazynu.
            it.SubItems[(int)KolumnyDostawyZwroty.Lokalizacja].Text = pozDost.Artykul.Magazyny[pozDost.Artykul.NrMagazynu].Lokalizacja;
            return it;
            }
        /// <summary>
        /// Locks the checkbox in the indeterminate state for rows that must not be ticked: rows
        /// already on a PZ, rows of kind 'K', and rows whose ordered and delivered quantities
        /// differ. Other rows get the checkbox enabled and keep their current state.
        /// </summary>
        private void UstawCheckBox(ContainerListViewItem lvi)
            {
            CLPozycjaDostawy pozDost = lvi.Tag as CLPozycjaDostawy;
            if (pozDost.NumerPZ != "" || pozDost.Artykul.Rodzaj == 'K' || pozDost.IloscZDokumentu != pozDost.IloscWDostawie)
                {
                lvi.CheckBoxState = CheckState.Indeterminate;
                lvi.CheckEnabled = false;
                return;
                }

            lvi.CheckEnabled = true;
            }
        #region button events
        /// <summary>
        /// Picks a contractor and resets the header from it: currency, payment method, title,
        /// today's date, and export VAT ticked for contractors whose country kind is not "K".
        /// </summary>
        private void btKontrahent_Click(object sender, EventArgs e)
            {
            var ff = new FmWyborKontr(0);
            ff.Tag = CLModuly.ListaModulow["Kontrahent"];
            if (ff.ShowDialog() == DialogResult.OK)
                {
                Kontrahent = CLKontrahent.ZaladujKontrahenta(ff.ZwrocWybranegoKontrahenta().Kontr_id);
                _kontrId = Kontrahent.Kontr_id;
                _zmianaTerminuPlatnosci = false;
                cBWaluta.SelectedValue = Kontrahent.Nr_waluty;
                // The handler is called directly because SelectedIndexChanged does not fire when
                // the new contractor's currency is already selected.
                cBWaluta_SelectedIndexChanged(null, null);
                cbSposobPlatnosciDostawa.SelectedValue = Kontrahent.Nr_sposobu_platnosci;
                UstawKontekstKontrahenta(Kontrahent);

                btKontrahent.Checked = true;
                edData.Text = DateTime.Now.ToShortDateString();
                chbVatExport.Checked = Kontrahent.Rodzaj_kraj != "K";
                }
            }
        /// <summary>
        /// Connects the form to the supplier's online inbound service and returns whether that
        /// worked. It needs an active online supplier on the contractor, a configured base URL for
        /// the contractor and the current branch, and the user's eService access data as JSON with
        /// Login and Password. It then builds the REST client, the EService and the InboundManager
        /// in that order, each wrapping the one before, and adds the comment-and-action menu item.
        /// </summary>
        private bool ActivateOnlineInbound()
            {
            if (Kontrahent.DostawcaOnLine == null || !Kontrahent.DostawcaOnLine.Aktywny) { return false; }
            // The position menu is emptied before the checks below, so any later false return
            // leaves it empty; only success adds the item back.
            cmsPozycja.Items.Clear();
            EndpointsInboundManager endpointsInbound = new EndpointsInboundManager(Kontrahent.Kontr_id, CLOgolne.AktualnieWybranaFilia);
            if (!string.IsNullOrEmpty(endpointsInbound.GetEndpointData().BasicURLAddress))
                {
                if (string.IsNullOrEmpty(CLUzytkownik.Uzytkownik.DaneDostepoweSA))
                    { new CLKomunikaty().Informacja(string.Concat("Brak danych dostępowych do eSerwisu dla użytkownika ", CLUzytkownik.Uzytkownik.NazwiskoImie)); return false; }

                // The access data is parsed from JSON once for the login and again for the
                // password; the scope asks for delivery confirmation.
                var userRole = new UslugiZewnetrzne.MPWebApiBase.Models.UserRole()
                    {
                    Name = JSONHelper.ToObject(CLUzytkownik.Uzytkownik.DaneDostepoweSA).Login,
                    Password = JSONHelper.ToObject(CLUzytkownik.Uzytkownik.DaneDostepoweSA).Password,
                    Scope = "openid deliveryconfirm"
                    };
                try
                    {
                    _restClient = new UslugiZewnetrzne.MPWebApiBase.Services.ECommerceRestClient.RestManagementClient(
                        endpointsInbound.GetEndpointData().BasicURLAddress,
                        endpointsInbound.GetEndpointIdentity(),
                        userRole);
                    _ieService = new UslugiZewnetrzne.InboundWebApi.Services.EService(_restClient, endpointsInbound.GetEndpointData());

                    _inboundManager = new ManageInboundSupply.InboundManager(_ieService, _localServiceManager);
                    ActivateAddCommentAndCommandButton();
                    }
                catch (Exception ex)
                    {
                    // wyświetlanie uwagi
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Any exception from building the clients is shown with its message, and
                    // activation fails.
                    return false;
                    }
                }
            else
                {
                new CLKomunikaty().Informacja("Brak zdefiniowanych adresów eSerwisu"); return false;
                }
            return true;
            }
        private void ActivateAddCommentAndCommandButton()
            {
            cmsPozycja.Items.AddRange(new ToolStripItem[]
                           {
                           cmiDodajKomentarzIAkcje,
                           });
            }
        #endregion
        #region WORK WITH HEADER
        /// <summary>
        /// Keeps _kontrId, _kontrSkrot, Kontrahent and the window title in step with one
        /// contractor; null clears them and leaves the bare title text.
        /// </summary>
        private void UstawKontekstKontrahenta(CLKontrahent kontr)
            {
            if (kontr == null)
                {
                _kontrId = 0;
                _kontrSkrot = "";
                this.Text = _teksty.ZwrocTekst(361);
                }
            else
                {
                _kontrId = kontr.Kontr_id;
                _kontrSkrot = kontr.Skrot;
                this.Text = _teksty.ZwrocTekst(361) + " - " + kontr.Skrot + " (" + kontr.Fiks + ")";
                }
            Kontrahent = kontr;
            // The eService and comment buttons need only an online supplier record, active or not;
            // ActivateOnlineInbound checks the active flag later.
            tsbESerwis.Enabled = btAddComment.Enabled = Kontrahent != null && Kontrahent.DostawcaOnLine != null; 
            }
        /// <summary>
        /// Copies the loaded document's header into the controls, the opposite direction of
        /// OdswiezNaglowekDokumentu. Unset values (DateTime.MinValue dates, payment method 0) leave
        /// their controls untouched.
        /// </summary>
        private void WypelnijDaneZNaglowka()
            {
            // aktualizacja nazwy kontrahenta na tytule
            UstawKontekstKontrahenta(CLKontrahent.ZaladujKontrahenta(_dokumentDostawy.Kontr_id));
            pageDostawa.Text = "Dostawa " + _dokumentDostawy.Numer;
            edNumerFakDost.Text = _dokumentDostawy.Numer_FaktDost;
            edKsef.Text = _dokumentDostawy.NumerKsef;
            _odswiezDokZmKursu = false;
            if (_dokumentDostawy.Data_transakcji != DateTime.MinValue)
                edDataWyst.Value = _dokumentDostawy.Data_transakcji;
            // PwM documents show the summary's PLN net value instead of the supplier invoice
            // value.
            edWartosc.Text = _czyDokumentPwM ? _dokumentDostawy.Podsumowanie.NettoPLN.ToString("### ### ##0.00") : _dokumentDostawy.Wartosc_FakDost.ToString("### ### ##0.00");
            edTabela.Text = _dokumentDostawy.TabKursow_Numer;
            edKurs.Text = _dokumentDostawy.Kurs.ToString("### ##0.0000");
            if (_dokumentDostawy.SposobPlatnosci_Numer != 0)
                cbSposobPlatnosciDostawa.SelectedValue = _dokumentDostawy.SposobPlatnosci_Numer;
            if (_dokumentDostawy.Termin_Platnosci != DateTime.MinValue)
                {
                edTerminPlatnosci.Value = _dokumentDostawy.Termin_Platnosci;
                // A stored payment term sets _zmianaTerminuPlatnosci, which btKontrahent_Click
                // clears.
                _zmianaTerminuPlatnosci = true;
                }
            edData.Text = _dokumentDostawy.Data_wystawienia.ToShortDateString();
            edUwagi.Text = _dokumentDostawy.Uwagi;
            edBrakiNumer.Text = _dokumentDostawy.Numer_Braki;
            btKontrahent.Checked = true;
            chbDrukujUwagi.Checked = _dokumentDostawy.Drukowanie_Uwag == 'T'; // 'T' - drukuj uwagi 'N' - nie drukuj
            chbVatExport.Checked = _dokumentDostawy.StawkaVatExp;
            cBWaluta.SelectedValue = _dokumentDostawy.Nr_Waluty;
            }
        /// <summary>
        /// Writes the header controls back into the document; SprawdzPrzedZapisem calls it first so
        /// that a save uses what is on screen. A value text that does not parse leaves
        /// Wartosc_FakDost at 0.
        /// </summary>
        private void OdswiezNaglowekDokumentu()
            {
            if (_dokumentDostawy == null)
                return;
            decimal wartosc = 0;
            _dokumentDostawy.Numer_FaktDost = edNumerFakDost.Text;
            _dokumentDostawy.NumerKsef = edKsef.Text;
            _dokumentDostawy.Data_transakcji = edDataWyst.Value;
            decimal.TryParse(edWartosc.Text, out wartosc);
            _dokumentDostawy.Wartosc_FakDost = wartosc;
            _dokumentDostawy.Nr_Waluty = (int)cBWaluta.SelectedValue;
            _dokumentDostawy.SposobPlatnosci_Numer = (int)cbSposobPlatnosciDostawa.SelectedValue;
            _dokumentDostawy.Termin_Platnosci = edTerminPlatnosci.Value;
            _dokumentDostawy.Uwagi = edUwagi.Text;
            _dokumentDostawy.Kontr_id = _kontrId;
            _dokumentDostawy.Kontr_skrot = _kontrSkrot;
            // 'T' prints the remarks and 'N' does not, matching the read in WypelnijDaneZNaglowka.
            _dokumentDostawy.Drukowanie_Uwag = chbDrukujUwagi.Checked ? 'T' : 'N';
            _dokumentDostawy.StawkaVatExp = chbVatExport.Checked;
            }
        #endregion
        /// <summary>
        /// Adds one article chosen by the user, together with its regeneration article when it has
        /// one. The article form is kept in _fmArt and reused between clicks. With
        /// CLOgolne.ArtykulyWKoszyku set, the handler calls itself after each addition, so the user
        /// keeps picking until cancelling. UstawUprawnienia and UpdateInboundButtons then run once
        /// for each completed addition as the calls unwind.
        /// </summary>
        private void btArtykul_Click(object sender, EventArgs e)
            {
            if (_fmArt == null)
                _fmArt = new FmArtykuly(new object());
            _fmArt.Tag = CLModuly.ListaModulow["Artykuly"];
            _fmArt.Wybor_Enter = true;
            if (_fmArt.ShowDialog() != DialogResult.OK)
                return;

            var art = _fmArt.ZwrocWybranyArtykul();
            // Articles of kind 'Z' or 'K' are dropped without a message.
            if (art.Rodzaj == 'Z' || art.Rodzaj == 'K')
                return;
            // utworzenie dokumentu musi byc w tym miejscu (a nie po btZapisz) by umożliwic pobieranie z tabeli pozycji danych podstawowych
            if (_dokSpId == 0)
                {
                UtworzDokument();
                }

#region pobranie regeneracji
            CLArtykul reg = null;
            // The regeneration article is loaded for the contractor, the selected currency and the
            // main warehouse of the document's branch.
            if (art.Regeneracja_id != 0)
                reg = CLArtykul.ZwrocArtykul(art.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, true, CLListaFilii.ZwrocSlownikIdFilia()[_dokumentDostawy.FiliaId].ZwrocMagazynGlowny().NrMagazynu);

#endregion

            var ff = new FmWlasciwosciPozycji(null, null, art, reg, decimal.Parse(edKurs.Text), (int)cBWaluta.SelectedValue, _kontrId, false,
                                    CLDostawyZwroty.RodzajDokumentu.Dostawa, chbVatExport.Checked,false, null,
                                    _dokumentDostawy.DostSpecjalna, false, false
                                    , false,false, magazynDocelowy, false);
             
            if (ff.ShowDialog() != DialogResult.OK)
                return;
            // After the first addition the cancel button is disabled.
            btAnuluj.Enabled = false;
            decimal cenaZbytu = 0;
            // sprawdzenie czy cena uzytkownika nie jest identyczna jak cena art (bo wtedy zapisujemy null, zamiast cena art)
            if (art.PodstawowaCenaZbytu != ff.ZwrocCeneZbytu())
                cenaZbytu = ff.ZwrocCeneZbytu();

            // cenaZbytu stays 0 unless the user changed the price, and ZbudujWiersz treats 0 as no
            // fixed selling price.
            DodajArtykul(art, reg, ff.iloscDok, ff.iloscDost, ff.cenaZakupu, ff.cenaZakupuReg, cenaZbytu,ff.ZwrocCeneBazowa(),ff.CzyCenaOdBazowej());                
            
            if (Ogolne.CLOgolne.ArtykulyWKoszyku)
                btArtykul_Click(null, null);

            UstawUprawnienia();
            UpdateInboundButtons();
            }
        /// <summary>
        /// Creates the position and its optional regeneration position, registers inbound drafts
        /// for both, adds them to the document and builds their rows, then recomputes the document
        /// and the summary. The recalculation runs even when DodajPozycje fails.
        /// </summary>
        private void DodajArtykul(CLArtykul art, CLArtykul reg, decimal iloscDok, decimal iloscDost, decimal cena, decimal cenaReg, decimal cenaZbytu, decimal cenaBazowa, bool cenaOdBazowej = false)
            {
            var nrStawkiVat = art.NrStawkiVat;
            // With export VAT ticked, every new position gets the zero rate instead of the
            // article's own rate.
            if (chbVatExport.Checked)
                nrStawkiVat = StawkiVat.ZwrocNrStawkiVat("0", "0");
            CLPozycjaDostawy pozReg = null;
            if (reg != null)
                {
                // The regeneration position shares the quantities and VAT rate, uses the
                // regeneration price, and has no selling or base price.
                pozReg = new CLPozycjaDostawy(reg, iloscDok, iloscDost, cenaReg, nrStawkiVat, "", 0, 0, false);
                }

            CLPozycjaDostawy poz = new CLPozycjaDostawy(art, iloscDok, iloscDost, cena, nrStawkiVat, "", cenaZbytu,cenaBazowa, cenaOdBazowej);
            // dodanie pozycji do slownika i widoku listy

            if (iloscDok != 0)
                _tylkoPlusy = false;

            var listOfExportedImportedData = new List<InboundSupply>();
            var pozycjeDostawy = new List<CLPozycjaDostawy>();
            pozycjeDostawy.Add(poz);
            // The regeneration position, when there is one, gets an entry of its own.
            if (pozReg != null)
                pozycjeDostawy.Add(pozReg);
            foreach (var pozinfo in pozycjeDostawy)
                {
                // Each draft carries one item keyed by the position id, with the article's index
                // and prefix. The drafts are loaded before the rows are built, and ZbudujWiersz
                // reads the comment and action of the first item.
                listOfExportedImportedData.Add(new InboundSupply()
                    {
                    DocumentNumber = GetDocumentNumber(pozinfo.Poz_id.ToString()),
                    ItemsToSaves = new List<InboundSupply.DraftItemsToSave>()
                    {
                    new InboundSupply.DraftItemsToSave()
                    {
                    PositionId = pozinfo.Poz_id,
                    Index = pozinfo.Artykul.Indeks,
                    Prefix = pozinfo.Artykul.Prefiks
                    }
                    }
                    });
                }
            LoadInboundSupplies(listOfExportedImportedData);

            // On failure, error 699 is shown and no rows are built.
            if (!_dokumentDostawy.DodajPozycje(poz, pozReg, true))
                _teksty.Blad(699);
            else
                {
                var lvi = ZbudujWiersz(poz, null);

                lvi.ZaznaczItem();
                // Articles of kind 'U' get a violet background.
                if (art.Rodzaj == 'U')
                    lvi.BackColor = Color.Violet;

                if (reg != null)
                    {
                    var lviReg = ZbudujWiersz(pozReg, null);
                    }
                }
            _dokumentDostawy.PrzeliczDokument(out _zerowaCena, out _zerowaCenaReg);
            WypelnijPodsumowanie();
            // When the list is sorted, it is sorted again so the new rows take their places.
            if (clvPozycje.SortColumns.Length != 0)
                clvPozycje.Sort(true);
            }

        private void clvPozycje_DoubleClick(object sender, EventArgs e)
            {
            btEdytuj_Click(null, null);
            }

        #region GRID OPERATIONS
        /// <summary>
        /// After confirmation, deletes the checked rows, or the selected row when none is checked,
        /// together with each row's regeneration position. If any deletion fails, error 701 is
        /// shown and the list is not rebuilt.
        /// </summary>
        private void btUsun_Click(object sender, EventArgs e)
            {
            bool wynik = true;
            if (clvPozycje.SelectedItems.Count == 0)
                return;
            if (_teksty.Pytanie(550) == DialogResult.Yes)
                {
                if (clvPozycje.CheckedItems.Count == 0)
                    clvPozycje.SelectedItems[0].CheckBoxState = CheckState.Checked;
                foreach (ContainerListViewItem item in clvPozycje.CheckedItems)
                    {
                    CLPozycjaDostawy pozReg = null;
                    CLPozycjaDostawy poz = item.Tag as CLPozycjaDostawy;
                    if (poz != null && poz.Regeneracja_id != 0)
                        pozReg = _dokumentDostawy.Lista_Pozycji[poz.Regeneracja_id];
                    if (!_dokumentDostawy.UsunPozycje(poz, pozReg,false))
                        wynik = false;
                    }
                if (!wynik)
                    {
                    _teksty.Blad(701);
                    return;
                    }
                WypelnijListePozycji();
                }
            }
        /// <summary>
        /// Deletes every position of the document behind a progress window. It then replaces the
        /// document's list with an empty dictionary whatever the results, recomputes the document
        /// and refills the list; any failure is reported afterwards with error 701.
        /// </summary>
        private void btUsunWszystko_Click(object sender, EventArgs e)
            {
            bool wynik = true;
            if (clvPozycje.Items.Count == 0)
                return;
            if (_teksty.Pytanie("Czy chcesz usunąć wszystkie pozycje dokumentu dostawy ?") != DialogResult.Yes)
                return;
            var progress = new FmProgress("", clvPozycje.Items.Count, 1);
            progress.Pokaz();
            foreach (var poz in _dokumentDostawy.Lista_Pozycji.Values)
                {
                progress.Krok();
                // The progress text fills {0} in text 681 with the article's prefix and index.
                progress.ZmienTekst( _teksty.ZwrocTekst(681).Replace("{0}",poz.Artykul.Prefiks +" "+poz.Artykul.Indeks));
                if (!_dokumentDostawy.UsunPozycje(poz, null,true))
                    wynik = false;
                }
            _dokumentDostawy.Lista_Pozycji = new Dictionary<int, CLPozycjaDostawy>();
            _dokumentDostawy.PrzeliczDokument(out _zerowaCena, out _zerowaCenaReg);
            WypelnijListePozycji();
            progress.Zamknij();
            if (!wynik)
                _teksty.Blad(701);
            }
        #endregion
        /// <summary>
        /// Builds one string per row, in the list's display order, from each row's position.
        /// </summary>
        private string[] StworzListePozycjiDostawy()
            {
            List<string> str = new List<string>();
            foreach (ContainerListViewItem item in clvPozycje.Items)
                {
                CLPozycjaDostawy poz = (CLPozycjaDostawy)item.Tag;
                str.Add(poz.ZwrocStringDoListy());
                }
            return str.ToArray();
            }

        #region ZAPIS
        /// <summary>
        /// PwM documents are not saved here; the form just closes. Otherwise the form closes, with
        /// DialogResult OK, only when ZapiszDostawe returns 'o'.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
            {
            if (!_czyDokumentPwM)
                {
                char wynik = 'b';

                wynik = ZapiszDostawe();


                // Result codes from ZapiszDostawe: 'b' error and 'a' cancelled by the user, both
                // with the form left open, 'o' saved.
                if (wynik == 'b')
                    {
                    _teksty.Blad(702);
                    return;
                    }
                else if (wynik == 'o')
                    DialogResult= DialogResult.OK;
                else if (wynik == 'a') // anulowanie
                    return;
                }
            Close();
            }

        /// <summary>
        /// Finishes a delivery accepted during checking. It releases the document for editing in
        /// every case. Only when no row has less delivered than ordered does it clear the
        /// shortages, delete the WZD shortage positions, collect their locations and switch to full
        /// editing.
        /// </summary>
        private void ZapiszDostaweSprawdzanaPodczasPrzyjmowania()
            {
            MotoCls.LokalizacjaZwroty[] lokalizacje = null;
            var pozIds = new Dictionary<int, int>();
            // pozIds maps each source row's pozzr_id to its poz_id for the shortage document; the
            // loop below queries it with a row's Poz_id and passes the value found on as the
            // source position id.
            foreach (DataRow item in new Zwrotnica.ZWPozycje().ZaladujZrodlaPozycjiDokumentu(_dokumentDostawy.DokBraki_id).Rows)
                pozIds[item["pozzr_id"].ToInt()] = item["poz_id"].ToInt();
            bool sprawdzonoWszystko = true;
            var poz = new Zwrotnica.ZWDostawa();
            var mag = new Zwrotnica.ZWMagazyn();
            // jeżeli wszystko zostało wprowadzone to mozesz zamknac dokument
            foreach (ContainerListViewItem item in clvPozycje.Items)
                {
                // Quantities are read back from the row texts, and the first row short of its
                // ordered quantity ends the check.
                if (item.SubItems[(int)KolumnyDostawyZwroty.IloscDost].Text.ToDecimal() < item.SubItems[(int)KolumnyDostawyZwroty.IloscDok].Text.ToDecimal())
                    {
                    sprawdzonoWszystko = false;
                    break;
                    }
                }
            // The document's shortages are removed once, and only when every row was checked.
            if (sprawdzonoWszystko)
                mag.UsunBrakiDlaPozycjiPrzyjmowanychPodczasSprawdzania(_dokumentDostawy.DokDost_id, CLUzytkownik.Uzytkownik.Uzyt_id, out lokalizacje);
            // The release runs whether or not everything was checked.
            new Zwrotnica.ZWDokument().ZwolnijDokumentDoEdycji(_dokumentDostawy.DokDost_id, "'Q'", false, CLUzytkownik.Uzytkownik.Uzyt_id); 
            if (sprawdzonoWszystko)
                {
                var listaLokalizacji = new List<LokalizacjaZwroty>();
                foreach (ContainerListViewItem item in clvPozycje.Items)
                    {
                    int pozZrId;
                    if (pozIds.ContainsKey((item.Tag as CLPozycjaDostawy).Poz_id))
                        {
                        pozZrId = pozIds[(item.Tag as CLPozycjaDostawy).Poz_id];
                        MotoCls.LokalizacjaZwroty[] lc;
                        // Locations returned for each deleted shortage position are gathered and
                        // shown together at the end.
                        poz.SkasujPozycjeBraki_WZD(_dokumentDostawy.DokBraki_id, _dokumentDostawy.DokDost_id, pozZrId, (int)CLOgolne.SposobPodsumowania, CLUzytkownik.Uzytkownik.Uzyt_id, true, "", out lc);
                        if (lc != null)
                            listaLokalizacji.AddRange(lc);
                        }
                    }
                // Clearing the flag that ZapiszDostawe sets and switching to full editing ends the
                // accept-during-checking mode.
                _dokumentDostawy.PrzyjmowanieWTrakcieDostawy = false;

                _trybFormatki = Tryb.EDYCJA_PELNA;
                FmListaLokalizacji.WypelnijLokalizacjeZwroty(listaLokalizacji.ToArray());

                }
            }

        /// <summary>
        /// Refreshes the header from the controls and classifies the rows: kind 'R' counts as
        /// complaint and anything else as ordinary. Mixing both stops the save with warning 876; an
        /// empty list changes neither _pzReklamowa nor _pzZwykla and passes.
        /// </summary>
        private bool SprawdzPrzedZapisem()
            {
            bool zwykla = false;
            bool reklam = false;
            OdswiezNaglowekDokumentu();
            foreach (ContainerListViewItem item in clvPozycje.Items)
                {
                if ((item.Tag as CLPozycjaDostawy).Artykul.Rodzaj == 'R')
                    reklam = true;
                else
                    zwykla = true;
                }
            if (zwykla && reklam)
                {
                _teksty.Uwaga(876);
                return false;
                }
            else if (reklam && !zwykla)
                {
                _pzReklamowa = true;
                _pzZwykla = false;
                }
            else if (!reklam && zwykla)
                {
                _pzReklamowa = false;
                _pzZwykla = true;
                }
            return true;
            }
        /// <summary>
        /// Validates and saves the document. It returns 'o' when saved, 'a' when a check or the
        /// user stops the save, and 'b' when the save call fails. A missing document returns 'o',
        /// so the caller closes the form with OK.
        /// </summary>
        private char ZapiszDostawe()
            {
            decimal wartoscDok = 0, wartoscDost = 0;
            if (_dokumentDostawy == null)
                return 'o';
            if (!SprawdzPrzedZapisem())
                return 'a';
            // Saving is refused while a branch other than the document's is selected.
            if (CLOgolne.AktualnieWybranaFilia != _dokumentDostawy.FiliaId)
                {
                _teksty.Uwaga(1974);
                return 'a';
                }
            try
                {
                // A total that fails to parse stays 0 because the empty catch swallows the
                // exception, so the mismatch question below may then appear.
                wartoscDok = edWartosc.Text.ToDecimal();
                wartoscDost = edNettoWal.Text.ToDecimal();
                }
            catch { }
            if (edTerminPlatnosci.Value.Date < edDataWyst.Value.Date)
                {
                _teksty.Uwaga(1909);
                return 'a';
                }
            // Without a contractor the user may pick one now. Its id and abbreviation are copied
            // into the document directly because SprawdzPrzedZapisem has already refreshed the
            // header.
            if (_kontrId == 0)
                {
                if (_teksty.Pytanie(628) == DialogResult.Yes)
                    {
                    btKontrahent_Click(null, null);

                    if (_kontrId == 0)
                        return 'a';
                    _dokumentDostawy.Kontr_id = _kontrId;
                    _dokumentDostawy.Kontr_skrot = _kontrSkrot;
                    }
                else
                    return 'a';
                }

            // The totals question is asked only while the value field is editable.
            if (wartoscDok != wartoscDost && edWartosc.Enabled && _teksty.Pytanie(629) != DialogResult.Yes)
                return 'a';

            // A foreign currency with no exchange table chosen (edTabela.Tag 0) needs
            // confirmation.
            if ((int)cBWaluta.SelectedValue != CLOgolne.WalutaDomyslna && (int)edTabela.Tag == 0)
                if (_teksty.Pytanie(630) != DialogResult.Yes)
                    return 'a';

            char wynik = 'b';
            FmProgressMaly fp = new FmProgressMaly();
            fp.Pokaz();
            // The save call depends on the mode. Accepting during checking first sets
            // PrzyjmowanieWTrakcieDostawy, which ZapiszDostaweSprawdzanaPodczasPrzyjmowania clears
            // later. A false result keeps 'b'.
            if (_trybFormatki == Tryb.EDYCJA_BRAKOW)
                {
                if (_dokumentDostawy.EdytujBraki())
                    {
                    wynik = 'o';
                    }
                }
            else if (_trybFormatki == Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA)
                {
                _dokumentDostawy.PrzyjmowanieWTrakcieDostawy = true;
                if (_dokumentDostawy.Edytuj())
                    {
                    wynik = 'o';
                    }
                }
            else if (_dokumentDostawy.Edytuj())
                {
                wynik = 'o';
                }
            fp.Zamknij();

            return wynik;
            }
        #endregion
        }
    }
