/*
 * Saves a delivery and turns it into a partial or final goods receipt (PZ), imports delivery lines
 * from a semicolon-separated file, refreshes the exchange rate when the issue date changes, and
 * handles closing and shortcut keys of the delivery form. Creating a receipt is a chain of steps
 * that return a status character, and the chain stops at the first result other than 'o'. The
 * import reads the header into a column map with AnalizujNaglowekImportu, turns each later row
 * into positions on _dokumentDostawy, and passes rejected rows to ZapiszWyjatkiImport. The flags
 * _zerowaCena and _zerowaCenaReg are set when the document is recalculated and are read by
 * SprawdzWarunkiPrzedWystawieniem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Dokumenty;
using SelroTro.Artykuly;
namespace SelroTro.DostawyZwroty
{
    public partial class FmDostawaBezSkanMP : Form
    {
        /// <summary>
        /// Returns 'o' when the receipt is created; 'a' when the user cancels or a check fails; 'b'
        /// when saving the header fails; otherwise whatever status the save or creation step
        /// returned. A 'd' from UtworzCzesciowePZ is passed to the caller as 'o'.
        /// </summary>
        private char ZapiszUtworzPZCzesc(bool zakoncz_pz, bool dostawaWTrakciePrzyjecia = false)
        {            
            char tw_pz = 'b';
            // The rate is read from the field before saving, and it is passed to the details
            // dialog.
            decimal kurs = edKurs.Text.ToDecimal();
            tw_pz = ZapiszDostawe();
            // The delivery must save successfully before anything else happens. Any other status
            // from the save goes straight back to the caller.
            if (tw_pz != 'o') return tw_pz;
            // With nothing left to issue, the user is warned and the method stops, unless this
            // call finishes the delivery, in which case it goes on.
            if (!_dokumentDostawy.SprawdzCzyJestPZDoWystawienia() && !zakoncz_pz)
            {
                _teksty.Uwaga(1874);
                return 'a';
            }
            tw_pz = SprawdzWarunkiPrzedWystawieniem();
            if (tw_pz != 'o') return tw_pz;
            // The dialog is built on both paths, but it is shown only for ordinary deliveries. Its
            // values (notes, GTU codes, VAT procedures) are read later, only in the non-PwM
            // branch.
            FmDokSzczegoly fmd = new FmDokSzczegoly(cBWaluta.Text, kurs, edTabela.Text, _kontrId, edNumerFakDost.Text,
                _dokumentDostawy.PrzeliczPozycjeDoPZ(), edDataWyst.Value, edTerminPlatnosci.Value, (int)cbSposobPlatnosciDostawa.SelectedValue, true, _pzReklamowa,_dokumentDostawy.NumerKsef);
            if (!_czyDokumentPwM)
            {
                DialogResult wynik = fmd.ShowDialog();
                // Results other than Cancel and OK skip copying the dialog values and go on with
                // the values already held by the document.
                if (wynik == DialogResult.Cancel) return 'a';
                if (wynik == DialogResult.OK)
                {
                    _dokumentDostawy.Aktualizacja_cenZak = true;
                    _dokumentDostawy.Aktualizacja_zamowien = fmd.ZwrocAktualizacjaZamowienPZ();
                    _dokumentDostawy.Aktualizacja_cenBazowych = fmd.ZwrocAktualizacjaCenBazowychPZ();
                    _dokumentDostawy.Nr_magazynu = fmd.ZwrocNumerMagazynuPZ();
                    _dokumentDostawy.Importowa_PZ = fmd.ZwrocDostawaImportowa();
                    _dokumentDostawy.Termin_Platnosci = fmd.ZwrocTerminPlatnosci("P");
                    _dokumentDostawy.SposobPlatnosci_Numer = fmd.ZwrocSposobPlatnosci("P");
                    _dokumentDostawy.Numer_FaktDost = fmd.ZwrocNrFakDostawcy();
                    _dokumentDostawy.Pz_Reklamowa = _pzReklamowa;
                    _dokumentDostawy.NumerKsef = fmd.ZwrocNumerKsefPZ();
                    // The cash check uses the same condition (finishing, not consignment) as the
                    // cash withdrawal issued later. If the drawer cannot cover the amount, the
                    // method stops before any receipt is created.
                    if (zakoncz_pz && !_komis)
                    {
                        CLKasaKomunikat ck = _dokumentDostawy.CanCreate();
                        if (!ck.Status)
                        {
                            _teksty.Blad(Properties.Resources.Error_Message_Cannot_Create_Document_Cash + " " + ck.Komunikat);
                            return 'a';
                        }
                    }
                }
            }
            // The progress window is closed on both the PwM path and the ordinary path before the
            // method returns.
            FmProgressMaly fm = new FmProgressMaly();
            fm.Pokaz();
            if (_czyDokumentPwM)
            {
                
                // The PwM path makes the receipt for the target warehouse and returns 'o' at once.
                // It does not set the print state and does not issue cash, GTU or VAT-procedure
                // records.
                _dokumentDostawy.UtworzPZzPwm((int)magazynDocelowy);
                fm.Zamknij();
                return 'o';
            }
            else
            {
                // The document header must be saved first. If that fails, tw_pz becomes the save
                // error and no partial receipt is made.
                if (_dokumentDostawy.Edytuj())
                {
                    tw_pz = 'o';
                }
                else
                    tw_pz = 'b';
                if (tw_pz == 'o')
                {
                    // Notes and their print flag come from the dialog's "P" section. The status
                    // from this call decides whether the follow-up records are written.
                    tw_pz = _dokumentDostawy.UtworzCzesciowePZ(zakoncz_pz, fmd.ZwrocUwagi("P"), fmd.ZwrocDrukowanieUwag("P"), _komis, dostawaWTrakciePrzyjecia);
                    if (tw_pz == 'o')
                    {                        
                        // The print state is set only when a receipt id was produced. "Z" is
                        // passed when physical printing of receipts is configured, otherwise an
                        // empty string.
                        if (_dokumentDostawy.DokPz_id > 0)
                        {
                            new ZWDokument().ZmienStanWydrukuDok(_dokumentDostawy.DokPz_id, true, true, CLUzytkownik.Uzytkownik.Uzyt_id, CLOgolne.NazwaKomputera, CLOgolne.DrukujFizyczniePZ?"Z":"",
                                "",
                                _dokumentDostawy.FiliaId);
                        }

                        //tworzenie dokumentu Kasa
                        if (zakoncz_pz && !_komis && !_czyDokumentPwM)
                        {
                            // The payment method is looked up by its number; a method marked 'T'
                            // as cash triggers a cash withdrawal (KW) for the delivery's gross PLN
                            // total.
                            if (SposobPlatnosci.ZwrocSposobPlatnosci()[_dokumentDostawy.SposobPlatnosci_Numer].Gotowka == 'T')
                            {
                                CLKasa.WystawDokumentKW(_dokumentDostawy.DokDost_id, edNumerFakDost.Text, _dokumentDostawy.Podsumowanie.BruttoPLN,
                                    CLUzytkownik.Uzytkownik.Uzyt_id, _kontrId, true,false);
                            }

                            // GTU codes, the link between the delivery id and the receipt id, and
                            // the extra VAT procedures are written only when the delivery is
                            // finished, and each is keyed to the new receipt id.
                            new ZWSlowniki().SetDocumentGTUValues(fmd.ZwrocWybraneKodyGTU(),_dokumentDostawy.DokPz_id, "P",
                                CLUzytkownik.Uzytkownik.Uzyt_id);
                            new ZWSlowniki().UpdateDokId(_dokumentDostawy.DokDost_id, _dokumentDostawy.DokPz_id);

                            new ZWSlowniki().ZapiszDodatkoweProceduryDokumentZak(_dokumentDostawy.DokPz_id, fmd.ZwrocDodatkoweProceduryVATPz(), CLUzytkownik.Uzytkownik.Uzyt_id);                            
                        }
                    }
                }
            }
            fm.Zamknij();
            // 'd' means the receipt was created, so the caller receives 'o'.
            if (tw_pz == 'd')
            {
                return 'o';
            }
            else
                return tw_pz;
        }

        /// <summary>
        /// Closing goes through FmDostawa_FormClosing, which may refuse the close.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fetches the NBP rate table for the issue date and the selected currency, and shows the
        /// rate and table number. The document is updated only when _odswiezDokZmKursu is set.
        /// </summary>
        private void PobierzTabeleKurs()
        {
            // The old rate is parsed before the currency checks, so that it can be compared with
            // the fetched rate later.
            decimal kurs = Decimal.Parse(edKurs.Text);
            KursNBP kNBP = new KursNBP(edDataWyst.Value);
            // Returns without changes while the currency box has no integer selection.
            if (cBWaluta.SelectedValue == null) return;
            if (!(cBWaluta.SelectedValue is int)) return;
            int wal_id = (int)cBWaluta.SelectedValue;
            lbNettoWalOpis.Text = _teksty.ZwrocTekst(189) + " " + Waluty.ZwrocNazwyWalut()[wal_id];
            decimal kurs_pob = kNBP.SlownikKursyNBP[wal_id];
            // The rate is shown with four decimals, for example 4.3215.
            edKurs.Text = kurs_pob.ToString("# ##0.0000");
            edTabela.Text = kNBP.TabelaNumer;
            edTabela.Tag = kNBP.TabelaId;
            // The flag is cleared after one use, so the document takes a new rate only once for
            // each time the flag is set.
            if (_dokumentDostawy != null && _odswiezDokZmKursu)
            {
                _dokumentDostawy.TabKursow_Numer = kNBP.TabelaNumer;
                _dokumentDostawy.TabKursow_id = kNBP.TabelaId;
                _dokumentDostawy.Nr_Waluty = (int)cBWaluta.SelectedValue;
                // The document is recalculated only if the rate really changed. For example,
                // 4.0000 to 4.3215 reprices the lines and refreshes the zero-price flags read by
                // SprawdzWarunkiPrzedWystawieniem.
                if (kurs != kurs_pob)
                {
                    _dokumentDostawy.Kurs = kurs_pob;
                    _dokumentDostawy.PrzeliczDokument(out _zerowaCena, out _zerowaCenaReg);
                    OdswiezNaglowekDokumentu();
                    WypelnijListePozycji();
                }
                _odswiezDokZmKursu = false;
            }
        }

        /// <summary>
        /// Checks apply only to an ordinary PZ and run in order, so the first failing rule decides
        /// the message. A negative margin and a zero regeneration price can be overridden with the
        /// "DCM" right; a zero price cannot.
        /// </summary>
        private char SprawdzWarunkiPrzedWystawieniem()
        {
            if (_ujemnaMarza && _pzZwykla && !CLAkcja.SprawdzPrawo("DCM"))
            {
                _teksty.Blad("Istnieje pozycja z ujemna marżą! Nie można stworzyć dokumentu PZ");
                return 'a';
            }
            if (_zerowaCena && _pzZwykla)
            {
                _teksty.Blad("Istnieje pozycja z zerową ceną! Nie można stworzyć dokumentu PZ");
                return 'a';
            }
            if (_zerowaCenaReg && _pzZwykla && !CLAkcja.SprawdzPrawo("DCM"))
            {
                _teksty.Blad("Istnieje pozycja z zerową ceną! Nie można stworzyć dokumentu PZ");
                return 'a';
            }
            return 'o';
        }

        /// <summary>
        /// A new issue date can mean a different rate table, so the rate is fetched again.
        /// </summary>
        private void edDataWyst_ValueChanged(object sender, EventArgs e)
        {
            PobierzTabeleKurs();
        }

        private void clvPozycje_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like a double click on the list. Delete works only while the delete
            // button is enabled.
            if (e.KeyCode == Keys.Enter) clvPozycje_DoubleClick(null, null);
            if (e.KeyCode == Keys.Delete && btUsun.Enabled) btUsun_Click(null, null);            
        }

        private void clvPozycje_ColumnClick(object sender, Komponenty.TreeList.ContainerListViewEventArgs e)
        {
            // Clicking the prefix column sorts by prefix and then by index. Clicking the location
            // column rebuilds the list instead of sorting.
            if (e.ColumnHeader.Index == (int)KolumnyDostawyZwroty.Prefiks)
            {
                clvPozycje.Sort((int)KolumnyDostawyZwroty.Prefiks, true, true);
                clvPozycje.Sort((int)KolumnyDostawyZwroty.Indeks, true, false);
            }
            if (e.ColumnHeader.Index == (int)KolumnyDostawyZwroty.Lokalizacja)
            {
                WypelnijListePozycji();
            }
        }

        /// <summary>
        /// When the form closes without OK, the close is refused if the cancel button is disabled,
        /// except for PwM documents, and an empty document is deleted. The edit lock, column layout
        /// and window position are handled on every close that is not refused.
        /// </summary>
        private void FmDostawa_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                if (!btAnuluj.Enabled && !_czyDokumentPwM)
                {
                    _teksty.Uwaga(619);
                    // Setting Cancel keeps the form open, and the return also skips releasing the
                    // lock and saving settings.
                    e.Cancel = true;
                    return;
                }
                if (clvPozycje.Items.Count == 0 && _dokumentDostawy != null) _dokumentDostawy.Usun();
            }
            if (_blokada) new ZWDokument().ZwolnijDokumentDoEdycji(_dokSpId, "D", false, 0);
            clvPozycje.ZapiszKonfigKolumn();
            CLUstawieniaOkna.ZapiszOkno(this);
        }

        private void FmDostawa_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape works only while cancel is enabled. F2 is marked handled even when the
            // article button is disabled; F3 is marked handled only when the contractor button is
            // enabled.
            if (e.KeyCode == Keys.Escape && btAnuluj.Enabled) btAnuluj_Click(null, null);
            if (e.KeyCode == Keys.F2)
            {
                if (btArtykul.Enabled) btArtykul_Click(null, null);
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F3 && btKontrahent.Enabled)
            {
                btKontrahent_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Maps each recognized header name to its column index, compared in upper case with the
        /// enum names of seven fields. For example, "Prefiks;Indeks;Ilość;Cena" gives PREFIKS=0,
        /// INDEKS=1, ILOŚĆ=2, CENA=3. A repeated name keeps its last index.
        /// </summary>
        private Dictionary<PolaImportu, int> AnalizujNaglowekImportu(string naglowek,out List<string> blednePola)
        {
            Dictionary<PolaImportu,int> pola = new Dictionary<PolaImportu,int>();
            blednePola = null;
            string[] tokeny = naglowek.Split(new char[]{';'});
            int idx = 0;
            foreach (string token in tokeny)
            {
                if (token.ToUpper()==PolaImportu.PREFIKS.ToString("F"))
                    pola[PolaImportu.PREFIKS] = idx;
                else if (token.ToUpper()==PolaImportu.INDEKS.ToString("F"))
                    pola[PolaImportu.INDEKS] = idx;
                else if (token.ToUpper() == PolaImportu.ILOŚĆ.ToString("F"))
                    pola[PolaImportu.ILOŚĆ] = idx;
                else if (token.ToUpper() == PolaImportu.CENA.ToString("F"))
                    pola[PolaImportu.CENA] = idx;
                else if (token.ToUpper() == PolaImportu.NAZWA.ToString("F"))
                    pola[PolaImportu.NAZWA] = idx;
                else if (token.ToUpper() == PolaImportu.CENAREG.ToString("F"))
                    pola[PolaImportu.CENAREG] = idx;
                else if (token.ToUpper() == PolaImportu.SYMBOL.ToString("F"))
                    pola[PolaImportu.SYMBOL] = idx;
                else
                {
                    // The list is created only on the first unknown token, so a null list means
                    // every column was recognized. A trailing ';' gives an empty token, which
                    // counts as unknown.
                    if (blednePola == null)
                        blednePola = new List<string>();
                    blednePola.Add(token);
                }
                idx++;
            }

            return pola;
        }

        /// <summary>
        /// Imports delivery lines either from a CSV file chosen here (simple mode) or from data
        /// prepared by the import form (advanced mode). The first line must be the header. Each
        /// later line becomes a position, and rejected lines are collected for the exception files.
        /// </summary>
        private void btImport_Click(object sender, EventArgs e)
        {

            FmDostawaImport f = new FmDostawaImport(_kontrId);
            f.ShowDialog();

            FmDostawaImport.EWynik wynikImportu = f.ZwrocWynik();
            if (wynikImportu == FmDostawaImport.EWynik.NieWybrano)
                return;

            // A new document is created first, so positions have a document to join.
            if (_dokSpId == 0) UtworzDokument();
            // The branch's main warehouse is used as the default for articles created during
            // import.
            int magDef = CLListaFilii.ZwrocSlownikIdFilia(false)[_dokumentDostawy.FiliaId].ZwrocMagazynGlowny().NrMagazynu;
            // Quantities and regeneration prices are parsed with '.' as the decimal point after
            // commas are replaced, so both "1,5" and "1.5" give 1.5.
            NumberFormatInfo ni = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            ni.NumberDecimalSeparator = ".";
            string[] dokument;
            string sciezkaDostawy = null;

            if (wynikImportu == FmDostawaImport.EWynik.Prosty)
            {
                OpenFileDialog okno = new OpenFileDialog();
                okno.RestoreDirectory = true;
                okno.Filter = "*.csv|*.csv";
                if (okno.ShowDialog() != DialogResult.OK) return;
                sciezkaDostawy = okno.FileName;
                dokument = File.ReadAllLines(okno.FileName, Encoding.Default);
            }
            else
            {
                sciezkaDostawy = f.SciezkaDoPliku;
                dokument = f.DaneDoImportu;               
            }

            List<string> bledy = new List<string>();
            List<string> braki = new List<string>();
            ZWDostawa zwDost = new ZWDostawa();
            // The progress bar is sized by the total line count, header included.
            FmProgress fi = new FmProgress("", dokument.Length, 1);
            fi.Pokaz();
            int numerLinii = 0;
            bool zerowaCenaImport = false;
            Dictionary<PolaImportu, int> polaImportu = null;

            foreach (string linia in dokument)
            {
                try
                {
                    if (numerLinii == 0)
                    {
                        List<string> polaBledne;
                        // Quotes are removed from the header before it is analysed. Any unknown
                        // column ends the import before a single row is read.
                        polaImportu = AnalizujNaglowekImportu(linia.Replace("\"", ""), out polaBledne);
                        if (polaBledne != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("W pliku zdefiniowano nieobsługiwane pola.");
                            sb.AppendLine();
                            foreach (string s in polaBledne)
                            {
                                sb.Append(s);
                                sb.AppendLine();
                            }
                            fi.Zamknij();
                            _teksty.Informacja(sb.ToString());
                            return;
                        }
                        // PREFIKS with INDEKS (or NRMOTONET), plus CENA and ILOŚĆ, must be
                        // present, or the import stops.
                        if (((!polaImportu.ContainsKey(PolaImportu.PREFIKS) || !polaImportu.ContainsKey(PolaImportu.INDEKS)) && !polaImportu.ContainsKey(PolaImportu.NRMOTONET)) ||
                            !polaImportu.ContainsKey(PolaImportu.CENA) || !polaImportu.ContainsKey(PolaImportu.ILOŚĆ))
                        {
                            fi.Zamknij();
                            _teksty.Informacja("W pliku nie zdefiniowano wszystkich wymaganych pól ! Wymagane pola to PREFIKS, INDEKS, ILOŚĆ, CENA");
                            return;
                        }
                        numerLinii++;
                        continue;
                    }
                    numerLinii++;
                    string row = linia;
                    // One leading ';' is dropped from each data row. An empty line fails on this
                    // index, and the catch block adds it to the error list.
                    if (linia[0] == ';') row = linia.Substring(1);

                    int ipr = polaImportu.ContainsKey(PolaImportu.PREFIKS) ? polaImportu[PolaImportu.PREFIKS] : -1;
                    int iin = polaImportu.ContainsKey(PolaImportu.INDEKS) ? polaImportu[PolaImportu.INDEKS] : -1;
                    int iq = polaImportu[PolaImportu.ILOŚĆ];
                    int ic = polaImportu[PolaImportu.CENA];

                    row = row.Replace("\"", "");
                    string[] token = row.Split(new char[] { ';' });
                    // Because unknown columns stop the import, the count of mapped columns equals
                    // the header's column count. A row with 4 fields under a 5-column header is
                    // rejected.
                    if (token.Length != polaImportu.Count)
                    {
                        bledy.Add(linia + "--> Nieprawidłowa ilość pól względem nagłówka");
                        continue;
                    }

                    // A row with both prefix and index blank is skipped without an error entry.
                    if (string.IsNullOrWhiteSpace(token[ipr]) && string.IsNullOrWhiteSpace(token[iin])) continue;

                    string prefix = token[ipr].ToUpper().Trim();
                    string indeks = token[iin].ToUpper().Trim();
                    decimal q = decimal.Parse(token[iq].Replace(',', '.'), ni);

                    // Regeneration positions are rejected because they are added from the
                    // article's Regeneracja_id below.
                    if (indeks.IndexOf("_REG") != -1)
                    {
                        bledy.Add(linia + "--> Regeneracja jest dodawana automatycznie");
                        continue;
                    }
                    // The thrown message ends up in the error list through the catch block, and
                    // the loop goes on with the next line.
                    if (q < 0)
                        throw new Exception("Nie można zaimportowac ujemnej ilości artykułu w dostawie");

                    // The price is rounded to two places. A zero price still imports, but it sets
                    // a warning shown after the loop.
                    decimal cenaNetto = Math.Round(PBExtensions.ToDecimal(token[ic]), 2);
                    if (cenaNetto == 0) zerowaCenaImport = true;

                    string nazwa = "";
                    decimal cenaRegT = 0;
                    if (polaImportu.ContainsKey(PolaImportu.NAZWA) &&
                        !String.IsNullOrWhiteSpace(token[polaImportu[PolaImportu.NAZWA]]))
                    {
                        nazwa = token[polaImportu[PolaImportu.NAZWA]];
                    }
                    if (polaImportu.ContainsKey(PolaImportu.CENAREG) &&
                        !String.IsNullOrEmpty(token[polaImportu[PolaImportu.CENAREG]]))
                    {
                        cenaRegT = Math.Round(
                            decimal.Parse(token[polaImportu[PolaImportu.CENAREG]].Replace(',', '.'), ni), 2);
                    }

                    // The article is looked up by prefix and index joined with no separator.
                    CLArtykul artykul = CLArtykul.ZwrocArtykul(prefix + indeks, _kontrId, (int)cBWaluta.SelectedValue, true, 1);
                    if (artykul == null)
                    {
                        fi.Zamknij();
                        DialogResult res = _teksty.Pytanie(String.Format(_teksty.ZwrocTekst(1012), prefix + " " + indeks));
                        if (res == DialogResult.No)
                        {
                            // The progress window was closed for the question, so a new one is
                            // made for the lines that remain.
                            fi = new FmProgress("", dokument.Length - numerLinii, 1);
                            fi.Pokaz();
                            continue;
                        }
                        if (res == DialogResult.Cancel)
                        {
                            break;
                        }

                        if (!Prefiksy.OdswiezPrefiksy().ContainsKey(prefix))
                        {
                            if (new CLPrefiks(-1, prefix, 1, CLOgolne.MarzaDomyslna, 0, 0,
                                true, true, "T", "N", "").ZapiszPrefiks(CLUzytkownik.Uzytkownik) == 'b')
                            {
                                _teksty.Blad(394);
                                // błąd przy zapisie prefiksu do bazy danych
                                return;
                            }
                        }

                        FmDodajEdytujArtykul fd = new FmDodajEdytujArtykul(null, 0, magDef,
                            _dokumentDostawy.FiliaId);
                        fd.UstawDane(prefix, indeks, nazwa);
                        fd.ShowDialog();

                        fi = new FmProgress("", dokument.Length - numerLinii, 1);
                        fi.Pokaz();

                        // If the article form is not confirmed, the line goes to the missing-data
                        // list.
                        if (fd.DialogResult != DialogResult.OK)
                        {
                            braki.Add(linia);
                            continue;
                        }
                        artykul = CLArtykul.ZwrocArtykul(prefix + indeks, _kontrId, (int)cBWaluta.SelectedValue, true, 1);
                        // In advanced mode, the supplier's symbol from the SYMBOL column is saved
                        // as a mapping for the new article.
                        if (wynikImportu == FmDostawaImport.EWynik.Zaawansowany && Kontrahent != null)
                        {
                            int inrmotonet = polaImportu.ContainsKey(PolaImportu.SYMBOL) ? polaImportu[PolaImportu.SYMBOL] : -1;
                            if (inrmotonet >= 0)
                            {
                                string symbol_dostawcy = token[inrmotonet];
                                int art_id = artykul.Art_id;
                                zwDost.ZapiszMapowaniePojedyncze(Kontrahent.Kontr_id, art_id, symbol_dostawcy);
                            }
                        }
                    }

                    // Services go to the missing-data list; inactive articles and articles with a
                    // replacement go to the error list.
                    if (artykul.Rodzaj == 'U')
                    {
                        braki.Add(linia + "--> Nie można dodać usługi");
                        continue;
                    }
                    if (!artykul.Aktywny)
                    {
                        bledy.Add(linia + "--> Artykuł nieaktywny");
                        continue;
                    }
                    if (artykul.IdZastepnika != 0)
                    {
                        bledy.Add(linia + "--> Artykuł posiada zastępnik");
                        continue;
                    }
                    // A name given in the file replaces the article's name on this object before
                    // the position is built.
                    if (nazwa != "")
                    {
                        artykul.Nazwa = nazwa;
                    }

                    int vat = artykul.NrStawkiVat;
                    // With the VAT export box checked, every line gets the "0" rate instead of the
                    // article's own.
                    if (chbVatExport.Checked) vat = StawkiVat.ZwrocNrStawkiVat("0", "0");

                    CLArtykul artRegen = null;
                    if (artykul.Regeneracja_id != 0)
                    {
                        // The regeneration part gets the same quantity as the main line and the
                        // CENAREG price (0 when the column is absent or empty).
                        artRegen = CLArtykul.ZwrocArtykul(artykul.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, true,
                            CLListaFilii.ZwrocSlownikIdFilia(false)[_dokumentDostawy.FiliaId].ZwrocMagazynGlowny().NrMagazynu);
                    }

                    decimal iloscPrzyjeta = q;
                    // With scan control on, the received quantity starts at zero, so goods must
                    // still be scanned in.
                    if (KontrolaDostaw_Skan)
                    {
                        iloscPrzyjeta = 0;
                    }

                    CLPozycjaDostawy poz_regen = null;
                    if (artRegen != null)
                    {
                        poz_regen = new CLPozycjaDostawy(artRegen, q, iloscPrzyjeta, cenaRegT, vat,
                            String.Empty, 0, 0, false);
                    }

                    decimal cenaDetalWal = 0;
                    // The retail price in sales currency is computed only when the option is on
                    // and the prefix margin is positive; otherwise it stays 0.
                    if (CLOgolne.PrzeliczDetalDostawa)
                    {
                        decimal m = Prefiksy.ZwrocPrefiksy()[artykul.Prefiks].Marza;
                        if (m > 0)
                        {
                            decimal kursDetaliczny = KursDetaliczny.ZwrocKursyDetaliczne()[artykul.WalutaZbytu];
                            decimal kurs = _dokumentDostawy.Kurs;

                            decimal przelicznik;
                            if (
                                !PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks()
                                    .TryGetValue(artykul.Prefiks, out przelicznik))
                                przelicznik = 1;

                            // Markup mode example: margin 25, net 10, rate 4, retail rate 1,
                            // converter 1 gives 1.25 × 40 / 1 = 50.00.
                            if (CLOgolne.MarzaNarzut == MarzaNarzut.Narzut)
                                cenaDetalWal = Math.Round(((m/100 + 1)*(cenaNetto*kurs))/(kursDetaliczny*przelicznik), 2,
                                    MidpointRounding.AwayFromZero);
                            else
                            {
                                // Margin mode example: 40 / (1 − 0.25) = 53.33. A margin of
                                // exactly 100 would divide by zero, so 99.99 is used, giving 40 /
                                // 0.0001 = 400000.00.
                                if (m == 100) m = 99.99m;
                                cenaDetalWal = Math.Round((cenaNetto*kurs)/(1 - m/100)/(kursDetaliczny*przelicznik), 2,
                                    MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                    CLPozycjaDostawy poz = new CLPozycjaDostawy(artykul, q, iloscPrzyjeta, cenaNetto, vat, string.Empty, cenaDetalWal, 0, false);

                    // The main position and its regeneration part are added together.
                    _dokumentDostawy.DodajPozycje(poz, poz_regen, true);
                    fi.Krok();
                    fi.ZmienTekst(poz.Artykul.Prefiks + " " + poz.Artykul.Indeks + " " + poz.Artykul.Nazwa);
                }
                catch (Exception exc)
                {
                    bledy.Add(linia + "-->" + exc.Message);
                }

                // Cancel on the progress window stops the loop after the current line, and the
                // lines already added stay on the document.
                if (fi.Anuluj) break;
            }
            // The list is refilled and the exception files are written only once, after the loop
            // ends.
            WypelnijListePozycji();
            fi.Zamknij();
            if (bledy.Count != 0)
                ZapiszWyjatkiImport(bledy, sciezkaDostawy, 'E');
            if (braki.Count != 0)
                ZapiszWyjatkiImport(braki, sciezkaDostawy, 'B');

            if (zerowaCenaImport)
                _teksty.Uwaga(1991);
        }

        /// <summary>
        /// Metoda zapisuje wyjątki (bledy, brak artykułu) z importu dostawy/pz do oddzielnego pliku, dodając
        /// odpowiednio do nazwy importowanego dokumentu '_bledy' lub '_braki' oraz informuje użytkownika
        /// o zaistniałej sytuacji.
        /// </summary>
        /// <param name="lista">Lista wyjątków/linii z importowanego dokumentu, np. błędy.</param>
        /// <param name="plik">Ścieżka do importowanego pliku.</param>
        /// <param name="znWyj">B-brak artykułu, E-błędy</param>
        private void ZapiszWyjatkiImport(List<string> lista, string plik, char znWyj)
        {
            if (znWyj == 'E')
            {
                // The suffix goes before the extension, so "dostawa.csv" becomes
                // "dostawa_bledy.csv". Any code other than 'E' is treated as missing data.
                plik = Path.ChangeExtension(plik, null) + "_bledy" + Path.GetExtension(plik);
                // The message appears before the file is written.
                MessageBox.Show("Wystapił błąd przy imporcie " + lista.Count + " pozycji. Szczegóły w pliku - " + plik);
            }
            else
            {
                plik = Path.ChangeExtension(plik, null) + "_braki" + Path.GetExtension(plik);
                MessageBox.Show("Brak danych " + lista.Count + " artykułów. Szczegóły w pliku - " + plik);
            }

            // FileMode.Create overwrites an exception file left by an earlier import of the same
            // file.
            FileStream fs = new FileStream(plik, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
            foreach (string s in lista) sw.WriteLine(s);
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Returns true when a withdrawal of the given amount would not leave the current branch's
        /// cash below zero; otherwise shows the cash module's message and returns false.
        /// </summary>
        public bool SprawdzCzyMoznaWyplacicZKasy(decimal doWyplaty)
        {
            CLKasaKomunikat ck = CLKasa.SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(CLOgolne.AktualnieWybranaFilia, doWyplaty);
            
            if (ck.Status)
            {
                return true;
            }
            new CLKomunikaty().Blad(ck.Komunikat);
            return false;
         }
    }
}
