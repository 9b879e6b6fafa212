/*
 * Covers making PZ receipts from the delivery window: partial and final PZ, refusals for a
 * negative margin and for a cash PZ without enough cash, receiving a PwM document, the
 * warehouse-check mark and its undo, and receiving during checking. Tests queue Tak for the
 * confirmation and Szczegoly for the detail dialog that follows. They then read receipt numbers
 * from pozycje, stock from magazyny_art, and status from a freshly loaded CLDokumentDostawy. The
 * constructor opens no window, so each test opens its own delivery and mode, and some switch the
 * current user before clicking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>PZ receipts, the warehouse check and receiving during checking.</summary>
    public class PZTests : TestOknaDostawy
    {
        /// <summary>
        /// Answers a confirmation with Yes.
        /// </summary>
        private static Action<Form> Tak => Okna.Wynik(DialogResult.Yes);
        /// <summary>
        /// Records the detail dialog's title in _komunikaty and closes it with OK. The title
        /// carries the PZ value that tests check.
        /// </summary>
        private Action<Form> Szczegoly => f => { _komunikaty.Add(f.Text); Okna.Kliknij(f, "btOK"); };
        /// <summary>
        /// A position's receipt number, empty while it has none.
        /// </summary>
        private static string NumerPZ(int poz_id) => Baza.Wiersz("pozycje", "poz_id", poz_id)["numer_pz"].ToString();
        /// <summary>
        /// Stock of an article in the given warehouse number. First throws when the article has no
        /// row there.
        /// </summary>
        private static decimal Stan(int art_id, int magazyn) =>
            Baza.Wiersze("magazyny_art", "art_id", art_id).First(m => m["nr_magazynu"].ToInt() == magazyn)["stan"].ToDecimal();

        [Fact]
        public void PartialPZReceivesTheCheckedRows_FinalPZTheRestAndClosesTheDelivery()
        {
            Otworz("200");
            // Only the checked first row goes on the partial PZ. Its title ends with a value of
            // 153,75, the other two positions keep empty numbers, and the delivery stays at status
            // C.
            Pozycje.Items[0].CheckBoxState = CheckState.Checked;
            Okna.Odpowiedz(Tak, Szczegoly);
            Okna.Kliknij(_okno, "cmiCzesciowePZ");
            Assert.EndsWith("wartość 153,75 PLN", _komunikaty.Single());
            Assert.Equal(new[] { "PZ/4/2026", "", "" }, new[] { 1, 2, 3 }.Select(NumerPZ));
            Assert.Equal("PZ/4/2026", Pozycje.Items[0].SubItems[11].Text);
            Assert.Equal(30m, Stan(1, 1));
            Assert.Equal('C', new CLDokumentDostawy(200).Status);

            // The final PZ takes both remaining positions under one new number, moves the delivery
            // to W and shows the pPZ panel.
            Okna.Odpowiedz(Tak, Szczegoly);
            Okna.Kliknij(_okno, "cmiZakonczPZ");
            Assert.Equal(new[] { "PZ/4/2026", "PZ/5/2026", "PZ/5/2026" }, new[] { 1, 2, 3 }.Select(NumerPZ));
            Assert.Equal(23m, Stan(2, 1));
            Assert.Equal('W', new CLDokumentDostawy(200).Status);
            Assert.True(Okna.Pole<Panel>(_okno, "pPZ").Visible);
        }

        [Fact]
        public void NegativeMarginNeedsTheDCMRight_AndACashPZNeedsTheCashInTheDesk()
        {
            Otworz("200");
            // Raising the second row's purchase price to 200,00 creates a negative margin. Under
            // user 2 the partial PZ is then refused with a negative-margin message and gets no
            // number.
            Pozycje.Items[1].Selected = true;
            Okna.Odpowiedz(f =>
            {
                Okna.Kontrolka<TextBox>(f, "edCenaZakupu").Text = "200,00";
                Okna.Kliknij(f, "btZapisz");
            });
            Okna.Kliknij(_okno, "btEdytuj");
            CLUzytkownik.Uzytkownik = new CLUzytkownik(2);
            Pozycje.Items[0].CheckBoxState = CheckState.Checked;
            Okna.Odpowiedz(Tak, Tak, Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "cmiCzesciowePZ");
            Assert.Contains("ujemna marżą", _komunikaty.Single());
            Assert.Equal("", NumerPZ(1));
            _okno.Dispose();

            CLUzytkownik.Uzytkownik = new CLUzytkownik(1);
            // Delivery 202 needs cash from the desk. With a balance of 150,00, the final PZ of
            // 209,10 is refused and position 6 stays without a number.
            Otworz("202");
            Okna.Odpowiedz(Tak, Szczegoly, Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "cmiZakonczPZ");
            Assert.StartsWith("Error_Message_Cannot_Create_Document_Cash Stan kasy (150,00)", _komunikaty.Last());
            Assert.Equal("", NumerPZ(6));

            // With 500 in the desk the PZ goes through, leaving 500 − 209,10 = 290,90 and writing
            // a kasa_kw row for 209.10.
            Baza.Wiersz("kasa", "filia_id", 1)["stan"] = "500";
            Okna.Odpowiedz(Tak, Szczegoly);
            Okna.Kliknij(_okno, "cmiZakonczPZ");
            Assert.Equal("PZ/4/2026", NumerPZ(6));
            Assert.Equal(290.90m, Baza.Wiersz("kasa", "filia_id", 1)["stan"].ToDecimal());
            Assert.Equal("209.10", Baza.Wiersz("kasa_kw", "dok_id", 202)["kwota"]);
        }

        [Fact]
        public void PwMDocumentReceivesIntoItsTargetWarehouse()
        {
            // In pwm mode the window shows the target warehouse, and article 1's stock lands in
            // warehouse 2.
            Otworz("203", "pwm");
            Assert.Equal("Magazyn zwrotów", Okna.Pole<Label>(_okno, "lbMagazynDocelowy").Text);
            Okna.Odpowiedz(Tak);
            Okna.Kliknij(_okno, "cmiZakonczPZ");
            Assert.Equal("PZ/4/2026", NumerPZ(7));
            Assert.Equal(5m, Stan(1, 2));
        }

        [Fact]
        public void WarehouseCheckMakesTheFinalPZ_AndItsUndoRemovesTheMark()
        {
            Otworz("200");
            // Marking the delivery as checked also makes the final PZ: SprawdzonaMag becomes M,
            // status W, and the mark panel appears.
            Okna.Odpowiedz(Tak, Szczegoly);
            Okna.Kliknij(_okno, "btDostawaSprawdzona");
            var dok = new CLDokumentDostawy(200);
            Assert.Equal("M", dok.SprawdzonaMag);
            Assert.Equal('W', dok.Status);
            Assert.True(Okna.Pole<Panel>(_okno, "pDostSprMag").Visible);
            Assert.Equal("PZ/4/2026", NumerPZ(2));

            // Undoing the check clears the mark and hides the panel.
            Okna.Odpowiedz(Tak);
            Okna.Kliknij(_okno, "btAnulujSprMag");
            Assert.Equal("", new CLDokumentDostawy(200).SprawdzonaMag);
            Assert.False(Okna.Pole<Panel>(_okno, "pDostSprMag").Visible);
            _okno.Dispose();

            // For delivery 202 marked S in spr_pm, undoing clears SprawdzonaPm and sets every
            // position's counted quantity back to zero.
            Baza.Wiersz("dokumenty", "dok_id", 202)["spr_pm"] = "S";
            Otworz("202");
            Okna.Odpowiedz(Tak);
            Okna.Kliknij(_okno, "btAnulujSprMag");
            Assert.Equal("", new CLDokumentDostawy(202).SprawdzonaPm);
            Assert.All(new CLDokumentDostawy(202).Lista_Pozycji.Values, p => Assert.Equal(0m, p.IloscWDostawie));
        }

        [Fact]
        public void ReceivingDuringCheckingMakesThePZAndLeavesTheDeliveryOpen()
        {
            // Opened in checking mode, receiving makes a PZ and sets the flag, but keeps status C.
            // The button then disables, so it cannot run again.
            Otworz("200", "sprawdzanie");
            Okna.Odpowiedz(Tak, Szczegoly);
            Okna.Kliknij(_okno, "btnConfirmArticleDuringChecking");
            var dok = new CLDokumentDostawy(200);
            Assert.True(dok.PrzyjmowanieWTrakcieDostawy);
            Assert.Equal('C', dok.Status);
            Assert.Equal("PZ/4/2026", NumerPZ(3));
            Assert.Equal("Dostawa przyjmowana podczas sprawdzania", Okna.Pole<Label>(_okno, "lbPzOpis").Text);
            Assert.False(Okna.Pole<ToolStripItem>(_okno, "btnConfirmArticleDuringChecking").Enabled);

            // Finishing the check afterwards closes the delivery normally: mark M, status W and
            // the flag cleared.
            Okna.Odpowiedz(Tak, Szczegoly);
            Okna.Kliknij(_okno, "btDostawaSprawdzona");
            dok = new CLDokumentDostawy(200);
            Assert.Equal(("M", 'W', false), (dok.SprawdzonaMag, dok.Status, dok.PrzyjmowanieWTrakcieDostawy));
        }
    }
}
