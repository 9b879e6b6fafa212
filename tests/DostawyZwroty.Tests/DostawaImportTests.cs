/*
 * Exercises the delivery window that the base class opens on document 200: CSV import in simple
 * and advanced mode, export of positions and surpluses, linear margin, the differences report, the
 * matching and not-checked commands, and the change history. Every dialog the window raises is
 * answered by actions queued with Okna.Odpowiedz before the click that raises them, one action per
 * dialog in the order the dialogs appear. Each test writes its files into its own temporary
 * folder, which the constructor creates and Dispose removes with all its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>The delivery window's import, export, margin, differences, status and history.</summary>
    public class DostawaImportTests : TestOknaDostawy
    {
        /// <summary>
        /// A fresh GUID per test instance keeps generated files apart between tests, such as the
        /// _bledy and _braki reports written beside the input.
        /// </summary>
        private readonly string _katalog = Path.Combine(Path.GetTempPath(), "dostawy-testy-" + Guid.NewGuid().ToString("N"));

        public DostawaImportTests()
        {
            Directory.CreateDirectory(_katalog);
            Otworz("200");
        }

        public override void Dispose()
        {
            Directory.Delete(_katalog, true);
            base.Dispose();
        }

        /// <summary>
        /// Column 3 of a row holds the article index, so this lists the positions' indexes in row
        /// order.
        /// </summary>
        private List<string> Indeksy => Pozycje.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[3].Text).ToList();

        private string Plik(string nazwa, params string[] linie)
        {
            string p = Path.Combine(_katalog, nazwa);
            // Files are written with Encoding.Default, the same encoding the tests read back with,
            // so headers such as ILOŚĆ keep their letters.
            File.WriteAllLines(p, linie, Encoding.Default);
            return p;
        }

        private static Action<Form> Przycisk(string nazwa) => f => Okna.Kliknij(f, nazwa);

        [Fact]
        public void SimpleImportAddsKnownLines_WritesRejectedOnes_AndCanCreateAnUnknownArticle()
        {
            // Line by line: AB;1001 is imported. CD;2001;x has a bad quantity. XX;USL is a service
            // and goes to the _braki file. ZZ;9999 is unknown, so the Yes answer creates it
            // through the article form. CD;2001;1 has too few fields. CD;2002 is made inactive
            // just below. The queued answers follow this order and end with two message boxes.
            string plik = Plik("dost.csv", "PREFIKS;INDEKS;ILOŚĆ;CENA", "AB;1001;2;11,50", "CD;2001;x;1", "XX;USL;1;5", "ZZ;9999;3;4", "CD;2001;1", "CD;2002;1;1");
            Baza.Wiersz("artykuly", "indeks", "2002")["aktywny"] = "N";
            var komunikaty = new List<string>();
            Okna.Odpowiedz(Przycisk("btProsty"), Okna.Plik(plik), Okna.Wynik(DialogResult.Yes), f =>
            {
                Assert.Equal("ZZ", Okna.Kontrolka<TextBox>(f, "edPrefiks").Text);
                Okna.Kliknij(f, "btZapisz");
            }, Okna.Wynik(DialogResult.OK, komunikaty), Okna.Wynik(DialogResult.OK, komunikaty));
            Okna.Kliknij(_okno, "btImport");

            // The three existing rows stay first, and the imported ones follow in file order: 1001
            // and then the newly created 9999.
            Assert.Equal(new[] { "1001", "1002", "2001", "1001", "9999" }, Indeksy);
            Assert.Equal(2, komunikaty.Count);
            var bledy = File.ReadAllLines(Path.Combine(_katalog, "dost_bledy.csv"), Encoding.Default);
            // Each rejected line is written as the original line, then '-->' and the reason, so
            // the part before the marker must equal the input line.
            Assert.Equal(new[] { "CD;2001;x;1", "CD;2001;1", "CD;2002;1;1" }, bledy.Select(l => l.Substring(0, l.IndexOf("-->"))));
            Assert.EndsWith("Nieprawidłowa ilość pól względem nagłówka", bledy[1]);
            Assert.EndsWith("Artykuł nieaktywny", bledy[2]);
            Assert.Equal(new[] { "XX;USL;1;5--> Nie można dodać usługi" }, File.ReadAllLines(Path.Combine(_katalog, "dost_braki.csv"), Encoding.Default));

            // An upper-case extension is kept as it is in the error file's name, and the imported
            // file itself is left with its two lines.
            string duze = Plik("DODATKI.CSV", "PREFIKS;INDEKS;ILOŚĆ;CENA", "CD;2001;x;1");
            Okna.Odpowiedz(Przycisk("btProsty"), Okna.Plik(duze), Okna.Wynik(DialogResult.OK));
            Okna.Kliknij(_okno, "btImport");
            Assert.Equal(2, File.ReadAllLines(duze, Encoding.Default).Length);
            Assert.True(File.Exists(Path.Combine(_katalog, "DODATKI_bledy.CSV")));
        }

        [Fact]
        public void ImportRefusesAFileWithUnknownOrMissingColumns()
        {
            var komunikaty = new List<string>();
            // ILOSC without Polish letters is just as unknown as RABAT, and both are named in one
            // message. The second file lacks the quantity column altogether.
            Okna.Odpowiedz(Przycisk("btProsty"), Okna.Plik(Plik("a.csv", "PREFIKS;INDEKS;ILOSC;CENA;RABAT", "AB;1001;1;1;0")), Okna.Wynik(DialogResult.OK, komunikaty),
                Przycisk("btProsty"), Okna.Plik(Plik("b.csv", "PREFIKS;INDEKS;CENA", "AB;1001;1")), Okna.Wynik(DialogResult.OK, komunikaty));
            Okna.Kliknij(_okno, "btImport");
            Okna.Kliknij(_okno, "btImport");
            Assert.Contains("RABAT", komunikaty[0]);
            Assert.Contains("ILOSC", komunikaty[0]);
            Assert.Contains("Wymagane pola", komunikaty[1]);
            // Neither refused file adds a row to the three positions of document 200.
            Assert.Equal(3, Pozycje.Items.Count);
        }

        [Fact]
        public void AdvancedImportMapsColumnsAndSupplierSymbols_AndReusesTheMappingNextTime()
        {
            string plik = Plik("fa.csv", "SYMBOL;ILOŚĆ;CENA", "S-77;4;8,00");
            Action<Form> wybierzArtykul = f =>
            {
                var lista = Okna.Kontrolka<ListView>(f, "lvLista");
                lista.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "2001").Selected = true;
                Okna.Kliknij(f, "btWybierz");
            };
            Okna.Odpowiedz(Przycisk("btZaawansowany"), f =>
            {
                // These are queued from inside the advanced form, so they answer the file dialog
                // and the article picker that the form's own buttons open.
                Okna.Odpowiedz(Okna.Plik(plik), wybierzArtykul);
                Okna.Kliknij(f, "btWybierzPlik");
                Okna.Kliknij(f, "btWybierzArtykul");
                Okna.Kliknij(f, "btImportuj");
            });
            Okna.Kliknij(_okno, "btImport");
            Assert.Equal(new[] { "1001", "1002", "2001", "2001" }, Indeksy);
            // Picking 2001 for S-77 stored a mapping. Looked up here with the value 10, it gives
            // the prefix and index joined by '|'.
            Assert.Equal("CD|2001", new Zwrotnica.ZWDostawa().ZwrocArtykulNaPodstawieSymbolu(10, "S-77"));

            Okna.Odpowiedz(Przycisk("btZaawansowany"), f =>
            {
                // No article picker is queued this time: the stored S-77 mapping supplies 2001
                // without asking.
                Okna.Odpowiedz(Okna.Plik(plik));
                Okna.Kliknij(f, "btWybierzPlik");
                Okna.Kliknij(f, "btImportuj");
            });
            Okna.Kliknij(_okno, "btImport");
            Assert.Equal(new[] { "1001", "1002", "2001", "2001", "2001" }, Indeksy);

            // An empty header cell keeps the later columns in place, and a file's own prefix and
            // index are not overwritten by the symbol's mapping.
            string wlasne = Plik("fa2.csv", "PREFIKS;INDEKS;;ILOŚĆ;CENA;SYMBOL", "AB;1002;uwaga;6;7,00;S-77");
            Okna.Odpowiedz(Przycisk("btZaawansowany"), f =>
            {
                Okna.Odpowiedz(Okna.Plik(wlasne));
                Okna.Kliknij(f, "btWybierzPlik");
                Okna.Kliknij(f, "btImportuj");
            });
            Okna.Kliknij(_okno, "btImport");
            // Row 5 is the new one. Columns 3, 4 and 6 show 1002, quantity 6 and price 7,00, so
            // the unnamed column was skipped and S-77's 2001 did not replace the file's own index.
            Assert.Equal(new[] { "1002", "6", "7,00" }, new[] { 3, 4, 6 }.Select(i => Pozycje.Items[5].SubItems[i].Text.Trim()));

            // A symbol with a prefix but no index column saves no mapping; the import then asks for the index.
            var komunikaty = new List<string>();
            Okna.Odpowiedz(f =>
            {
                Okna.Kliknij(f, "btZaawansowany");
                // The choice form is closed by hand if btZaawansowany left it open, so that the
                // queue moves on to the advanced form.
                if (f.DialogResult == DialogResult.None) f.Close();
            }, f =>
            {
                Okna.Kliknij(f, "btWybierzPlik");
                Okna.Kliknij(f, "btImportuj");
            }, Okna.Plik(Plik("fa3.csv", "SYMBOL;PREFIKS;ILOŚĆ;CENA", "S-78;AB;1;2,00")), Okna.Wynik(DialogResult.OK, komunikaty));
            Okna.Kliknij(_okno, "btImport");
            Assert.Contains("Wymagane pola", komunikaty.Single());
        }

        [Fact]
        public void ExportsPositionsAndSurplusesAsWellFormedCells()
        {
            Okna.Odpowiedz(Okna.Plik(Path.Combine(_katalog, "poz.csv")));
            Okna.Kliknij(_okno, "btExportPoz");
            // Prefix, index and document quantity are written as ="..." so that a spreadsheet
            // keeps them as text, while delivered quantity and price stay plain numbers.
            Assert.Equal(new[] { "Prefiks;Indeks;Il z dokumentu;Il w dost.;cena", "=\"AB\";=\"1001\";=\"10\";10;12,50", "=\"AB\";=\"1002\";=\"4\";3;85,00", "=\"CD\";=\"2001\";=\"0\";2;9,90" },
                File.ReadAllLines(Path.Combine(_katalog, "poz.csv"), Encoding.Default));

            CLUzytkownik.Uzytkownik = new CLUzytkownik(2);
            Okna.Odpowiedz(Okna.Plik(Path.Combine(_katalog, "plusy.csv")));
            Okna.Kliknij(_okno, "btExportPlusow");
            // Only 2001 has more delivered (2) than on the document (0), so it is the single
            // surplus line.
            Assert.Equal(new[] { "Prefiks;Indeks;Ilosc", "=\"CD\";=\"2001\";=\"2\"" }, File.ReadAllLines(Path.Combine(_katalog, "plusy.csv"), Encoding.Default));
        }

        [Fact]
        public void LinearMarginSetsTheSalePricesOfEveryPosition()
        {
            // At 50% the sale price is the purchase price divided by 1 − 0,50, so 12,50 gives 25,
            // 85,00 gives 170 and 9,90 gives 19,8. The Yes answers the confirmation.
            Okna.Odpowiedz(f => { Okna.Kontrolka<NumericUpDown>(f, "edMarza").Value = 50; Okna.Kliknij(f, "btOK"); }, Okna.Wynik(DialogResult.Yes));
            Okna.Kliknij(_okno, "btMarzaLiniowa");
            Assert.Equal(new[] { 25m, 170m, 19.8m }, new CLDokumentDostawy(200).Lista_Pozycji.Values.Select(p => p.UstalonaCenaZbytu));
            Assert.Equal(3, Pozycje.Items.Count);
        }

        [Fact]
        public void DifferencesReportListsShortagesAndSurplusesAndExportsThem()
        {
            string[][] listy = null;
            string plik = Path.Combine(_katalog, "roznice.csv");
            // Quantities are stored with a dot and shown with a comma. Position 2 now has 4,5 on
            // the document against 3 delivered, a shortage of 1,5. Position 1 has 10,5 delivered
            // against 10, a surplus of 0,5. Position 3, with 0 on the document, lands in the
            // other-surpluses list showing 2,5 and an empty difference.
            Baza.Wiersz("pozycje", "poz_id", 2)["ilosc_dok"] = "4.5";
            Baza.Wiersz("pozycje", "poz_id", 3)["ilosc_dost"] = "2.5";
            Baza.Wiersz("pozycje", "poz_id", 1)["ilosc_dost"] = "10.5";
            Okna.Odpowiedz(f =>
            {
                listy = new[] { "clvBraki", "clvPlusy", "clvPlusyInne" }.Select(n => Okna.Pole<ContainerListView>(f, n).Items.Cast<ContainerListViewItem>()
                    .Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text).ToArray()).ToArray();
                Okna.Odpowiedz(Okna.Plik(plik));
                Okna.Kliknij(f, "btEksport");
                f.Close();
            });
            Okna.Kliknij(_okno, "btRozniceDostaw");
            Assert.Equal(new[] { "AB 1002 4,5 1,5" }, listy[0]);
            Assert.Equal(new[] { "AB 1001 10 0,5" }, listy[1]);
            Assert.Equal(new[] { "CD 2001 2,5  " }, listy[2]);
            // The export replaces the chosen extension with .xls and writes tab-separated cells
            // ending with the supplier invoice number.
            Assert.Contains("AB\t1002\t4,5\t1,5\tFV/2026/0101", File.ReadAllText(Path.ChangeExtension(plik, "xls")));
        }

        [Fact]
        public void MatchingAndNotCheckedSetTheDeliveredQuantities()
        {
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes));
            // Once confirmed, the matching command copies each document quantity into the
            // delivered one: 10, 4 and 0.
            Okna.Kliknij(_okno, "cmiDostawaZgodna");
            Assert.Equal(new[] { 10m, 4m, 0m }, new CLDokumentDostawy(200).Lista_Pozycji.Values.Select(p => p.IloscWDostawie));
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes));
            Okna.Kliknij(_okno, "cmiDostawaNieSprawdzona");
            // The not-checked command resets the delivered column (5) to 0 on every row.
            Assert.Equal(new[] { "0", "0", "0" }, Pozycje.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[5].Text));
        }

        [Fact]
        public void ChangeLogListsTheStoredChanges()
        {
            Okna.Pole<TextBox>(_okno, "edUwagi").Text = "nowe";
            Okna.Kliknij(_okno, "btZapisz");
            // The window is reopened the way the program start opens it, so the history is read
            // from the saved data.
            var okno = Okna.Pokaz(Program.OknoDostawy(new[] { "dostawa", "200" }));
            string[] wiersze = null;
            Okna.Odpowiedz(f =>
            {
                wiersze = Okna.Kontrolka<ListView>(f, "lvLista").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[3].Text).ToArray();
                f.Close();
            });
            Okna.Kliknij(okno, "btHistoria");
            okno.Dispose();
            // Each row reads field|old|new. The notes were empty before the change, so the old
            // value is blank.
            Assert.Equal(new[] { "uwagi||nowe" }, wiersze);
        }
    }
}
