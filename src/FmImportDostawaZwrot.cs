/*
 * Imports return lines from a semicolon-separated text file into the document passed to the
 * constructor, and logs each line's outcome in the list box. The Import button takes the warehouse
 * from the combo box, moves the document to that warehouse and reads the file on the UI thread.
 * Each valid line is looked up as an article and checked by SprawdzCzySytuacjaJednoznaczna, then
 * imported directly or after the user picks deliveries in FmListaDostaw. Server responses are
 * sorted into a loaded list and a not-loaded list, which the export buttons write to files. A
 * BackgroundWorker path reads the same format and imports every line without a delivery choice,
 * reporting through ProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.DostawyZwroty {
    public partial class FmImportDostawaZwrot : Form {
        /// <summary>
        /// Warehouse number read from the combo box on each Import click. Every database call of
        /// the import uses it, so it must be set before ImportZwrotow or the worker runs.
        /// </summary>
        private int NrMagazynu;
        private int Kontr_id;
        private int Dok_id;
        private bool _zwrotMM;
        private int _aktPozzrId;

        /// <summary>
        /// Document the rows are imported into. Its id is copied into Dok_id in the constructor,
        /// and its warehouse is changed before each import.
        /// </summary>
        private CLDokumentWZZwrotu DokWzD;
        CLKomunikaty Teksty;
        
        public FmImportDostawaZwrot(int kontr_id, CLDokumentWZZwrotu dokWzD, bool zwrotMM) {
            InitializeComponent();
            Teksty = new CLKomunikaty();
            Kontr_id = kontr_id;
            Dok_id = dokWzD.DokWZD_id;
            _zwrotMM = zwrotMM;
            DokWzD = dokWzD;
            // The combo box is bound through a BindingSource to the warehouse collection for the
            // current branch. It shows each entry's Value and returns its Key, which
            // btImport_Click casts to int.
            cbMagazyn.DataSource = new BindingSource(MagazynyDlaFilii.ZwrocMagazynyNazwa(CLOgolne.AktualnieWybranaFilia), null);
            cbMagazyn.DisplayMember = "Value";
            cbMagazyn.ValueMember = "Key";
        }

        private void btImport_Click(object sender, EventArgs e) {
            // SelectedValue is the bound entry's Key, and the cast expects a selected entry
            // holding an int.
            NrMagazynu = (int)cbMagazyn.SelectedValue;
            var openFileDialog = new OpenFileDialog();
            // Cancelling the file dialog leaves the document and the list untouched.
            if (openFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            // The export and close buttons stay disabled while the file is read, and the finally
            // block re-enables them even when the import throws.
            btExportImp.Enabled = false;
            btExportNieImp.Enabled = false;
            btZamknij.Enabled = false;
            try {
                // The document is switched to the chosen warehouse before any line is imported, so
                // every row of this run uses the same warehouse.
                DokWzD.ZmienMagazynNaNowymWzD(NrMagazynu);
                ImportZwrotow(openFileDialog.FileName);
            } finally {
                btExportImp.Enabled = true;
                btExportNieImp.Enabled = true;
                btZamknij.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the file line by line. The expected form is PREFIKS;INDEKS;ILOŚĆ with an optional
        /// fourth invoice field, and further fields are ignored. A line with a missing field or an
        /// unknown article gets a message and is skipped. When the delivery choice for a line is
        /// cancelled, the user is asked whether to go on; any answer but Yes stops the loop, and
        /// the end marker is still logged.
        /// </summary>
        private void ImportZwrotow(string sciezka) {
            ZWArtykul artykDb = new ZWArtykul();

            using (StreamReader str = new StreamReader(sciezka)) {
                // Peek returns -1 at end of stream, which ends the loop.
                while (str.Peek() > 0) {
                    string linia = str.ReadLine();
                    // Any line containing PREFIKS in any letter case counts as a header wherever
                    // it appears, and blank lines are skipped.
                    if (string.IsNullOrEmpty(linia) || linia.ToUpper().Contains("PREFIKS")) {
                        continue;
                    }

                    string[] dane = linia.Split(';');

                    string prefiks = dane[0];
                    string indeks = dane.Length > 1 ? dane[1] : "";
                    if (prefiks.Trim() == "") {
                        listBox1.Items.Add("Brak pola prefiks");
                        continue;
                    }

                    if (indeks.Trim() == "") {
                        listBox1.Items.Add("Brak pola indeks");
                        continue;
                    }

                    // The length check comes first, so a line with only two fields reports the
                    // missing quantity instead of throwing on dane[2].
                    if (dane.Length < 3 || dane[2].Trim() == "") {
                        listBox1.Items.Add("Brak pola ilość");
                        continue;
                    }
                    decimal ilosc = dane[2].ToDecimal();
                    string fadost = "";
                    if (dane.Length > 3) {
                        fadost = dane[3];
                    }
                    // A null row means no article matches this prefix and index, so the line is
                    // logged and skipped.
                    DataRow artRow = artykDb.ZwrocWierszArtykulu(prefiks, indeks);
                    if (artRow == null) {
                        listBox1.Items.Add("Brak artykułu: " + prefiks + indeks);
                        continue;
                    }
                    //wyszukanie artykułu (id) po prefiksie/indeksie
                    int artId = Convert.ToInt32(artRow["art_Id"]);
                    //sprawdzenie czy artykuł jest regenerowany
                    bool regen = (string) artRow["rodzaj"] == "K";
                    //import pojedynczego artykułu
                    if (!ImportujArtykulDoZwrotuInterakcja(artId, prefiks, indeks, ilosc, fadost, regen)) {
                        // ImportujArtykulDoZwrotuInterakcja returns false only when the delivery
                        // dialog is closed without OK.
                        if (Teksty.Pytanie("Czy chcesz kontynuować import?") != DialogResult.Yes) {
                            break;
                        }
                    }
                }
            }
            listBox1.Items.Add("IMPORT ZAKOŃCZONY");
        }

        /// <summary>
        /// Imports one file line. When SprawdzCzySytuacjaJednoznaczna finds the case clear, one
        /// server call gets the full quantity and the invoice from the file. Otherwise the user
        /// picks deliveries, and the quantity is spread across them in the order they are returned.
        /// Returns false only when the dialog is not confirmed.
        /// </summary>
        private bool ImportujArtykulDoZwrotuInterakcja(int artId, string prefiks, string indeks, decimal ilosc, string faDost, bool regeneracja) {
            ZWDostawa dostDb = new ZWDostawa();
            bool sytuacjaJednoznaczna = SprawdzCzySytuacjaJednoznaczna(prefiks, indeks, ilosc, faDost, regeneracja);
            decimal iloscDost = ilosc;
            string faDostDrukuj = faDost;
            List<DataRow> wybraneDostawy = null;
            string[] importWiersza;
            if (!sytuacjaJednoznaczna) {
                CLArtykul artykul = new CLArtykul(artId);
                // The article's per-warehouse data, with the current warehouse set, is loaded
                // before the delivery list dialog is built from it.
                WypelnijDaneMagazynowe(artykul);
                using FmListaDostaw listaDostaw = new FmListaDostaw(artykul, Kontr_id, 0, _zwrotMM, true);
                if (listaDostaw.ShowDialog() == DialogResult.OK) {
                    wybraneDostawy = listaDostaw.ZwrocWybraneDostawy();
                }
                else {
                    return false;
                }
            }
            // Null here means no dialog was shown because the situation was judged clear.
            if (wybraneDostawy == null) {
                
                importWiersza = dostDb.ImportujArtykulDoZwrotu(prefiks, indeks, iloscDost, faDostDrukuj, Kontr_id, NrMagazynu, Dok_id,
                                  CLUzytkownik.Uzytkownik.Uzyt_id, _zwrotMM);
                RaportujZaimportowanaLinie(importWiersza);
            }
            else {
                // Each chosen delivery takes the smaller of the remaining quantity and its stock,
                // using that delivery's invoice number. Example: 10 requested from deliveries
                // holding 6 and 8. The first takes 6, leaving 4; the second takes min(4, 8) = 4,
                // leaving 0.
                foreach (DataRow dost in wybraneDostawy) {
                    iloscDost = Convert.ToDecimal(dost["ilosc_na_stanie"]);
                    faDostDrukuj = (string)dost["nr_fakt_dostawcy"];
                    iloscDost = ilosc <= iloscDost ? ilosc : iloscDost;
                    importWiersza = dostDb.ImportujArtykulDoZwrotu(prefiks, indeks, iloscDost, faDostDrukuj, Kontr_id, NrMagazynu, Dok_id,
                                  CLUzytkownik.Uzytkownik.Uzyt_id, _zwrotMM);
                    ilosc -= iloscDost;
                    RaportujZaimportowanaLinie(importWiersza);
                }
                // A remainder above zero means the chosen deliveries held less than the file asked
                // for. It is logged, but the line still counts as handled.
                if (ilosc != 0) {
                    listBox1.Items.Add("Nie wybrano wystarczającej ilości dostaw : " + prefiks + " " + indeks + "    ilość: " + ilosc);
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the article's warehouse dictionary from the strings returned by
        /// ZaladujDaneMagazynowe, each split on '|'. If the CLDaneMagazynowe constructor rejects a
        /// string, an object built from its 1-based position is used instead. Entries are keyed by
        /// their own NrMagazynu, so a later duplicate overwrites an earlier one.
        /// </summary>
        private void WypelnijDaneMagazynowe(CLArtykul artykul) {
            artykul.Magazyny = new Dictionary<int, CLDaneMagazynowe>();

            ZWArtykul dbArt = new ZWArtykul();
            var dataM = dbArt.ZaladujDaneMagazynowe(artykul.Art_id);

            CLDaneMagazynowe dM;
            for (var i = 1; i <= dataM.Length; i++) {
                try {
                    dM = new CLDaneMagazynowe(dataM[i - 1].Split('|'));
                }
                catch {
                    dM = new CLDaneMagazynowe(i);
                }

                artykul.Magazyny[dM.NrMagazynu] = dM;
                // Sets the article's current warehouse to the one chosen in the combo box. When no
                // strings are returned, the loop body never runs and this is not set.
                artykul.NrMagazynu = NrMagazynu;
            }
        }

        /// <summary>
        /// sprawdza czy wybrana jest wystarczająca iloć dostaw (jedna lub więcej)
        /// </summary>
        private bool SprawdzCzySytuacjaJednoznaczna(string prefiks, string indeks, decimal ilosc, string faDost, bool regeneracja) {
            ZWArtykul db = new ZWArtykul();
            ZWDokument dbDok = new ZWDokument();
            // The article id is looked up again from the prefix and index rather than taken from
            // the caller's row.
            var artId = db.ZwrocArtykulIdMBIZ(prefiks, indeks);
            var pzTable = dbDok.ZwrocDokumentyPZDoZwrotu(artId, Kontr_id, NrMagazynu, regeneracja, _zwrotMM);

            //sprawdzanie czy nr faktury podany w pliku == nr faktury przy pojedynczej dostawie
            bool czyNrFaDostJestDostepny = false;
            // If the invoice number from the file matches any row of the table, with or without
            // skan=0, the case counts as clear at once.
            if (!string.IsNullOrEmpty(faDost)) {
                czyNrFaDostJestDostepny = pzTable.AsEnumerable().Any(x => x.Field<string>("nr_fakt_dostawcy") == faDost);
            }
            if (czyNrFaDostJestDostepny) {
                return true;
            }

            // Only rows with skan=0 are counted and summed. Compute returns DBNull when no row
            // matches, which is treated below as zero stock.
            var ilePozycji = pzTable.Select("skan=0").Length;
            object sumaDostObj = pzTable.Compute("sum(ilosc_na_stanie)", "skan=0");
            
            // Example: 5 requested against two unscanned rows holding 3 and 4. The sum of 7
            // exceeds 5 and there are two rows, so the result is false and the user must choose. A
            // single row holding 7 gives true, and a request for 7 against the two rows also gives
            // true.
            decimal sumaDost = sumaDostObj == DBNull.Value ? 0 : Convert.ToDecimal(sumaDostObj);

            //nie ma odpowiedniej ilości dostaw
            if (sumaDost < ilosc) {
                return false;
            }

            //dostępna ilość równa szukanej
            if (sumaDost == ilosc) {
                return true;
            }
            //dostępna ilość większa od szukanej
            //-> sprawdzanie czy jest jedna dostawa na odpowiednim magazynie
            return sumaDost > ilosc && ilePozycji == 1;

        }

        /// <summary>
        /// Parses server response lines split on '|'. A line starting with B and then S or D
        /// reports missing stock or a missing delivery. Every B line goes to the not-loaded list as
        /// prefix;index;qty, though a B with another second field shows no message. An O line puts
        /// its four following fields in the loaded list, and anything else is shown as an error.
        /// </summary>
        private void RaportujZaimportowanaLinie(string[] odpowiedz) {
            foreach (var o in odpowiedz) {
                string[] od = o.Split('|');
                if (od[0] == "B") {
                    if (od[1] == "S") {
                        listBox1.Items.Add("Brak dostępnej ilości : " + od[2] + " " + od[3] + "    ilość: " + od[4]);
                    }
                    if (od[1] == "D") {
                        listBox1.Items.Add("Brak w dostawach : " + od[2] + " " + od[3] + "    ilość: " + od[4]);
                    }
                    listaNieWczytanych.Add(od[2] + ";" + od[3] + ";" + od[4]);
                }
                else if (od[0] == "O") {
                    listBox1.Items.Add("OK : " + od[1] + " " + od[2] + "    ilość: " + od[3]);
                    listaWczytanych.Add(od[1] + ";" + od[2] + ";" + od[3] + ";" + od[4]);
                }
                else {
                    listBox1.Items.Add("BŁĄD : " + od[1] + " " + od[2]);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls and reports through ReportProgress
        /// instead. Each line without PREFIKS goes straight to ImportujArtykulDoZwrotu, with no
        /// field checks, article lookup or delivery choice.
        /// </summary>
        private void bgwImport_DoWork(object sender, DoWorkEventArgs e) {
            StreamReader sr = new StreamReader(e.Argument.ToString());
            while (!sr.EndOfStream) {
                string str = sr.ReadLine();
                if (str.ToUpper().IndexOf("PREFIKS") == -1) {
                    string[] dane = str.Split(';');

                    string prefiks = dane[0];
                    string indeks = dane[1];
                    decimal ilosc = dane[2].ToDecimal();
                    string fadost = "";
                    if (dane.Length > 3) {
                        fadost = dane[3];
                    }
                    // Progress value 0 carries text that bgwImport_ProgressChanged does not
                    // display, since only value 1 is handled there.
                    bwImport.ReportProgress(0, prefiks + " " + indeks + "    ilość : " + ilosc + " " + fadost);
                    ImportujArtykulDoZwrotu(prefiks, indeks, ilosc, fadost);
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Runs on the UI thread, so it can fill the list box and the result lists. It handles only
        /// progress value 1, whose state is the server response array, parsed the same way as in
        /// RaportujZaimportowanaLinie.
        /// </summary>
        private void bgwImport_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            int stan = e.ProgressPercentage;
            if (e.ProgressPercentage == 1) {
                string[] odpowiedz = (string[])e.UserState;
                foreach (string o in odpowiedz) {
                    string[] od = o.Split('|');
                    if (od[0] == "B") {
                        if (od[1] == "S") {
                            listBox1.Items.Add("Brak dostępnej ilości : " + od[2] + " " + od[3] + "    ilość: " + od[4]);
                        }
                        if (od[1] == "D") {
                            listBox1.Items.Add("Brak w dostawach : " + od[2] + " " + od[3] + "    ilość: " + od[4]);
                        }
                        listaNieWczytanych.Add(od[2] + ";" + od[3] + ";" + od[4]);
                    }
                    else if (od[0] == "O") {
                        listBox1.Items.Add("OK : " + od[1] + " " + od[2] + "    ilość: " + od[3]);
                        listaWczytanych.Add(od[1] + ";" + od[2] + ";" + od[3] + ";" + od[4]);
                    }
                    else {
                        listBox1.Items.Add("BŁĄD : " + od[1] + " " + od[2]);
                    }
                }
            }
        }

        private void bgwImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            btExportImp.Enabled = true;
            btExportNieImp.Enabled = true;
            btZamknij.Enabled = true;
            listBox1.Items.Add("IMPORT ZAKOŃCZONY");
        }

        /// <summary>
        /// Semicolon-joined records ready to be written out. Nothing in this form clears them, so
        /// repeated imports in one window accumulate.
        /// </summary>
        List<string> listaWczytanych = new List<string>();
        List<string> listaNieWczytanych = new List<string>();
        private void ZapiszWynik(List<string> lista) {
            // Asks CLExport for a CSV path, and a null or empty path ends without writing. An
            // existing file at the path is overwritten, with one record per line.
            string sciezka = new CLExport().Export_SciezkaCSV("", true);
            if (string.IsNullOrEmpty(sciezka)) {
                return;
            }
            StreamWriter sw = new StreamWriter(sciezka, false);
            foreach (string rekord in lista) {
                sw.WriteLine(rekord);
            }
            sw.Close();
        }

        private void btExportImp_Click(object sender, EventArgs e) {
            ZapiszWynik(listaWczytanych);
        }

        private void btExportNieImp_Click(object sender, EventArgs e) {
            ZapiszWynik(listaNieWczytanych);
        }

        private void ImportujArtykulDoZwrotu(string prefiks, string indeks, decimal ilosc, string faDost) {
            ZWDostawa dostDb = new ZWDostawa();
            string[] odpowiedz = dostDb.ImportujArtykulDoZwrotu(prefiks, indeks, ilosc, faDost, Kontr_id, NrMagazynu, Dok_id,
                                  CLUzytkownik.Uzytkownik.Uzyt_id, _zwrotMM);
            // Called on the worker thread. Progress value 1 hands the server response to the UI
            // thread for parsing.
            bwImport.ReportProgress(1, odpowiedz);
        }


        private void btZamknij_Click(object sender, EventArgs e) {
            Close();
        }

        private enum TYP_DOK {
            DOSTAWA = 0,
            ZWROT = 1
        }
    }
}
