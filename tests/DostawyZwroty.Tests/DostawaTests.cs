/*
 * Covers the delivery window in daily use: opening document 200 or a new one, choosing the
 * supplier, adding, editing and deleting positions, price, VAT and margin figures, and saving or
 * cancelling. Otworz from the base class opens the window and sets _okno and Pozycje. Dialogs the
 * window raises are answered in order by actions queued with Okna.Odpowiedz before the triggering
 * click; Wybierz and Pozycja build the common ones. Whether a change was stored is checked by
 * reading a fresh CLDokumentDostawy or the Baza rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using Xunit;

namespace SelroTro.DostawyZwroty.Tests
{
    /// <summary>The delivery window's everyday jobs, opened as the start opens it.</summary>
    public class DostawaTests : TestOknaDostawy
    {
        /// <summary>
        /// Reads the window's _dokumentDostawy field, which is null while the window has no
        /// document.
        /// </summary>
        private CLDokumentDostawy Dokument => Okna.Pole<CLDokumentDostawy>(_okno, "_dokumentDostawy");
        private string Pole(string nazwa) => Okna.Pole<Control>(_okno, nazwa).Text.Trim();

        /// <summary>Picks the row whose first column starts with the text and closes the picker with Wybierz.</summary>
        private static Action<Form> Wybierz(string tekst) => f =>
        {
            var lista = Okna.Kontrolka<ListView>(f, "lvLista");
            // The match is exact equality on the row's Text, the first column.
            lista.Items.Cast<ListViewItem>().First(i => i.Text == tekst).Selected = true;
            Okna.Kliknij(f, "btWybierz");
        };

        /// <summary>
        /// Fills the document quantity, the delivered quantity and the purchase price, then saves
        /// the position form.
        /// </summary>
        private static Action<Form> Pozycja(decimal iloscDok, decimal iloscDost, string cena) => f =>
        {
            Okna.Kontrolka<NumericUpDown>(f, "edIloscDok").Value = iloscDok;
            Okna.Kontrolka<NumericUpDown>(f, "edIloscDostawy").Value = iloscDost;
            Okna.Kontrolka<TextBox>(f, "edCenaZakupu").Text = cena;
            Okna.Kliknij(f, "btZapisz");
        };

        [Fact]
        public void OpensTheDeliveryWithHeaderRowsAndTotals_AndOnTheArticlesPosition()
        {
            Otworz("200");
            Assert.Equal(21, Pozycje.Columns.Count);
            Assert.Equal(new[] { "Filtr oleju", "Klocki hamulcowe", "Świeca zapłonowa" }, Pozycje.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal("FV/2026/0101", Pole("edNumerFakDost"));
            Assert.Contains("AUTOPART", _okno.Text);
            // Net 465,00 counts document quantities: 10 × 12,50 + 4 × 85,00 + 0 × 9,90. Gross
            // 571,95 is that amount times 1,23.
            Assert.Equal("465,00", Pole("edNettoPLN"));
            Assert.Equal("571,95", Pole("edBruttoPLN"));
            _okno.Dispose();

            // The second argument opens the window on position 3, whose row, article 2001, comes
            // up selected.
            Otworz("200", "3");
            Assert.Equal("2001", Pozycje.SelectedItems[0].SubItems[3].Text);
            _okno.Dispose();

            // With no arguments the window opens empty, and no document object exists yet.
            Otworz();
            Assert.Equal(0, Pozycje.Items.Count);
            Assert.Null(Dokument);
        }

        [Fact]
        public void ChoosingTheSupplierSetsTitleCurrencyPaymentAndVatExport()
        {
            Otworz();
            Okna.Odpowiedz(Wybierz("EUROPARTS"));
            Okna.Kliknij(_okno, "btKontrahent");
            Assert.Contains("EUROPARTS", _okno.Text);
            // Choosing EUROPARTS fills in currency 2 with rate 4,2512, payment method 1 and VAT
            // export.
            Assert.Equal(2, Okna.Pole<ComboBox>(_okno, "cBWaluta").SelectedValue);
            Assert.Equal("4,2512", Pole("edKurs").Trim());
            Assert.Equal(1, Okna.Pole<ComboBox>(_okno, "cbSposobPlatnosciDostawa").SelectedValue);
            Assert.True(Okna.Pole<CheckBox>(_okno, "chbVatExport").Checked);
        }

        [Fact]
        public void AddingAnArticleCreatesTheDocumentAndAddsARow()
        {
            Otworz("200");
            Okna.Odpowiedz(Wybierz("CD"), Pozycja(5, 5, "7,50"));
            Okna.Kliknij(_okno, "btArtykul");
            Assert.Equal(4, Pozycje.Items.Count);
            // 5 × 7,50 = 37,50 is added to 465,00. The fresh CLDokumentDostawy shows the position
            // was stored and not only listed.
            Assert.Equal("502,50", Pole("edNettoPLN"));
            Assert.Equal(4, new CLDokumentDostawy(200).Lista_Pozycji.Count);
            _okno.Dispose();

            // On an empty window the first article creates the document, so Dokument has an id
            // afterwards. The total is 2 × 12,00.
            Otworz();
            Okna.Odpowiedz(Wybierz("AB"), Pozycja(2, 2, "12,00"));
            Okna.Kliknij(_okno, "btArtykul");
            Assert.Equal(1, Pozycje.Items.Count);
            Assert.Equal("24,00", Pole("edNettoPLN"));
            Assert.Equal(1, new CLDokumentDostawy(Dokument.DokDost_id).Lista_Pozycji.Count);
        }

        [Fact]
        public void AHalfCentOfVatIsRoundedAlikeInTheDialogTheRowAndTheTotals()
        {
            Otworz();
            string[] wartosci = null;
            Okna.Odpowiedz(Wybierz("AB"), f =>
            {
                Okna.Kontrolka<TextBox>(f, "edCenaZakupu").Text = "450,50";
                Okna.Kontrolka<NumericUpDown>(f, "edIloscDok").Value = 3;
                Okna.Kontrolka<NumericUpDown>(f, "edIloscDostawy").Value = 3;
                wartosci = new[] { "edWartVat", "edBrutto" }.Select(n => Okna.Kontrolka<Control>(f, n).Text.Trim()).ToArray();
                Okna.Kliknij(f, "btZapisz");
            });
            Okna.Kliknij(_okno, "btArtykul");
            // 3 × 450,50 = 1 351,50 net. 23% of that is 310,845, which rounds up to 310,85, and
            // gross is 1 662,35. The dialog, row columns 9 and 10 and the window totals must all
            // show these same figures.
            Assert.Equal(new[] { "310,85", "1 662,35" }, wartosci);
            Assert.Equal(wartosci, new[] { 9, 10 }.Select(i => Pozycje.Items[0].SubItems[i].Text.Trim()));
            Assert.Equal(wartosci, new[] { Pole("edVatPLN"), Pole("edBruttoPLN") });
        }

        [Fact]
        public void MarginsFromTheBasePriceAndOfTheCoreDepositWithoutANewBasePrice()
        {
            // The setting is added before Otworz, so the window opens with it already in place.
            Baza.Dodaj("ustawienia", "klucz", "PrzeliczDetalDostawa", "wartosc", "T");
            Otworz("200");
            string marza = null;
            Okna.Odpowiedz(f =>
            {
                // The picker is matched on column 1, the index, to reach 2002.
                Okna.Kontrolka<ListView>(f, "lvLista").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "2002").Selected = true;
                Okna.Kliknij(f, "btWybierz");
            }, f =>
            {
                Okna.Kontrolka<CheckBox>(f, "cbCenaOdBazowej").Checked = true;
                Okna.Kontrolka<TextBox>(f, "edCenaZakupu").Text = "300,00";
                Okna.Wywolaj(f, "edCenaZakupu_Leave", null, EventArgs.Empty);
                Okna.Kontrolka<TextBox>(f, "edRegCenaZakupu").Text = "80,00";
                Okna.Kontrolka<TextBox>(f, "edRegCenaZbytuBrutto").Text = "184,50";
                Okna.Wywolaj(f, "edRegCenaZbytuBrutto_Leave", null, EventArgs.Empty);
                marza = Okna.Kontrolka<TextBox>(f, "edRegMarza").Text;
                Okna.Kliknij(f, "btAnuluj");
            });
            Okna.Kliknij(_okno, "btArtykul");
            // 184,50 gross is 150,00 net, and (150,00 − 80,00) / 80,00 = 87,50%, so the
            // regeneration margin is taken on the regeneration purchase price.
            Assert.Equal("87,50", marza);

            // The position's own base price (the article's current one) stands in for no new one.
            Baza.Wiersz("pozycje", "poz_id", 2)["cena_bazowa"] = "70";
            Baza.Wiersz("pozycje", "poz_id", 2)["cena_od_bazowej"] = "T";
            _okno.Dispose();
            Otworz("200");
            Okna.Odpowiedz(f =>
            {
                Okna.Kontrolka<TextBox>(f, "edCenaZbytuBr").Text = "110,70";
                Okna.Wywolaj(f, "edCenaZbytuBr_Leave", null, EventArgs.Empty);
                marza = Okna.Kontrolka<TextBox>(f, "edMarzaNarzut").Text;
                Okna.Kliknij(f, "btAnuluj");
            });
            // Opens the position form of row 1 (position 2). btAnuluj leaves the position unsaved.
            Okna.KliknijWiersz(Pozycje, 1, false, 2);
            // 110,70 gross is 90,00 net, and (90,00 − 70,00) / 70,00 = 28,57%, so the margin is
            // counted from the base price 70 rather than from the purchase price 85,00.
            Assert.Equal("28,57", marza);
        }

        [Fact]
        public void EditingAPositionChangesItsRowAndTheTotals()
        {
            Otworz("200");
            var wartosci = new List<string>();
            Okna.Odpowiedz(f =>
            {
                Okna.Kontrolka<NumericUpDown>(f, "edIloscDok").Value = 20;
                Okna.Kontrolka<NumericUpDown>(f, "edIloscDostawy").Value = 20;
                Okna.Kontrolka<TextBox>(f, "edCenaZakupu").Text = "85,00";
                wartosci.AddRange(new[] { "edNetto", "edWartVat", "edBrutto" }.Select(n => Okna.Kontrolka<Control>(f, n).Text.Trim()));
                Okna.Kliknij(f, "btZapisz");
            });
            Okna.KliknijWiersz(Pozycje, 1, false, 2);
            // 20 × 85,00 = 1 700,00 net, VAT at 23% is 391,00, and gross is 2 091,00.
            Assert.Equal(new[] { "1 700,00", "391,00", "2 091,00" }, wartosci);
            Assert.NotEqual(CheckState.Checked, Pozycje.Items[1].CheckBoxState);
            Assert.Equal("20", Pozycje.Items[1].SubItems[5].Text);
            Assert.Equal("1 700,00", Pozycje.Items[1].SubItems[7].Text.Trim());
            Assert.Equal(20m, new CLDokumentDostawy(200).Lista_Pozycji[2].IloscWDostawie);
            // The purchase price was already 85,00, so only the two quantities are logged in the
            // history.
            Assert.Equal(new[] { "ilosc", "ilosc_w_dostawie" }, Baza.Wiersze("historia", "tabela", "POZYCJA").Select(r => r["pole"].ToString()));
        }

        [Fact]
        public void DeletesTheSelectedPositionAfterTheQuestion_AndAllPositions()
        {
            Otworz("200");
            Okna.KliknijWiersz(Pozycje, 1, true);
            // One click on the row's check box leaves it Indeterminate rather than Checked.
            Assert.Equal(CheckState.Indeterminate, Pozycje.Items[1].CheckBoxState);
            Pozycje.Items[0].Selected = true;
            Okna.Odpowiedz(Okna.Wynik(DialogResult.No));
            // Answering No keeps all three rows. The deletion happens only with the Yes answered
            // below.
            Okna.Kliknij(_okno, "btUsun");
            Assert.Equal(3, Pozycje.Items.Count);
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes));
            Okna.Kliknij(_okno, "btUsun");
            Assert.Equal(new[] { "1002", "2001" }, Pozycje.Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal(2, new CLDokumentDostawy(200).Lista_Pozycji.Count);

            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes));
            Okna.Kliknij(_okno, "btUsunWszystko");
            Assert.Equal(0, Pozycje.Items.Count);
            Assert.Empty(new CLDokumentDostawy(200).Lista_Pozycji);
        }

        [Fact]
        public void OpensTheArticleCardOnTheSelectedArticle()
        {
            Otworz("200");
            Pozycje.Items[1].Selected = true;
            string[] pokazane = null;
            Okna.Odpowiedz(f =>
            {
                pokazane = Okna.Kontrolka<ListView>(f, "lvLista").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                f.Close();
            });
            Okna.Kliknij(_okno, "btOtworzArtykul");
            Assert.Equal(new[] { "1002" }, pokazane);
        }

        [Fact]
        public void SaveRefusesABadHeader_SavesAGoodOne_AndAnEmptyNewDocumentIsDeleted()
        {
            Otworz("200");
            var teksty = new List<string>();
            Okna.Pole<DateTimePicker>(_okno, "edTerminPlatnosci").Value = new DateTime(2026, 12, 1);
            Okna.Odpowiedz(Okna.Wynik(DialogResult.OK, teksty));
            Okna.Kliknij(_okno, "btZapisz");
            // A due date of 1 December is refused with one message containing 1909, and the window
            // stays open.
            Assert.Contains("1909", teksty.Single());
            Assert.True(_okno.Visible);

            Okna.Pole<DateTimePicker>(_okno, "edTerminPlatnosci").Value = new DateTime(2026, 12, 31);
            Okna.Pole<TextBox>(_okno, "edUwagi").Text = "pilne";
            Okna.Kliknij(_okno, "btZapisz");
            Assert.Equal(DialogResult.OK, _okno.DialogResult);
            // The saved notes and due date are read back after Okna.Przeladuj.
            Okna.Przeladuj();
            Assert.Equal("pilne", new CLDokumentDostawy(200).Uwagi);
            Assert.Equal(new DateTime(2026, 12, 31), new CLDokumentDostawy(200).Termin_Platnosci.Date);

            Otworz();
            Okna.Odpowiedz(Wybierz("AB"), Pozycja(1, 1, "1,00"));
            Okna.Kliknij(_okno, "btArtykul");
            int id = Dokument.DokDost_id;
            teksty.Clear();
            Okna.Odpowiedz(Okna.Wynik(DialogResult.No, teksty));
            Okna.Kliknij(_okno, "btZapisz");
            // Saving the new document before any supplier is chosen shows a question containing
            // 628. Answering No keeps the window open.
            Assert.Contains("628", teksty.Single());
            Assert.True(_okno.Visible);
            Okna.Odpowiedz(Wybierz("AUTOPART"));
            Okna.Kliknij(_okno, "btKontrahent");
            Pozycje.Items[0].Selected = true;
            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes));
            Okna.Kliknij(_okno, "btUsun");
            Okna.Kliknij(_okno, "btZapisz");
            // With its only position deleted, saving closes the window and removes the new
            // document's row from dokumenty.
            Assert.False(_okno.Visible);
            Assert.Null(Baza.Wiersz("dokumenty", "dok_id", id));
        }

        [Fact]
        public void CurrencyPaymentVatExportAndTheInvoiceNumberCheck()
        {
            Otworz("200");
            Okna.Pole<ComboBox>(_okno, "cBWaluta").SelectedValue = 2;
            // Currency 2 takes rate 4,2512, and net in PLN becomes 465,00 × 4,2512 = 1 976,808,
            // shown as 1 976,81.
            Assert.Equal(4.2512m, Dokument.Kurs);
            Assert.Equal("1 976,81", Pole("edNettoPLN"));

            Okna.Pole<ComboBox>(_okno, "cbSposobPlatnosciDostawa").SelectedValue = 2;
            // Payment method 2 moves the due date to today.
            Assert.Equal(DateTime.Today, Okna.Pole<DateTimePicker>(_okno, "edTerminPlatnosci").Value.Date);

            Okna.Odpowiedz(Okna.Wynik(DialogResult.Yes));
            // The click handler is invoked directly. The Yes answers its question, after which VAT
            // in PLN is 0,00.
            Okna.Wywolaj(_okno, "chbVatExport_Click", null, EventArgs.Empty);
            Assert.Equal("0,00", Pole("edVatPLN"));

            string[] wczesniejsze = null;
            Okna.Odpowiedz(f =>
            {
                wczesniejsze = Okna.Kontrolka<ContainerListView>(f, "clvDostawy").Items.Cast<ContainerListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[3].Text).ToArray();
                f.Close();
            });
            var numer = Okna.Pole<TextBox>(_okno, "edNumerFakDost");
            // Leaving the field trims the trailing tab and opens the clvDostawy list, which the
            // queued action reads and closes.
            numer.Text = "FV/2026/0007\t";
            Okna.Wywolaj(_okno, "edNumerFakDost_Leave", null, EventArgs.Empty);
            Assert.Equal("FV/2026/0007", numer.Text);
            Assert.Equal(new[] { "SP/2/2026 05.12.2026 00:00:00" }, wczesniejsze);

            // btAnuluj discards all of these changes: after reloading, currency 1, rate 1 and the
            // original invoice number are what is stored.
            Okna.Kliknij(_okno, "btAnuluj");
            Okna.Przeladuj();
            var zapisany = new CLDokumentDostawy(200);
            Assert.Equal((1, 1m, "FV/2026/0101"), (zapisany.Nr_Waluty, zapisany.Kurs, zapisany.Numer_FaktDost));
        }
    }
}
