/*
 * Checks barcode scanning in delivery 200: counting a known code in check mode, refusing a bad
 * check digit, linking an unknown code to an article, adding a new position in add mode, and
 * printing labels. Skanuj follows the keyed-in path, typing into edKod and confirming, with
 * answers for any dialogs queued first. The label test prints through the system printer to a PDF
 * queue and reads the files back with pdftotext, so it depends on both being available.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>Barcode scanning and labels in the delivery window.</summary>
    public class SkanowanieTests : TestOknaDostawy
    {
        public SkanowanieTests() { Otworz("200"); }

        /// <summary>
        /// Puts the code in the text box and confirms it, the same path a scanner's keyed input
        /// takes.
        /// </summary>
        private void Skanuj(string kod)
        {
            Okna.Pole<TextBox>(_okno, "edKod").Text = kod;
            Okna.Kliknij(_okno, "btZatwierdzKod");
        }

        [Fact]
        public void CheckModeCountsAKnownCode_RefusesABadChecksum_AndLinksAnUnknownCode()
        {
            Okna.Kliknij(_okno, "btSkanuj");
            Assert.True(Okna.Pole<Panel>(_okno, "pSkan").Visible);
            // A known EAN-13 on the first row raises its count to 11, both in column 5 and in the
            // stored IloscWDostawie. In check mode the add-scan button stays disabled.
            Skanuj("5901234123457");
            Assert.Equal("11", Pozycje.Items[0].SubItems[5].Text);
            Assert.Equal(11m, new CLDokumentDostawy(200).Lista_Pozycji[1].IloscWDostawie);
            Assert.False(Okna.Pole<ToolStripItem>(_okno, "btDodajSkan").Enabled);

            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty));
            // The same digits with a different last digit fail the EAN-13 check digit, so only a
            // message is shown.
            Skanuj("5901234123458");
            Assert.Equal("[komunikat 1456]", _komunikaty.Single());

            // Picks the list row whose second column is 2001 and confirms.
            Action<Form> wybierz2001 = f =>
            {
                Okna.Kontrolka<ListView>(f, "lvLista").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "2001").Selected = true;
                Okna.Kliknij(f, "btWybierz");
            };
            // For an unknown code, the answers are Yes to link it, choose article 2001, then OK.
            // The scanned text has a leading part before the 13 digits, and the assert below finds
            // the link by the 13 digits alone. Row 3's count becomes 3.
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes), wybierz2001, Okna.Wynik(DialogResult.OK));
            Skanuj("MP5012345678900");
            Assert.Equal("CD|2001", new Zwrotnica.ZWArtykul().ZwrocPrefiksIndeksKodKreskowy("5012345678900"));
            Assert.Equal("3", Pozycje.Items[2].SubItems[5].Text);

            // A code still linked to a removed article can't be linked again: the scan stops there.
            Baza.Dodaj("kody_kreskowe", "kod", "4012345678901", "art_id", 99);
            // Answers are queued as if the link would go ahead, but the scan stops at a message
            // and row 3 keeps its count.
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes), wybierz2001, Okna.Wynik(DialogResult.OK, _komunikaty));
            Skanuj("4012345678901");
            Assert.Equal("[komunikat 2236]", _komunikaty.Last());
            Assert.Equal("3", Pozycje.Items[2].SubItems[5].Text);

            // Collects the scan details of the first row as columns 1 and 2 joined. One entry, 1K,
            // is expected.
            string[] skany = null;
            Pozycje.Items[0].Selected = true;
            Okna.Odpowiedz(f =>
            {
                skany = Okna.Kontrolka<ListView>(f, "lvSkany").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + i.SubItems[2].Text).ToArray();
                f.Close();
            });
            Okna.Kliknij(_okno, "btSzczegolySkan");
            Assert.Equal(new[] { "1K" }, skany);
        }

        [Fact]
        public void AddModeAddsTheScannedArticleAsANewPosition()
        {
            // Add mode with quantity 2: the save dialog is answered, and the scan appends a fourth
            // position with index 2001 and quantity 2.
            Okna.Kliknij(_okno, "btDodajSkan");
            Okna.Pole<NumericUpDown>(_okno, "edIloscSkan").Value = 2;
            Okna.Odpowiedz(f => Okna.Kliknij(f, "btZapisz"));
            Skanuj("4006381333931");
            Assert.Equal(4, Pozycje.Items.Count);
            Assert.Equal(new[] { "2001", "2" }, new[] { Pozycje.Items[3].SubItems[3].Text, Pozycje.Items[3].SubItems[4].Text });
        }
    
        [Fact]
        public void LabelsArePrintedForTheCheckedPositionsInTheChosenCount()
        {
            // The PDF queue (cups-pdf) writes each printed job to its own file in ~/PDF.
            string katalog = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Lists the PDFs now in the queue folder, or none while the folder does not exist.
            Func<string[]> pliki = () => Directory.Exists(katalog) ? Directory.GetFiles(katalog, "*.pdf") : new string[0];
            // A snapshot taken before printing, so only files from this run are counted.
            var przed = pliki();
            string[] wiersze = null;
            Okna.Odpowiedz(f =>
            {
                var lista = Okna.Pole<ContainerListView>(f, "clvPozycje");
                // Records each row's index, barcode and check state before any change. Then it
                // checks the first row and unchecks the second.
                wiersze = lista.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[2].Text + " " + i.SubItems[5].Text + " " + i.CheckBoxState).ToArray();
                lista.Items[0].CheckBoxState = CheckState.Checked;
                lista.Items[1].CheckBoxState = CheckState.Unchecked;
                lista.Items[0].Selected = true;
                // The double-click opens a count dialog, answered with 2. The handler is invoked
                // directly through Okna.Wywolaj.
                Okna.Odpowiedz(g => { Okna.Kontrolka<NumericUpDown>(g, "edIlosc").Value = 2; Okna.Kliknij(g, "btOK"); });
                Okna.Wywolaj(f, "clvPozycje_DoubleClick", null, EventArgs.Empty);
                Assert.Equal("PDF", Okna.Kontrolka<ComboBox>(f, "cbDrukarka").Text);
                Okna.Kliknij(f, "btDrukuj");
                Okna.Kliknij(f, "btZamknij");
            });
            Okna.Kliknij(_okno, "btWydruk");
            Assert.Equal(new[] { "1001 5901234123457 Unchecked", "1002  Checked", "2001 4006381333931 Checked" }, wiersze);
            // Polls up to 150 times every 100 ms (15 s) until two new files appear. It then waits
            // one more second so the files are complete before they are read.
            for (int i = 0; i < 150 && pliki().Except(przed).Count() < 2; i++) System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(1000);
            var nowe = pliki().Except(przed).ToList();
            Assert.Equal(2, nowe.Count);
            // Every text line of a 60x40 mm label lies within its 40 mm (113.4 pt) height.
            foreach (var plik in nowe)
            {
                // pdftotext -bbox prints each word with its box. The regex pairs each word's yMax
                // with its text, and ToDictionary throws if a word repeats in one file.
                var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-bbox \"" + plik + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                var dolneKrawedzie = System.Text.RegularExpressions.Regex.Matches(pdftotext.StandardOutput.ReadToEnd(), "<word [^>]*yMax=\"([0-9.]+)\"[^>]*>([^<]*)<")
                    .Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[2].Value, m => decimal.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture));
                // Every label file must contain the first row's barcode.
                Assert.Contains("5901234123457", dolneKrawedzie.Keys);
                Assert.All(dolneKrawedzie.Values, y => Assert.InRange(y, 0m, 113.4m));
            }
        }
    }
}
