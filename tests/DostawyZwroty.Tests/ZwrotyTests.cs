/*
 * Tests importing returns from CSV onto a return document, choosing the source delivery for one
 * return line, validating a correction file's header, and matching supplier corrections to return
 * lines. Each test works in its own temporary folder, created in the constructor and deleted with
 * its contents in Dispose. Dispose also asserts that no unexpected dialog appeared. Plik writes
 * fixture lines in the encoding each reader expects: the system default for the import and code
 * page 1250 for corrections.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.DostawyZwroty.Utilities;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.DostawyZwroty;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>Return import and source deliveries and the correction-file classes.</summary>
    public class ZwrotyTests : IDisposable
    {
        private readonly string _katalog = Path.Combine(Path.GetTempPath(), "zwroty-testy-" + Guid.NewGuid().ToString("N"));

        public ZwrotyTests()
        {
            Okna.Przygotuj();
            Directory.CreateDirectory(_katalog);
        }

        public void Dispose()
        {
            Directory.Delete(_katalog, true);
            Assert.Empty(Okna.Nieoczekiwane);
        }

        /// <summary>
        /// Writes the lines with the given encoding and returns the full path.
        /// </summary>
        private string Plik(string nazwa, Encoding kodowanie, params string[] linie)
        {
            string p = Path.Combine(_katalog, nazwa);
            File.WriteAllLines(p, linie, kodowanie);
            return p;
        }

        [Fact]
        public void ReturnImportChecksEachLine_SpreadsOverChosenDeliveries_AndExportsBothLists()
        {
            // A return document for contractor 10, importing into warehouse 2.
            var dok = new CLDokumentWZZwrotu(10);
            var okno = Okna.Pokaz(new FmImportDostawaZwrot(10, dok, false));
            Okna.Kontrolka<ComboBox>(okno, "cbMagazyn").SelectedValue = 2;
            string plik = Plik("zwrot.csv", Encoding.Default, "PREFIKS;INDEKS;ILOŚĆ", "CD;2001;3", "AB;1001;5", "ZZ;1;1", "AB;1002;1", "CD;2001;30;FV/2026/0007");
            // Answers in order: the file to open, the delivery chooser where the second of two
            // deliveries is picked, then an OK and a Yes for the prompts that follow.
            Okna.Odpowiedz(Okna.Plik(plik), f =>
            {
                var lista = Okna.Pole<ContainerListView>(f, "clvDostawy");
                Assert.Equal(new[] { "PZ/1/2026", "PZ/2/2026" }, lista.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[1].Text));
                lista.Items[1].Selected = true;
                Okna.Kliknij(f, "btWybierz");
            }, Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.Yes));
            Okna.Kliknij(okno, "btImport");
            var log = Okna.Kontrolka<ListBox>(okno, "listBox1").Items.Cast<string>().ToList();
            // The 5 units of 1001 are logged as 4 and 1 on separate lines, the unknown article is
            // named, and the request for 30 of 2001 finds too little. Only 3, 4 and 1 reach
            // zwroty_pozycje.
            Assert.Equal(new[] { "OK : CD 2001    ilość: 3", "OK : AB 1001    ilość: 4", "OK : AB 1001    ilość: 1", "Brak artykułu: ZZ1", "Brak dostępnej ilości : CD 2001    ilość: 30", "IMPORT ZAKOŃCZONY" }, log);
            Assert.Equal(new[] { "3", "4", "1" }, Baza.Wiersze("zwroty_pozycje", "dok_id", dok.DokWZD_id).Select(r => r["ilosc"].ToString()));

            // Each export asks for a path. The imported list writes the invoice column, and the
            // other list keeps the line that failed.
            Okna.Odpowiedz(Okna.Plik(Path.Combine(_katalog, "imp.csv")));
            Okna.Kliknij(okno, "btExportImp");
            Okna.Odpowiedz(Okna.Plik(Path.Combine(_katalog, "nieimp.csv")));
            Okna.Kliknij(okno, "btExportNieImp");
            Assert.Contains("AB;1001;4;FV/2026/0001", File.ReadAllText(Path.Combine(_katalog, "imp.csv"), Encoding.Default));
            Assert.Contains("CD;2001;30", File.ReadAllText(Path.Combine(_katalog, "nieimp.csv"), Encoding.Default));
            okno.Dispose();
        }

        [Fact]
        public void TheReturnLineTakesTheChosenSourceDelivery()
        {
            // The first answer confirms the chooser's current choice, and the second sets a
            // returned quantity of 2. The form's public fields then carry the source receipt,
            // invoice, quantity, price and contractor.
            var okno = Program.OknoPozycjiZwrotu(10, 3);
            Okna.Odpowiedz(f =>
            {
                Okna.Kliknij(f, "btWybierz");
            }, f =>
            {
                Okna.Kontrolka<NumericUpDown>(f, "edIloscZwracana").Value = 2;
                Okna.Kliknij(f, "btZapisz");
            });
            Assert.Equal(DialogResult.OK, okno.ShowDialog());
            Assert.Equal("PZ/2/2026", okno.dokDostNumer);
            Assert.Equal("FV/2026/0007", okno.faktura);
            Assert.Equal(2m, okno.iloscDok);
            Assert.Equal(7.90m, okno.cenaZakupu);
            Assert.Equal("AUTOPART", okno.Kontrahent.Skrot);
            okno.Dispose();
        }

        [Fact]
        public void OnlyACorrectionFileWithTheNamedHeaderIsValid()
        {
            // The header must name every column exactly. A file whose last column is named
            // differently fails, and so does an empty one.
            var win1250 = Encoding.GetEncoding(1250);
            var naglowek = "Prefiks;Indeks;Ilość przed;Ilość po;Ilość skorygowana;Cena;Nazwa;Nr faktury";
            var dekorator = new FileImportDecorator();
            Assert.True(dekorator.IsImportedFileValid(Plik("ok.csv", win1250, naglowek, "AB;1001;5;3;-2;10;Filtr;FV/1")));
            Assert.False(dekorator.IsImportedFileValid(Plik("kolumny.csv", win1250, "Prefiks;Indeks;Ilość przed;Ilość po;Ilość skorygowana;Cena;Nazwa;Faktura")));
            Assert.False(dekorator.IsImportedFileValid(Plik("pusty.csv", win1250, "")));
        }

        [Fact]
        public void CorrectionsAreMatchedToReturnLinesByPrefixIndexAndInvoice()
        {
            var dok = new CLDokumentWZZwrotu(10);
            var zwd = new ZWDostawa();
            // Two return lines: 3 of CD 2001 with no invoice, and 2 of AB 1001 with an invoice.
            zwd.ImportujArtykulDoZwrotu("CD", "2001", 3, "", 10, 1, dok.DokWZD_id, 1, false);
            zwd.ImportujArtykulDoZwrotu("AB", "1001", 2, "FV/2026/0001", 10, 1, dok.DokWZD_id, 1, false);
            var import = new ImportPositionForZD(new ZWPozycje(), 10, new CLKomunikaty());
            // Three corrections: one for CD 2001, and two for AB 1001, one naming a different
            // invoice and one correcting by zero.
            var korekty = new[]
            {
                new CLDelivererCorrection { Prefix = "CD", Index = "2001", InvoiceNumber = "FV/2026/0007", Price = 7.90m, QuantityCorrected = -3, QuantityAfterCorrection = 1 },
                new CLDelivererCorrection { Prefix = "AB", Index = "1001", InvoiceNumber = "FV/2026/0007", Price = 11m, QuantityCorrected = -2 },
                new CLDelivererCorrection { Prefix = "AB", Index = "1001", InvoiceNumber = "FV/2026/0001", Price = 11m, QuantityCorrected = 0 },
            };
            // Only CD 2001 is matched and takes the correction's invoice as its NumerSp. One line
            // is recorded as used, and both AB 1001 corrections are reported as not imported.
            var pozycje = import.GetPositions(korekty, new[] { dok.DokWZD_id }).ToList();
            Assert.Equal(new[] { "CD 2001 FV/2026/0007" }, pozycje.Select(p => p.Prefiks + " " + p.Indeks + " " + p.NumerSp));
            Assert.Single(import.UsedPosition);
            Assert.Equal(new[] { "1001", "1001" }, import.NotImportedPositions(korekty).Select(k => k.Index));
        }
    }
}
