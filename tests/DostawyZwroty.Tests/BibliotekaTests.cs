/*
 * Drives three small dialogs through Okna: each test queues an action with Okna.Odpowiedz, then
 * opens the form with ShowDialog, and the queued action clicks and reads the form while it is
 * modal and then closes it. The results are checked afterwards on the same form object, because
 * ShowDialog hides the form rather than disposing it, so its controls and getters still answer.
 */
using System.IO;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    public class BibliotekaTests
    {
        public BibliotekaTests() { Okna.Przygotuj(); }

        [Fact]
        public void InfoRZO_ListsEntriesAndCopiesThemToTheClipboard()
        {
            // Fields are split on '|'. The second field is a DateTime tick count, and the last is
            // the quantity, which is listed with its decimal comma as written.
            string wpis = "AUTOPART|638000000000000000|33|pilne|Kowalski Jan|2,5";
            var f = new FmInfoRZO(new[] { wpis, "EUROPARTS|638100000000000000|16|brak|Nowak Anna|1" }, "AB", "123");
            string schowek = null;
            Okna.Odpowiedz(fm =>
            {
                Okna.Kliknij(fm, "btSchowek");
                schowek = Clipboard.GetText();
                fm.Close();
            });
            f.ShowDialog();
            var clv = Okna.Kontrolka<ContainerListView>(f, "tvRZO");
            Assert.Equal(2, clv.Items.Count);
            Assert.Equal("X", clv.Items[0].SubItems[0].Text);
            Assert.Equal("", clv.Items[1].SubItems[0].Text);
            Assert.Equal("2,5", clv.Items[0].SubItems[3].Text);
            // The expected dates are built with DateTime.ToString rather than written out, so the
            // expectation follows the machine's culture.
            string data = new System.DateTime(638000000000000000).ToString();
            // The clipboard holds a header row and then one row per entry, with cells joined by
            // ';' and rows ended by '\n'. Only the first entry carries X under Specjalna.
            Assert.Equal("Specjalna;Kontrahent;Data utworzenia;Ilość;Uwagi;Utworzył\nX;AUTOPART;" + data + ";2,5;pilne;Kowalski Jan\n"
                + ";EUROPARTS;" + new System.DateTime(638100000000000000) + ";1;brak;Nowak Anna\n", schowek);
        }

        [Fact]
        public void ListaDokumentow_ReturnsTheSelectedPZ_AndStaysOpenWithoutSelection()
        {
            var f = new FmListaDokumentow("AUTOPART", Program.DokumentyPZ(10));
            var clv = Okna.Kontrolka<ContainerListView>(f, "clvPZ");
            bool otwartaBezWyboru = false;
            Okna.Odpowiedz(fm =>
            {
                Okna.Kliknij(fm, "btWybierz");
                // The first click comes with no row selected, so the dialog must stay visible with
                // DialogResult still None. Only the second click, after row 1 is selected, closes
                // it with OK.
                otwartaBezWyboru = fm.Visible && fm.DialogResult == DialogResult.None;
                Assert.Equal("Nowak Anna", clv.Items[1].SubItems[3].Text);
                clv.Items[1].Selected = true;
                Okna.Kliknij(fm, "btWybierz");
            });
            Assert.Equal(DialogResult.OK, f.ShowDialog());
            Assert.True(otwartaBezWyboru);
            Assert.Equal(2, clv.Items.Count);
            Assert.Equal("PZ/2/2026", f.ZwrocWybranyDokumentPZ()["numer"]);
        }

        [Fact]
        public void AktualizacjaCen_ReturnsTheChoices()
        {
            var f = new FmAktualizacjaCen();
            Okna.Odpowiedz(fm =>
            {
                Okna.Kontrolka<CheckBox>(fm, "chbCenyBazowe").Checked = true;
                Okna.Kontrolka<CheckBox>(fm, "chbAktualizacjaZamowien").Checked = true;
                Okna.Kontrolka<RadioButton>(fm, "rbZamSpecjalne").Checked = true;
                Okna.Kliknij(fm, "btZapisz");
            });
            Assert.Equal(DialogResult.OK, f.ShowDialog());
            Assert.True(f.ZwrocAktualizacjaCenBazowychPZ());
            // 'S' comes from ticking order updating together with rbZamSpecjalne. The getter reads
            // the check box live, so unchecking it after the dialog has closed turns the answer
            // into 'N'.
            Assert.Equal('S', f.ZwrocAktualizacjeZamowien());
            Okna.Kontrolka<CheckBox>(f, "chbAktualizacjaZamowien").Checked = false;
            Assert.Equal('N', f.ZwrocAktualizacjeZamowien());
        }
    }
}
