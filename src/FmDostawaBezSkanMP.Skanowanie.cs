/*
 * Handles barcode scanning and manual item picks on a delivery form, in scan modes chosen by the
 * btSkanuj and btDodajSkan toggles and kept in _trybSkanowania. A code is collected in
 * _kodKreskowy, checksum-checked, stripped of an "MP" or "PBR" prefix, and then resolved either to
 * a prefix|index key or to article ids returned by ZWDostawa.SkanujPozycjeDostawy. The matched
 * position of _dokumentDostawy, and its paired regeneration position, gets its delivered quantity
 * changed. The affected clvPozycje rows are then rebuilt and the document totals recalculated.
 * Each path ends by clearing the code box and returning focus to it, ready for the next scan.
 */
using Microsoft.Win32;
using SelroTro.Artykuly;
using SelroTro.Dokumenty;
using SelroTro.DostawyZwroty.Formatki;
using SelroTro.FormatkiOgolne;
using SelroTro.ModulBazowy;
using SelroTro.MotoDB.InboundManagement;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.UslugiZewnetrzne;
using SelroTro.UslugiZewnetrzne.InboundWebApi;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using SelroTro.WydrukEtykiet;
using SelroTro.Zwrotnica;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using static SelroTro.ObiektyDanych.CLKontraktacja;

namespace SelroTro.DostawyZwroty
{
    public partial class FmDostawaBezSkanMP
    {
        /// <summary>
        /// Mutates the rows in place and fills only rows whose DocumentNumber is null or empty, so
        /// rows that already carry a number keep it.
        /// </summary>
        private void CheckAndSetDocumentNumber(List<TableInput> input, string pzd)
        {
            foreach (var row in input)
            {
                if (string.IsNullOrEmpty(row.DocumentNumber))
                {
                    row.DocumentNumber = pzd;
                }
            }
        }

        /// <summary>
        /// The default arguments let the scan methods call this directly after a scan; clearing
        /// both the box and _kodKreskowy makes the next scan start from nothing.
        /// </summary>
        private void btWyczyscKod_Click(object sender = null, EventArgs e = null)
        {
            edKod.Text = "";
            _kodKreskowy = "";
        }

        /// <summary>
        /// The edKod text replaces whatever the key presses collected in _kodKreskowy. In the
        /// NieAktywne mode none of the branches matches and nothing happens.
        /// </summary>
        private void btZatwierdzKod_Click(object sender, EventArgs e)
        {
            _kodKreskowy = edKod.Text;

            if (_trybSkanowania == TrybSkanowania.SprawdzArtykulDostawy)
            {
                WeryfikujArtykul("", "");
                return;
            }
            if (_trybSkanowania == TrybSkanowania.DodajArtykulDostawy)
            {
                DodajArtykul();
                return;
            }
            if (_trybSkanowania == TrybSkanowania.AktualizujPozycjeDostawy)
            {
                AktualizujPozycje();

                // Only in update mode, and only for non-PwM documents, is the delivery saved after
                // each scan. 'b' shows error 702 and 'o' closes the form with OK; any other result
                // leaves the form open.
                if (!_czyDokumentPwM)
                {
                    var rezultat = ZapiszDostawe();
                    if (rezultat == 'b')
                    {
                        _teksty.Blad(702);
                    }
                    else if (rezultat == 'o')
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// Update mode. The checksum runs on the upper-cased code, but the prefix test is
        /// case-sensitive, e.g. "MP12345" becomes "12345". Only the first row whose key matches is
        /// updated. When the checksum fails, warning 1456 is shown and the code is left in the box.
        /// </summary>
        private void AktualizujPozycje()
        {
            if (CLOgolne.PrzeliczSumeKontrolna(_kodKreskowy.ToUpper()))
            {
                if (_kodKreskowy.StartsWith("MP"))
                {
                    _kodKreskowy = _kodKreskowy.Substring(2);
                }
                else if (_kodKreskowy.StartsWith("PBR"))
                {
                    _kodKreskowy = _kodKreskowy.Substring(3);
                }

                string prefiksIndeks = new ZWArtykul().ZwrocPrefiksIndeksKodKreskowy(_kodKreskowy);
                bool znalezionoNaLiscie = false;
                foreach (ContainerListViewItem clvItem in clvPozycje.Items)
                {
                    CLPozycjaDostawy pozycja = clvItem.Tag as CLPozycjaDostawy;
                    // Row keys are built as prefix + "|" + index, e.g. prefix "AB" and index "123"
                    // give "AB|123", which must equal the key resolved from the barcode.
                    if (pozycja.Artykul.Prefiks + "|" + pozycja.Artykul.Indeks == prefiksIndeks)
                    {
                        clvPozycje.SetItemSelected(clvItem, true);
                        AktualizujPozycjeObj(pozycja);
                        znalezionoNaLiscie = true;
                        break;
                    }
                }
                if (!znalezionoNaLiscie)
                {
                    MessageBox.Show("Brak takiego artykułu na liście!");
                }

                btWyczyscKod_Click();
                edKod.Focus();
            }
            else
            {
                _teksty.Uwaga(1456);
            }
        }

        /// <summary>
        /// Adds the scan quantity to the position and its regeneration partner, saves through
        /// EdytujPozycje and rolls the quantities back if the save does not succeed. It returns
        /// silently when editing is disabled, nothing is selected or the form is in preview mode.
        /// It writes the result into SelectedItems[0], so the caller must select the row for poz
        /// first.
        /// </summary>
        private void AktualizujPozycjeObj(CLPozycjaDostawy poz)
        {
            if (!btEdytuj.Enabled) return;
            if (clvPozycje.SelectedItems.Count == 0) return;

            if (_trybFormatki == Tryb.PODGLAD) return;

            CLPozycjaDostawy pozycjaReg = null;
            CLArtykul artReg = null;

            if (poz == null) return;

            // The article is reloaded with the form's contractor, the currency selected in
            // cBWaluta and the delivery's warehouse, so the rebuilt row shows prices for the
            // current settings.
            var art = CLArtykul.ZwrocArtykul(poz.Artykul.Art_id, _kontrId, (int)cBWaluta.SelectedValue, czyAktywne: true, mrn: _dokumentDostawy.Nr_magazynu);
            ContainerListViewItem itemReg = null;

            // A position's Regeneracja_id is the key of its paired position in Lista_Pozycji. The
            // paired article is loaded only when the article itself has a regeneration id;
            // otherwise artReg stays null.
            if (poz.Regeneracja_id != 0)
            {
                pozycjaReg = _dokumentDostawy.Lista_Pozycji[poz.Regeneracja_id];

                if (art.Regeneracja_id != 0)
                    artReg = CLArtykul.ZwrocArtykul(art.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, czyAktywne: true, mrn: _dokumentDostawy.Nr_magazynu);

                pozycjaReg.Artykul = artReg;

                // The paired position's list row is found by Poz_id so it can be rebuilt after the
                // edit; itemReg stays null when no row matches.
                foreach (ContainerListViewItem item in clvPozycje.Items)
                {
                    if ((item.Tag as CLPozycjaDostawy).Poz_id == pozycjaReg.Poz_id)
                    {
                        itemReg = item;
                        break;
                    }
                }
            }

            poz.Artykul = art;

            // A nonzero agreed sale price overrides the freshly loaded base sale price; zero means
            // none was set.
            if (poz.UstalonaCenaZbytu != 0) 
            {
                poz.Artykul.PodstawowaCenaZbytu = poz.UstalonaCenaZbytu;
            }

            // These are kept so the in-memory quantities can be restored if saving the edit fails
            // (-1) or is refused (1).
            var iloscWdostawiePrzed = poz.IloscWDostawie;
            var iloscRegWdostawiePrzed = pozycjaReg != null ? pozycjaReg.IloscWDostawie : 0;
            
            // Cancel is turned off as soon as an edit is attempted, and it stays off even when the
            // quantities are rolled back below.
            btAnuluj.Enabled = false;

            // Example: quantity 3 in the delivery with 2 in the scan-quantity box gives 5; the
            // paired position gets the same increment.
            poz.IloscWDostawie += edIloscSkan.Value;
            if (pozycjaReg != null) pozycjaReg.IloscWDostawie += edIloscSkan.Value;

            var rezultat = _dokumentDostawy.EdytujPozycje(poz, pozycjaReg, numerPZ: "", spisaneStraty: false);

            // The article is reloaded after the save and merged into the position's article
            // whatever the save returned.
            var artSkan = CLArtykul.ZwrocArtykul(poz.Artykul.Art_id, _kontrId, (int)cBWaluta.SelectedValue, czyAktywne: true, mrn: _dokumentDostawy.Nr_magazynu);
            poz.Artykul.AktualizujArtykul(artSkan);

            if (rezultat == -1)
            {
                _teksty.Blad(700);
                poz.IloscWDostawie = iloscWdostawiePrzed;
                if (pozycjaReg != null) pozycjaReg.IloscWDostawie = iloscRegWdostawiePrzed;
            }
            else if (rezultat == 1)
            {
                _teksty.Uwaga(1908);
                poz.IloscWDostawie = iloscWdostawiePrzed;
                if (pozycjaReg != null) pozycjaReg.IloscWDostawie = iloscRegWdostawiePrzed;
            }

            // Rows are rebuilt on every outcome, so after a rollback they show the restored
            // quantities.
            ZbudujWiersz(poz, clvPozycje.SelectedItems[0]);

            if (itemReg != null)
            {
                ZbudujWiersz(pozycjaReg, itemReg);
            }

            // Recalculates the document and stores the zero-price flags for regular and
            // regeneration positions in the form's fields before the summary is refilled.
            _dokumentDostawy.PrzeliczDokument(out _zerowaCena, out _zerowaCenaReg);
            WypelnijPodsumowanie();

            // An active filter is cleared, so the full list shows again after the edit.
            if (filtrPozycji.Text != "")
            {
                filtrPozycji.Text = "";
                clvPozycje.ResetFilter();
            }

            ActiveControl = clvPozycje;

            UpdateInboundButtons();
        }

        /// <summary>
        /// With an article given, it goes straight to the position dialog; without one, the article
        /// is resolved from _kodKreskowy.
        /// </summary>
        private void DodajArtykul(CLArtykul art = null)
        {
            if (art != null)
            {
                DodajArtykulObj(art);
                return;
            }

            DodajArtykulKodKreskowy();
        }

        /// <summary>
        /// Add mode for a scanned code. A key of only "|" has an empty prefix and index. After
        /// question 1845, the user then picks an article, the barcode is attached to it and the
        /// scan is sent to the server. Any other key loads the article by prefix and index joined
        /// without the separator, e.g. "AB|123" becomes "AB123", in the default currency and the
        /// current branch's main warehouse.
        /// </summary>
        private void DodajArtykulKodKreskowy()
        {
            if (CLOgolne.PrzeliczSumeKontrolna(_kodKreskowy.ToUpper()))
            {
                if (_kodKreskowy.StartsWith("MP"))
                {
                    _kodKreskowy = _kodKreskowy.Substring(2);
                }
                else if (_kodKreskowy.StartsWith("PBR"))
                {
                    _kodKreskowy = _kodKreskowy.Substring(3);
                }

                string prefiksIndeks = (new ZWArtykul()).ZwrocPrefiksIndeksKodKreskowy(_kodKreskowy);
                CLArtykul art;
                if (prefiksIndeks == "|")
                {

                    if (_teksty.Pytanie(1845) != DialogResult.Yes) return;

                    // The picker is created once and reused by every scan path on this form, so it
                    // keeps its state between picks.
                    if (_fmArt == null)
                    {
                        _fmArt = new FmArtykuly(new object())
                        {
                            Wybor_Enter = true
                        };

                    }
                    if (_fmArt.ShowDialog() != DialogResult.OK) return;
                    art = _fmArt.ZwrocWybranyArtykul();
                    if (!art.DodajKodKreskowy(_kodKreskowy))
                    {
                        _teksty.Blad(2236);
                        return;
                    }

                    _teksty.Informacja(_teksty.ZwrocTekst(1846) + art.PrefiksIndeks);

                    // The returned keys are only checked for the two error markers here; the
                    // article still goes through the position dialog below.
                    var klucze = new SelroTro.Zwrotnica.ZWDostawa().SkanujPozycjeDostawy("", "", _kodKreskowy, edIloscSkan.Value, _dokSpId, CLUzytkownik.Uzytkownik.Uzyt_id, false, false);    //skanuj

                    // Either marker appears as the first returned key; "BŁĄD" maps to error 1844
                    // and "Brak_lokalizacji" to a missing-location error.
                    string[] bledy = new string[] { "BŁĄD", "Brak_lokalizacji" };

                    if (klucze.Length > 0 && bledy.Contains(klucze[0]))
                    {
                        if (klucze[0] == "BŁĄD") _teksty.Blad(1844);
                        else _teksty.Blad("Brak lokalizacji artykułu !");
                        return;
                    }
                }
                else
                {
                    int waluta = CLOgolne.WalutaDomyslna;

                    int idFilii = CLOgolne.AktualnieWybranaFilia;
                    art = CLArtykul.ZwrocArtykul(prefiksIndeks.Replace("|", ""), _kontrId, waluta, czyAktywne: true,
                        mrn: CLListaFilii.ZwrocSlownikIdFilia(false)[idFilii].ZwrocMagazynGlowny().NrMagazynu);
                }

                DodajArtykulObj(art);

                btWyczyscKod_Click();

                edKod.Focus();
            }
            else
            {
                _teksty.Uwaga(1456);
            }
        }

        /// <summary>
        /// A new delivery gets its document created on the first added article, even when that
        /// article is then skipped for kind 'Z' or 'K'. The regeneration article uses the main
        /// warehouse of the delivery's branch. The properties dialog starts with the scan quantity,
        /// and cancelling it adds nothing.
        /// </summary>
        private void DodajArtykulObj(CLArtykul art)
        {
            if (_dokSpId == 0)
            {
                UtworzDokument();
            }

            if (art.Rodzaj == 'Z' || art.Rodzaj == 'K') return;
            CLArtykul regeneracja = null;

            if (art.Regeneracja_id != 0)
                regeneracja = CLArtykul.ZwrocArtykul(art.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, czyAktywne: true,
                    mrn: CLListaFilii.ZwrocSlownikIdFilia(false)[_dokumentDostawy.FiliaId].ZwrocMagazynGlowny().NrMagazynu);

            var wlasciwosciPozycji = new FmWlasciwosciPozycji(null, null, art, regeneracja, decimal.Parse(edKurs.Text)
                                                   , (int)cBWaluta.SelectedValue, _kontrId, tylko_braki: false,
                                                   rodzDok: CLDostawyZwroty.RodzajDokumentu.Dostawa,
                                                   vatExp: chbVatExport.Checked, zwrMM: false, listaTabKursow: null,
                                                   pzSpec: _dokumentDostawy.DostSpecjalna, kompensacja: false,
                                                   tylko_podglad: false, pzCzesc: false, dost_sprawdz: false,
                                                   nrMagazynu: magazynDocelowy, przyjmowaniePodczasSkanowania: false, iloscDokStart: edIloscSkan.Value);

            if (wlasciwosciPozycji.ShowDialog() != DialogResult.OK) return;
            btAnuluj.Enabled = false;

            decimal cenaZbytuAkcesja = 0;

            // A sale price is passed on only when it differs from the article's base, e.g. base 10
            // and dialog 12 pass 12, while 10 and 10 pass 0.
            if (art.PodstawowaCenaZbytu != wlasciwosciPozycji.ZwrocCeneZbytu())
            {
                cenaZbytuAkcesja = wlasciwosciPozycji.ZwrocCeneZbytu();
            }

            DodajArtykul(art, regeneracja, wlasciwosciPozycji.iloscDok, wlasciwosciPozycji.iloscDost, wlasciwosciPozycji.cenaZakupu, wlasciwosciPozycji.cenaZakupuReg, cenaZbytuAkcesja, wlasciwosciPozycji.ZwrocCeneBazowa());
        }

        /// <summary>
        /// Verify mode. With a prefix and index given (from the picker), the scan goes straight to
        /// the server; otherwise the barcode is checksum-checked and stripped first. The first key
        /// is an article id, or -2 for an unknown barcode; -1 in the second key means the article
        /// is not on the delivery yet. The finally block resets the quantity to 1, clears the code
        /// and refocuses the box on every exit, including the early returns.
        /// </summary>
        private void WeryfikujArtykul(string prefiks, string indeks)
        {
            try
            {
                int idArtSkanPrzed = 0;
                int idArtSkanPo = 0;

                CLPozycjaDostawy pozycjaPrzyj = null;

                // 'K' marks a barcode scan and 'R' a manual pick with no code; the initial 'N' is
                // always overwritten. The type is recorded with a new position and decides the
                // label-printing offer.
                char typDostawy = 'N';
                if (_kodKreskowy.Length > 0)
                {
                    typDostawy = 'K';
                }
                else
                {
                    typDostawy = 'R';
                }
                string[] klucze;

                var zwDostawa = new ZWDostawa();

                string[] bledy = new[] {"BŁĄD", "Brak_lokalizacji" };

                if (prefiks.IsNotEmpty() && indeks.IsNotEmpty())
                {
                    klucze = zwDostawa.SkanujPozycjeDostawy(prefiks, indeks, _kodKreskowy, edIloscSkan.Value, _dokSpId, CLUzytkownik.Uzytkownik.Uzyt_id); //skanuj

                    if (klucze.Length > 0 && bledy.Contains(klucze[0]))
                    {
                        if (klucze[0] == "BŁĄD") _teksty.Blad(1844);
                        else _teksty.Blad("Brak lokalizacji artykułu !");
                        return;
                    }

                    // Keys other than the two error markers must be numeric or int.Parse throws;
                    // the finally block still resets the inputs.
                    idArtSkanPrzed = int.Parse(klucze[0]);
                    idArtSkanPo = int.Parse(klucze[1]);
                }
                else
                {
                    if (!CLOgolne.PrzeliczSumeKontrolna(_kodKreskowy.ToUpper()))
                    {
                        _teksty.Blad(1456);
                        return;
                    }

                    // "MP" is matched here on the upper-cased code and "PBR" case-sensitively.
                    if (_kodKreskowy.ToUpper().Substring(0, 2) == "MP")
                        _kodKreskowy = _kodKreskowy.Substring(2);
                    else if(_kodKreskowy.StartsWith("PBR"))
                        _kodKreskowy = _kodKreskowy.Substring(3);

                    klucze = zwDostawa.SkanujPozycjeDostawy(prefiks, indeks, _kodKreskowy, edIloscSkan.Value, _dokSpId, CLUzytkownik.Uzytkownik.Uzyt_id); //skanuj

                    if (klucze.Length > 0 && bledy.Contains(klucze[0]))
                    {
                        if (klucze[0] == "BŁĄD") _teksty.Blad(1844);
                        else _teksty.Blad("Brak lokalizacji artykułu !");
                        return;
                    }

                    idArtSkanPrzed = int.Parse(klucze[0]);
                    idArtSkanPo = int.Parse(klucze[1]);


                    bool dodajKodKreskowyTeraz = false;
                    // -2 means no article carries this barcode; the user may attach it to a picked
                    // article (question 1845).
                    if (idArtSkanPrzed == -2)
                    {
                        if (_teksty.Pytanie(1845) != DialogResult.Yes) return;

                        dodajKodKreskowyTeraz = true;
                    }

                    if (dodajKodKreskowyTeraz)
                    {

                        if (_fmArt == null)
                        {
                            _fmArt = new FmArtykuly(new object())
                            {
                                Wybor_Enter = true
                            };

                        }
                        if (_fmArt.ShowDialog() != DialogResult.OK) return;
                        var art = _fmArt.ZwrocWybranyArtykul();
                        if (!art.DodajKodKreskowy(_kodKreskowy))
                        {
                            _teksty.Blad(2236);
                            return;
                        }

                        _teksty.Informacja(_teksty.ZwrocTekst(1846) + art.PrefiksIndeks);

                        // The rescan uses an empty prefix and index, so the newly attached barcode
                        // is resolved on the server.
                        klucze = zwDostawa.SkanujPozycjeDostawy("", "", _kodKreskowy, edIloscSkan.Value, _dokSpId, CLUzytkownik.Uzytkownik.Uzyt_id);    //skanuj

                        if (klucze.Length > 0 && bledy.Contains(klucze[0]))
                        {
                            if (klucze[0] == "BŁĄD") _teksty.Blad(1844);
                            else _teksty.Blad("Brak lokalizacji artykułu !");
                            return;
                        }

                        idArtSkanPrzed = int.Parse(klucze[0]);
                        idArtSkanPo = int.Parse(klucze[1]);
                    }
                }

                if (klucze.Length > 0 && bledy.Contains(klucze[0]))
                {
                    if (klucze[0] == "BŁĄD") _teksty.Blad(1844);
                    else _teksty.Blad("Brak lokalizacji artykułu !");
                    return;
                }

                // The article is not on the delivery yet. After question 1847, it is loaded from
                // warehouse 1 in the default currency and added as a new position with the scan
                // quantity. Its regeneration partner is added as well, and the scan is recorded
                // against the new position id.
                if (idArtSkanPo == -1)
                {
                    if (_teksty.Pytanie(1847) != DialogResult.Yes) return;

                    CLArtykul artSkanPo = CLArtykul.ZwrocArtykul(idArtSkanPrzed, 0, CLOgolne.WalutaDomyslna, czyAktywne: false, mrn: 1);
                    CLArtykul artRegenSkan = null;
                    if (artSkanPo.Regeneracja_id != 0)
                        artRegenSkan = CLArtykul.ZwrocArtykul(artSkanPo.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, czyAktywne: true,
                            mrn: CLListaFilii.ZwrocSlownikIdFilia(false)[_dokumentDostawy.FiliaId].ZwrocMagazynGlowny().NrMagazynu);

                    int stawkaVat = artSkanPo.NrStawkiVat;

                    // With VAT export checked, the rate with both parameters "0" is used instead
                    // of the article's own rate.
                    if (chbVatExport.Checked)
                        stawkaVat = StawkiVat.ZwrocNrStawkiVat("0", "0");

                    pozycjaPrzyj = new CLPozycjaDostawy(artSkanPo, 0, edIloscSkan.Value, 0, stawkaVat);
                    CLPozycjaDostawy pozycjaPrzyjReg = null;

                    if (artRegenSkan != null)
                    {
                       pozycjaPrzyjReg = new CLPozycjaDostawy(artRegenSkan, 0, edIloscSkan.Value, 0, stawkaVat);
                    }

                    // A document is created first if none exists yet, so DodajPozycje has a
                    // document to add to.
                    if (_dokumentDostawy == null)
                    {
                        UtworzDokument();
                    }

                    _dokumentDostawy.DodajPozycje(pozycjaPrzyj, pozycjaPrzyjReg, czyDostwaAutom: true);

                    zwDostawa.ZapiszSkanowaniePozycji(pozycjaPrzyj.Poz_id, edIloscSkan.Value, typDostawy, CLUzytkownik.Uzytkownik.Uzyt_id);
                    idArtSkanPrzed = pozycjaPrzyj.Artykul.Art_id;
                }

                // Quantities are reloaded from the server for the scanned article before its rows
                // are rebuilt.
                AktualizujSkanowanePozycje(idArtSkanPrzed);
                bool znalezionoNaLiscie = false;

                // The first row with the scanned article is rebuilt and selected; its paired
                // regeneration row, found by Poz_id, is rebuilt before it.
                foreach (ContainerListViewItem clvItem in clvPozycje.Items)
                {
                    CLPozycjaDostawy pozycja = clvItem.Tag as CLPozycjaDostawy;

                    if (pozycja.Artykul.Art_id == idArtSkanPrzed)
                    {
                        if (pozycja.Regeneracja_id > 0)
                        {
                            foreach (ContainerListViewItem clvItemReg in clvPozycje.Items)
                            {
                                CLPozycjaDostawy pozycjaReg = clvItemReg.Tag as CLPozycjaDostawy;

                                if (pozycja.Regeneracja_id == pozycjaReg.Poz_id)
                                {
                                    ZbudujWiersz(pozycjaReg, clvItemReg);
                                    break;
                                }
                            }
                        }

                        ZbudujWiersz(pozycja, clvItem).ZaznaczItem();
                        znalezionoNaLiscie = true;
                        break;
                    }
                }

                // A newly added position with no row yet gets one built without an existing item,
                // and that row is selected.
                if (!znalezionoNaLiscie && pozycjaPrzyj != null)
                {
                    ZbudujWiersz(pozycjaPrzyj, null).ZaznaczItem();
                }

                // A label is offered only for manual picks, and only when the user holds the "WKK"
                // right; the short-circuit means question 1896 is asked only then.
                if (typDostawy == 'R' && CLAkcja.SprawdzPrawo("WKK") && _teksty.Pytanie(1896) == DialogResult.Yes)
                {
                    DrukujKodKreskowyArtykulu(idArtSkanPrzed);
                }

                // When enabled, shows the article's prefix, index, name and location in the main
                // warehouse of the delivery's branch.
                if (CLOgolne.PokazSkanInfoPzD)
                {
                    var filia = CLListaFilii.ZwrocSlownikIdFilia(ogolne: false)[_dokumentDostawy.FiliaId];
                    var art = CLArtykul.ZwrocArtykul(idArtSkanPrzed, 0, 0, czyAktywne: false, mrn: filia.ZwrocMagazynGlowny().NrMagazynu);
                    var fmInfo = new FmSkanInfo($"{art.Prefiks} {art.Indeks}", art.Nazwa, art.Magazyny[art.NrMagazynu].Lokalizacja);
                    fmInfo.ShowDialog();
                }

            }
            finally
            {
                edIloscSkan.Value = 1;
                edKod.Clear();
                _kodKreskowy = string.Empty;
                ActiveControl = edKod;
            }
        }

        /// <summary>
        /// Each returned row carries a poz_id and its delivered quantity. That quantity is written
        /// to the position and, when it has a paired regeneration position, to that position too,
        /// so both show the same value.
        /// </summary>
        private void AktualizujSkanowanePozycje(int artId)
        {
            DataTable pozrows = new ZWDostawa().AktualizujListeZeskanowanychPozycjiDostawy(artId, _dokSpId);
            int poz_id;
            decimal ilosc_w_dostawie;//ilosc ile jest w dostawie do rozliczenia
            foreach (DataRow row in pozrows.Rows)
            {
                poz_id = int.Parse(row["poz_id"].ToString());
                ilosc_w_dostawie = decimal.Parse(row["ilosc_w_dostawie"].ToString());
                _dokumentDostawy.Lista_Pozycji[poz_id].IloscWDostawie = ilosc_w_dostawie;

                //jesli regeneracja to zmien rowniez na regeneracji
                if (_dokumentDostawy.Lista_Pozycji[poz_id].Regeneracja_id != 0)
                {
                    _dokumentDostawy.Lista_Pozycji[(_dokumentDostawy.Lista_Pozycji[poz_id].Regeneracja_id)].IloscWDostawie = ilosc_w_dostawie;
                }
            }

        }

        /// <summary>
        /// Needs a Zebra printer name; an empty one gives warning 1345 and prints nothing. The
        /// label's retail price currency is set to the delivery's currency before the label dialog
        /// opens.
        /// </summary>
        private void DrukujKodKreskowyArtykulu(int art_id)
        {
            if (CLOgolne.Drukarka_Zebra == "")
            {
                _teksty.Uwaga(1345);
                return;
            }

            var art = CLArtykul.ZwrocArtykul(art_id, 0, waluta: CLOgolne.WalutaDomyslna, czyAktywne: false, mrn: 1);

            FmWydrukEtykiet etyk = new FmWydrukEtykiet(null);

            art.NrWalutyCenyDetalicznej = _dokumentDostawy.Nr_Waluty;

            etyk.WybranyArtykul(art);
            etyk.ShowDialog();
        }

        /// <summary>
        /// Enter confirms the scan; any other character is appended to _kodKreskowy, which
        /// btZatwierdzKod_Click then replaces with the box text.
        /// </summary>
        private void edKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btZatwierdzKod_Click(null, null);
            }
            else
            {
                _kodKreskowy += e.KeyChar.ToString();
            }
        }

        /// <summary>
        /// The picked article is passed on only when KontrolaDostaw_Skan is set; otherwise the pick
        /// is dropped.
        /// </summary>
        private void btArtykulSkan_Click(object sender, EventArgs e)
        {
            if (_fmArt == null)
            {
                _fmArt = new FmArtykuly(new object()) { Wybor_Enter = true };
            }

            if (_fmArt.ShowDialog() != DialogResult.OK)
                return;

            CLArtykul art = _fmArt.ZwrocWybranyArtykul();

            if (KontrolaDostaw_Skan)
            {
                WybierzArtykulPanelSkanowania(art);
            }
           
        }

        /// <summary>
        /// Verify mode scans by prefix and index; every other mode, including NieAktywne and
        /// update, goes to the add dialog.
        /// </summary>
        private void WybierzArtykulPanelSkanowania(CLArtykul art)
        {
            if (_trybSkanowania == TrybSkanowania.SprawdzArtykulDostawy)
            {
                WeryfikujArtykul(art.Prefiks, art.Indeks);
            }
            else
                DodajArtykulObj(art); // gdyzby puszczony w trybie recznego dodawania artykulow
        }

        /// <summary>
        /// After the scan details dialog closes, the position is reloaded from the document. The
        /// inbound supply data for that one position is then reloaded and its row rebuilt.
        /// </summary>
        private void btSzczegolySkan_Click(object sender, EventArgs e)
        {
            if (clvPozycje.SelectedItems.Count == 0) return;
            CLPozycjaDostawy pozycja = clvPozycje.SelectedItems[0].Tag as CLPozycjaDostawy;

            FmSkanDetale skanDtl = new FmSkanDetale(pozycja.Poz_id, $"{pozycja.Artykul.Prefiks}{pozycja.Artykul.Indeks} {pozycja.Artykul.Nazwa}");
            skanDtl.ShowDialog();
            pozycja = _dokumentDostawy.OdswiezPozycje(pozycja);

            LoadInboundSupplies(new List<InboundSupply>() 
            { new InboundSupply() 
                { DocumentNumber = GetDocumentNumber(pozycja.Poz_id.ToString()), ItemsToSaves = new List<InboundSupply.DraftItemsToSave>()
            { new InboundSupply.DraftItemsToSave() {
                PositionId = pozycja.Poz_id,
                Index = pozycja.Artykul.Indeks,
                Prefix = pozycja.Artykul.Prefiks
            }}
            }});

            ZbudujWiersz(pozycja, clvPozycje.SelectedItems[0]).ZaznaczItem();
        }

        private void btOtworzArtykul_Click(object sender, EventArgs e)
        {
            if (clvPozycje.SelectedItems.Count == 0) return;
            CLPozycjaDostawy pozycja = (CLPozycjaDostawy)clvPozycje.SelectedItems[0].Tag;
            CLArtykul art = CLArtykul.ZwrocArtykul(pozycja.Artykul.Art_id, Kontrahent.Kontr_id, CLOgolne.WalutaDomyslna, czyAktywne: false, mrn: 1);

            // The article browser opens in the delivery's branch and warehouse and is positioned
            // on the position's prefix and index.
            FmArtykuly fmArt = new FmArtykuly() { Tag = CLModuly.ListaModulow["Artykuly"] };
            fmArt.UstawMagazynFilie(_dokumentDostawy.FiliaId, _dokumentDostawy.Nr_magazynu);
            fmArt.ArtNaPoczatek = pozycja.Artykul.Prefiks + pozycja.Artykul.Indeks;
            fmArt.ShowDialog();
        }

        private void cmiDostawaZgodna_Click(object sender, EventArgs e)
        {
            ZmienStanDostawy(true);
        }

        /// <summary>
        /// Sets each position not yet on a PZ either to its document quantity (compliant) or to 0
        /// (compliance cancelled), and saves each one separately. The list is then refilled.
        /// Nothing happens with no document, an empty list or a "no" answer.
        /// </summary>
        private void ZmienStanDostawy(bool zgodna)
        {
            if (_dokumentDostawy == null) return;
            if (clvPozycje.Items.Count == 0) return;
            if (zgodna)
            {
                if (_teksty.Pytanie("Czy chcesz ustawić dostawę jako zgodną?") != DialogResult.Yes) return;
            }
            else
            {
                if (_teksty.Pytanie("Czy chcesz anulować zgodność dostawy?") != DialogResult.Yes) return;
            }

            var progres = new FmProgress("", clvPozycje.Items.Count);
            progres.UkryjAnuluj();
            progres.Pokaz();

            foreach (CLPozycjaDostawy pozDost in _dokumentDostawy.Lista_Pozycji.Values)
            {
                progres.Krok();
                progres.ZmienTekst("Aktualizacja artykułu " + pozDost.Artykul.Prefiks + " " + pozDost.Artykul.Indeks);
                // Positions that already carry a PZ number keep their quantities.
                if (pozDost.NumerPZ == "")
                {
                    if (zgodna)
                    {
                        pozDost.IloscWDostawie = pozDost.IloscZDokumentu;
                    }
                    else
                    {
                        pozDost.IloscWDostawie = 0M;
                    }

                    _dokumentDostawy.EdytujPozycje(pozDost);
                }
            }

            progres.Zamknij();

            WypelnijListePozycji();
        }

        private void cmiDostawaNieSprawdzona_Click(object sender, EventArgs e)
        {
            ZmienStanDostawy(false);
        }

        /// <summary>
        /// After confirmation 1841, removes the "P" checked-delivery marker. On failure, error 702
        /// is shown and the panel and permissions stay as they were.
        /// </summary>
        private void btAnulujSprPm_Click(object sender, EventArgs e)
        {
            if (_teksty.Pytanie(1841) != DialogResult.Yes) return;
            if (!_dokumentDostawy.UsunZnacznikSprawdzonejDostawy("P"))
            {
                _teksty.Blad(702);
                return;
            }

            UstawPanelDostawaSprawdzona();
            UstawUprawnienia();
        }

        /// <summary>
        /// Acts only when the invoice number box is the active control, and then runs that box's
        /// leave handler directly.
        /// </summary>
        private void btCzesciowePZ_Click(object sender, EventArgs e)
        {
            if (ActiveControl == edNumerFakDost)
            {
                edNumerFakDost_Leave(null, null);
            }
        }


        private void btWydruk_Click(object sender, EventArgs e)
        {
            var fmDostKodDruk = new FmDostawaKodyKreskowe(_dokumentDostawy);
            fmDostKodDruk.ShowDialog();
        }

        /// <summary>
        /// The update mode has no branch here, so the button colours keep their previous values in
        /// that mode.
        /// </summary>
        private void ZmienKoloryMenuSkanowanie()
        {
            if (_trybSkanowania == TrybSkanowania.NieAktywne)
            {
                btSkanuj.BackColor = Color.LemonChiffon;
                btDodajSkan.BackColor = Color.LimeGreen;
            }
            else if (_trybSkanowania == TrybSkanowania.SprawdzArtykulDostawy)
            {
                btSkanuj.BackColor = Color.LemonChiffon;
                btDodajSkan.BackColor = SystemColors.Control;
            }
            else if (_trybSkanowania == TrybSkanowania.DodajArtykulDostawy)
            {
                btSkanuj.BackColor = SystemColors.Control;
                btDodajSkan.BackColor = Color.LimeGreen;
            }
        }

        /// <summary>
        /// Unchecking turns scanning off and re-enables the add toggle only with the "DKK" right on
        /// a non-PwM document. Checking picks the update mode for a form opened in
        /// PRZYJECIE_PODCZAS_SPRAWDZANIA and the verify mode otherwise. It disables the add toggle,
        /// so the two modes cannot be active at once.
        /// </summary>
        private void btSkanuj_CheckedChanged(object sender, EventArgs e)
        {
            if (!btSkanuj.Checked)
            {
                btDodajSkan.Enabled = CLAkcja.SprawdzPrawo("DKK") && !_czyDokumentPwM;
                UkryjPanelSkan();
                _trybSkanowania = TrybSkanowania.NieAktywne;
            }
            else
            {
                if(_trybFormatki == Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA)
                    _trybSkanowania = TrybSkanowania.AktualizujPozycjeDostawy;
                else
                    _trybSkanowania = TrybSkanowania.SprawdzArtykulDostawy;

                btDodajSkan.Enabled = false;
                PokazPanelSkan();
            }

             ZmienKoloryMenuSkanowanie();
        }

        /// <summary>
        /// This mirrors btSkanuj_CheckedChanged, except that btSkanuj is re-enabled without any
        /// permission check.
        /// </summary>
        private void btDodajSkan_CheckedChanged(object sender, EventArgs e)
        {
            if (!btDodajSkan.Checked)
            {
                btSkanuj.Enabled = true;
                UkryjPanelSkan();
                _trybSkanowania = TrybSkanowania.NieAktywne;
            }
            else
            {
                _trybSkanowania = TrybSkanowania.DodajArtykulDostawy;
                btSkanuj.Enabled = false;
                PokazPanelSkan();
            }

            ZmienKoloryMenuSkanowanie();
        }

        private void btUpdateStatus_Click(object sender, EventArgs e)
        {
        }
    }
}
