/*
 * Drives the delivery window for delivery 200 through its e-service jobs: commenting a line with
 * an action, the shortage list, sending quantities and confirming, and refusing when settings or
 * access data are missing. Before each click that opens a dialog, the test queues that dialog's
 * answer with Okna.Odpowiedz. It then checks the list's subitems and the rows in Baza. The window
 * opens in the constructor, so every test starts from the same delivery. Answers built with
 * Okna.Wynik and _komunikaty collect the shown message text that the asserts read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>The delivery window's e-service jobs against the e-service stand-in.</summary>
    public class EserwisTests : TestOknaDostawy
    {
        public EserwisTests() { Otworz("200"); }
        /// <summary>
        /// Reads the Enabled flag of a named toolstrip item, on the given form or on the main
        /// delivery window when none is passed.
        /// </summary>
        private bool Wlaczone(string nazwa, Form okno = null) => Okna.Pole<ToolStripItem>(okno ?? _okno, nazwa).Enabled;

        /// <summary>
        /// Builds a dialog answer that fills the comment and action, then saves. It must be queued
        /// before the click that opens the comment dialog, because the test reaches the dialog only
        /// through that answer.
        /// </summary>
        private static Action<Form> Komentarz(string tekst, DiffAction akcja) => f =>
        {
            Okna.Kontrolka<TextBox>(f, "edKomentarz").Text = tekst;
            Okna.Kontrolka<ComboBox>(f, "cbAkcja").SelectedValue = akcja;
            Okna.Kliknij(f, "btZapisz");
        };

        /// <summary>
        /// Returns the stored action name for a position, or null when historia_przyjec has no row
        /// for that poz_id, so a test can prove nothing was written.
        /// </summary>
        private static string Akcja(int poz_id) => Baza.Wiersz("historia_przyjec", "poz_id", poz_id)?["akcja"].ToString();

        [Fact]
        public void CommentAndActionOfALineAreStoredAndShown()
        {
            // The second list row is position poz_id 2, as the Akcja(2) check below relies on.
            Pozycje.Items[1].Selected = true;
            Okna.Odpowiedz(Komentarz("brak 1 szt.", DiffAction.DOSLANIE));
            Okna.Kliknij(_okno, "btAddComment");
            // Subitem 17 shows the comment text. Subitem 18 shows the action's display text, while
            // the database keeps the enum name.
            Assert.Equal("brak 1 szt.", Pozycje.Items[1].SubItems[17].Text);
            Assert.Equal("Dosłanie towaru", Pozycje.Items[1].SubItems[18].Text);
            Assert.Equal("DOSLANIE", Akcja(2));

            // A newly opened window for the same delivery has to read the action back from the
            // database, which shows it was stored and not only displayed.
            var okno = Okna.Pokaz(Program.OknoDostawy(new[] { "dostawa", "200" }));
            Assert.Equal("Dosłanie towaru", Okna.Pole<ContainerListView>(okno, "clvPozycje").Items[1].SubItems[18].Text);
            okno.Dispose();
        }

        [Fact]
        public void AMismatchedLineNeedsAnActionAndEveryLineAComment()
        {
            Pozycje.Items[1].Selected = true;
            // Saving with DiffAction.None on a mismatched line raises a message box, so the outer
            // answer first queues an OK for it. Closing the form afterwards leaves without saving.
            Okna.Odpowiedz(f =>
            {
                Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty));
                Komentarz("brak", DiffAction.None)(f);
                f.Close();
            });
            Okna.Kliknij(_okno, "btAddComment");
            // Exactly one message, about the comment, and no history row for poz_id 2.
            Assert.Contains("komentarz", _komunikaty.Single());
            Assert.Null(Akcja(2));
        }

        [Fact]
        public void ShortageListTakesACommentAndActionForEachMismatchedLine()
        {
            Okna.Odpowiedz(f =>
            {
                // Only mismatched lines are listed, here two, with the article index in column 3.
                // Both are selected so one edit applies to both.
                var lista = Okna.Pole<ContainerListView>(f, "clvPositions");
                Assert.Equal(new[] { "1002", "2001" }, lista.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[3].Text));
                lista.Items[0].Selected = true;
                lista.Items[1].Selected = true;
                Okna.Odpowiedz(Komentarz("inna ilość", DiffAction.KOREKTA));
                Okna.Kliknij(f, "btEdytuj");
                Okna.Kliknij(f, "btCancel");
            });
            Okna.Kliknij(_okno, "tsBListaBrakow");
            Assert.Equal("Korekta faktury", Pozycje.Items[2].SubItems[18].Text);
            // Position 1 keeps None while positions 2 and 3 take KOREKTA, so the multi-selection
            // edit writes every selected line.
            Assert.Equal(new[] { "None", "KOREKTA", "KOREKTA" }, new[] { 1, 2, 3 }.Select(Akcja));

            // Marking the delivery as matching takes a Yes. After that the shortage list opens
            // only a message that there are no shortages.
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "cmiDostawaZgodna");
            Okna.Kliknij(_okno, "tsBListaBrakow");
            Assert.Contains("nie posiada braków", _komunikaty.Single());
        }

        [Fact]
        public void QuantitiesAreSentThenTheDeliveryIsConfirmed()
        {
            // An STD action on this mismatched line does not pass: sending is refused with a
            // message about comment and status, and no eserwis rows are written.
            Pozycje.Items[1].Selected = true;
            Okna.Odpowiedz(Komentarz("bez zmian", DiffAction.STD));
            Okna.Kliknij(_okno, "btAddComment");
            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "tsBtPrzeslijIlosci");
            Assert.Contains("komentarz i status", _komunikaty.Single());
            Assert.Empty(Baza.Wiersze("eserwis", "numer_dok", "FV/2026/0101"));

            // The same line stays selected, so its action becomes ZWROT. The next send then writes
            // one eserwis row per position, with quantities 10, 3 and 2 in list order.
            Okna.Odpowiedz(Komentarz("różnica", DiffAction.ZWROT));
            Okna.Kliknij(_okno, "btAddComment");
            Okna.Kliknij(_okno, "tsBtPrzeslijIlosci");
            Assert.Equal(new[] { "10", "3", "2" }, Baza.Wiersze("eserwis", "numer_dok", "FV/2026/0101").Select(r => r["ilosc"].ToString()));
            // Sending disables itself and enables confirming. Confirming then disables itself and
            // marks every eserwis and history row with T.
            Assert.False(Wlaczone("tsBtPrzeslijIlosci"));
            Assert.True(Wlaczone("tsBtPotwierdzDostawe"));

            Okna.Kliknij(_okno, "tsBtPotwierdzDostawe");
            Assert.False(Wlaczone("tsBtPotwierdzDostawe"));
            Assert.All(Baza.Wiersze("eserwis", "numer_dok", "FV/2026/0101"), r => Assert.Equal("T", r["potwierdzony"]));
            Assert.All(new[] { 1, 2, 3 }, p => Assert.Equal("T", Baza.Wiersz("historia_przyjec", "poz_id", p)["potwierdzony"]));

            // Confirming a second time from a reopened window for the same delivery must end with
            // the failure message.
            var okno = Okna.Pokaz(Program.OknoDostawy(new[] { "dostawa", "200" }));
            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(okno, "tsBtPotwierdzDostawe");
            okno.Dispose();
            Assert.Equal("Nie udało się zgłosić dostawy poprawnie.", _komunikaty.Last());

            // Delivery 201 goes through send and confirm with no dialog queued. Its position 4
            // then holds a receipt number, and a reopened window offers neither button.
            okno = Okna.Pokaz(Program.OknoDostawy(new[] { "dostawa", "201" }));
            Okna.Kliknij(okno, "tsBtPrzeslijIlosci");
            Okna.Kliknij(okno, "tsBtPotwierdzDostawe");
            okno.Dispose();
            Assert.Equal("PZ/2/2026", Baza.Wiersz("historia_przyjec", "poz_id", 4)?["numer_dok"]);
            okno = Okna.Pokaz(Program.OknoDostawy(new[] { "dostawa", "201" }));
            Assert.False(Wlaczone("tsBtPotwierdzDostawe", okno) || Wlaczone("tsBtPrzeslijIlosci", okno));
            okno.Dispose();
        }

        [Fact]
        public void EService_RefusesWithoutOnlineSettingsOrAccessData()
        {
            // An empty eserwis_url on contractor 10 stops sending with a message about missing
            // addresses.
            Baza.Wiersz("kontrahenci", "kontr_id", 10)["eserwis_url"] = "";
            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "tsBtPrzeslijIlosci");
            Assert.Equal("Brak zdefiniowanych adresów eSerwisu", _komunikaty.Single());

            Baza.Wiersz("kontrahenci", "kontr_id", 10)["eserwis_url"] = "https://eserwis.example/api";
            // User 2 has no e-service access data, so the message names that user.
            CLUzytkownik.Uzytkownik = new CLUzytkownik(2);
            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "tsBtPrzeslijIlosci");
            Assert.Equal("Brak danych dostępowych do eSerwisu dla użytkownika Nowak Anna", _komunikaty.Last());

            // With dostawca_online set to N, sending shows no further message (the count stays at
            // 2) and still writes no eserwis rows.
            Baza.Wiersz("kontrahenci", "kontr_id", 10)["dostawca_online"] = "N";
            var okno = Okna.Pokaz(Program.OknoDostawy(new[] { "dostawa", "200" }));
            Okna.Kliknij(okno, "tsBtPrzeslijIlosci");
            okno.Dispose();
            Assert.Equal(2, _komunikaty.Count);
            Assert.Empty(Baza.Wiersze("eserwis", "numer_dok", "FV/2026/0101"));
        }
    }
}
