/*
 * Tests the return protocols window for contractor 10: syncing statuses on opening, listing the
 * stored rows when access data is missing, and creating a protocol from the checked rows and
 * saving its PDF. Unlike the delivery tests, this class owns its window and a unique temporary PDF
 * path. Dispose closes the window, deletes the file and asserts that no unexpected dialog
 * appeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>The return protocols window against the e-service stand-in.</summary>
    public class ProtokolyTests : IDisposable
    {
        private FmProtokolyZwrotow _okno;
        private readonly List<string> _komunikaty = new List<string>();
        /// <summary>
        /// The GUID in the file name keeps separate runs from writing to the same file.
        /// </summary>
        private readonly string _pdf = Path.Combine(Path.GetTempPath(), "protokol-" + Guid.NewGuid().ToString("N") + ".pdf");

        public ProtokolyTests() { Okna.Przygotuj(); }

        public void Dispose()
        {
            _okno?.Dispose();
            File.Delete(_pdf);
            // Runs after the cleanup, so a failure here still leaves the window closed and the
            // file deleted.
            Assert.Empty(Okna.Nieoczekiwane);
        }

        private void Otworz() => _okno = Okna.Pokaz(new FmProtokolyZwrotow(CLKontrahent.ZaladujKontrahenta(10)));
        /// <summary>
        /// Each row becomes its index (column 3) and status (column 6) joined by a space.
        /// </summary>
        private string[] Wiersze(string lista) => Okna.Pole<ContainerListView>(_okno, lista).Items.Cast<ContainerListViewItem>()
            .Select(i => i.SubItems[3].Text + " " + i.SubItems[6].Text).ToArray();

        [Fact]
        public void OpeningSyncsTheStatuses_AndWithoutAccessDataListsWhatIsStored()
        {
            Otworz();
            // The return rows are sorted before comparing, so their display order is not part of
            // the check. Opening also writes the synced status 3 for position 3.
            Assert.Equal(new[] { "1001 Przyjęta przez dostawcę", "1002 Zgłoszona" }, Wiersze("clvReturnPositions").OrderBy(w => w));
            Assert.Equal(new[] { "2002K Przyjęta przez dostawcę" }, Wiersze("clvRegenerationPositions"));
            Assert.Equal("3", Baza.Wiersz("zwroty_ph", "position_id", 3)["status"]);
            _okno.Dispose();

            // Okna.Przygotuj runs again before reopening under user 2, who lacks access data. Two
            // such messages are expected, and all three stored rows are listed.
            Okna.Przygotuj();
            CLUzytkownik.Uzytkownik = new CLUzytkownik(2);
            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, _komunikaty), Okna.Wynik(DialogResult.OK, _komunikaty));
            Otworz();
            Assert.Equal(2, _komunikaty.Count(k => k.StartsWith("Brak danych dostępowych")));
            Assert.Equal(3, Wiersze("clvReturnPositions").Length);
        }

        [Fact]
        public void CreatesAProtocolOfTheCheckedRows_AndSavesItsPdf()
        {
            Otworz();
            Okna.Kliknij(_okno, "btCheckAll");
            Assert.Equal(2, Okna.Pole<ContainerListView>(_okno, "clvReturnPositions").CheckedItems.Count);
            Okna.Kliknij(_okno, "btUncheckAll");
            Assert.Equal(0, Okna.Pole<ContainerListView>(_okno, "clvReturnPositions").CheckedItems.Count);

            // Cancelling the creation dialog must leave protocoly_zwrotow empty for the
            // contractor.
            Okna.Odpowiedz(f => Okna.Kliknij(f, "btAnuluj"));
            Okna.Kliknij(_okno, "createProtocolFromReturnPositionsBt");
            Assert.Empty(Baza.Wiersze("protokoly_zwrotow", "kontr_id", 10));

            Okna.Kliknij(_okno, "btCheckAll");
            // Setting position 2's e-service status to 3 makes it rejected. The answers follow the
            // dialogs in order: the confirm form, the summary, the save path and the final
            // message.
            Baza.Wiersz("zwroty_ph", "position_id", 2)["status_eserwis"] = "3";
            Okna.Odpowiedz(f => Okna.Kliknij(f, "btOK"), Okna.Wynik(DialogResult.OK, _komunikaty), Okna.Plik(_pdf), Okna.Wynik(DialogResult.OK, _komunikaty));
            Okna.Kliknij(_okno, "createProtocolFromReturnPositionsBt");
            // One row was added and one rejected. Position 1 leaves zwroty_ph, only 1002 stays
            // listed, and the new protocol is numbered 1.
            Assert.Equal("Dodano do protokołu dla 1 artykułów" + Environment.NewLine + "Odrzucono przez dostawcę dla 1 artykułów", _komunikaty[0]);
            Assert.Equal("Utworzono 1 dokument protokołu zwrotu.", _komunikaty[1]);
            Assert.Equal(new[] { "1002 Zgłoszona" }, Wiersze("clvReturnPositions"));
            Assert.Null(Baza.Wiersz("zwroty_ph", "position_id", 1));
            Assert.Equal(new[] { "1" }, Okna.Pole<ContainerListView>(_okno, "clvProtocols").Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[0].Text));
            // The saved file starts with the PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(_pdf));
        }
    }
}
