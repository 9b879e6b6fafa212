/*
 * Handles the editing side of a delivery document form: editing one line in a properties dialog,
 * reacting to currency, payment, VAT-export and note changes, exporting lines to CSV, and marking
 * the delivery as checked or closing it into PZ documents. Most handlers change the in-memory
 * document _dokumentDostawy, rebuild rows or summaries from it (ZbudujWiersz,
 * WypelnijListePozycji, WypelnijDaneDostawy), then refresh control states with UstawUprawnienia. A
 * second path keeps per-line comments and actions in temporaryDataTableInput, matched to list rows
 * by PositonId and copied to and from the rows and the database around PZ creation and external
 * inbound confirmation. UtworzPZ wraps ZapiszUtworzPZCzesc, so its result codes drive what callers
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using SelroTro.DostawyZwroty.Helpers;
using SelroTro.DostawyZwroty.ManageInboundSupply.Helpers;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.FormatkiOgolne;
using SelroTro.WydrukEtykiet;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System.Linq;

namespace SelroTro.DostawyZwroty
{
	public partial class FmDostawaBezSkanMP : Form
	{
        /// <summary>
        /// Opens the properties dialog for the first selected row and writes the accepted values
        /// back. It does nothing when the button is disabled, no row is selected, or the form is in
        /// view-only mode.
        /// </summary>
        private void btEdytuj_Click(object sender, EventArgs e)
		{
			if (!btEdytuj.Enabled)
			{
				return;
			}
			if (clvPozycje.SelectedItems.Count == 0)
			{
				return;
			}
			if (_trybFormatki == FmDostawaBezSkanMP.Tryb.PODGLAD)
			{
				return;
			}
			ContainerListViewItem wybranyWiersz = clvPozycje.SelectedItems[0];
			CLPozycjaDostawy pozReg = null;
			CLArtykul artReg = null;
			CLPozycjaDostawy poz = clvPozycje.SelectedItems[0].Tag as CLPozycjaDostawy;
			if (poz == null)
			{
				return;
			}
			// The article is reloaded for the contractor, selected currency and warehouse, so the
			// dialog works with current article data rather than what is cached on the line.
			CLArtykul art = CLArtykul.ZwrocArtykul(poz.Artykul.Art_id, _kontrId, (int)cBWaluta.SelectedValue, true, _dokumentDostawy.Nr_magazynu);
			ContainerListViewItem wierszReg = null;
			// A nonzero Regeneracja_id links this line to another line stored in Lista_Pozycji
			// under that key. The linked line is edited in the same dialog.
			if (poz.Regeneracja_id != 0)
			{
				pozReg = _dokumentDostawy.Lista_Pozycji[poz.Regeneracja_id];
				// artReg stays null when the reloaded article has no regeneration article, so the
				// linked line's Artykul is set to null.
				if (art.Regeneracja_id != 0)
				{
					artReg = CLArtykul.ZwrocArtykul(art.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, true, _dokumentDostawy.Nr_magazynu);
				}
				pozReg.Artykul = artReg;
				// This finds the list row of the linked line so it can be redrawn; if no row
				// matches, wierszReg stays null and only the selected row is rebuilt.
				foreach (ContainerListViewItem wiersz in clvPozycje.Items)
				{
					if ((wiersz.Tag as CLPozycjaDostawy).Poz_id == pozReg.Poz_id)
					{
						wierszReg = wiersz;
						break;
					}
				}
			}
			poz.Artykul = art;
			// A selling price fixed on the line earlier replaces the article's base selling price,
			// so the dialog starts from it. Because art is the same object, the comparison further
			// down sees this value too.
			if (poz.UstalonaCenaZbytu != 0m)
			{
				poz.Artykul.PodstawowaCenaZbytu = poz.UstalonaCenaZbytu;
			}

			bool trybBrakow = _trybFormatki == FmDostawaBezSkanMP.Tryb.EDYCJA_BRAKOW;
			bool trybBrakowPodlg = false;

			// A line already carried onto a PZ (non-empty NumerPZ) is always edited in
			// missing-goods mode, whatever the form mode.
			if (poz.NumerPZ != "")
			{
				trybBrakow = true;
			}
			else if (poz.NumerPZ != "" && poz.IloscWDostawie == poz.IloscZDokumentu && !_czyDokumentPwM)
			{
				trybBrakow = true;
			}

            // Price editing is locked for a status 'C' document whose line is already on a PZ, or
            // for an electronic document ('T') when the global setting does not allow editing it.
            bool priceReadOnly = false;
            if ((_dokumentDostawy.Status == 'C' && poz.NumerPZ != ""))
            {
                priceReadOnly = true;
            }
            if (_dokumentDostawy.Elektroniczny == 'T' && !CLOgolne.EdycjaDostawyElektronicznej)
            {
                priceReadOnly = true;
            }
            // The exchange rate comes from edKurs through decimal.Parse, which throws on text that
            // is not a number in the current culture.
            FmWlasciwosciPozycji fmWlasciwosciPozycji = new FmWlasciwosciPozycji(poz, pozReg, null, null, decimal.Parse(edKurs.Text), (int)cBWaluta.SelectedValue, _kontrId, trybBrakow, CLDostawyZwroty.RodzajDokumentu.Dostawa, chbVatExport.Checked, false, null, _dokumentDostawy.DostSpecjalna, false, trybBrakowPodlg, priceReadOnly, _dokumentDostawy.DostSprawdzonaCalkowicie, magazynDocelowy, _trybFormatki == FmDostawaBezSkanMP.Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA, 0m);
			if (fmWlasciwosciPozycji.ShowDialog() != DialogResult.OK)
			{
				return;
			}
				
			// The delivered quantity from before the edit is kept so it can be restored if
			// EdytujPozycje reports -1 or 1.
			decimal iloscWDostawie = poz.IloscWDostawie;
			btAnuluj.Enabled = false;
			poz.IloscZDokumentu = fmWlasciwosciPozycji.iloscDok;
			poz.IloscWDostawie = fmWlasciwosciPozycji.iloscDost;
			poz.CenaNetto = fmWlasciwosciPozycji.cenaZakupu;

            // When a linked line exists, it gets the same document and delivered quantities as the
            // main line, plus the dialog's separate linked purchase price. Both branches do this.
            // When pozReg is null, nothing is written.
            if (pozReg?.Artykul == null)
			{
				if (pozReg != null)
				{
					pozReg.IloscZDokumentu = fmWlasciwosciPozycji.iloscDok;
				}
				if (pozReg != null)
				{
					pozReg.IloscWDostawie = fmWlasciwosciPozycji.iloscDost;
				}
				if (pozReg != null)
				{
					pozReg.CenaNetto = fmWlasciwosciPozycji.cenaZakupuReg;
				}

            }
			else
			{
				pozReg.IloscZDokumentu = fmWlasciwosciPozycji.iloscDok;
				pozReg.IloscWDostawie = fmWlasciwosciPozycji.iloscDost;
				pozReg.CenaNetto = fmWlasciwosciPozycji.cenaZakupuReg;
			}
			// A selling price is stored only when it differs from the article price. Example: base
			// 10 and an earlier fixed price of 12 make the article show 12. A dialog result of 12
			// changes nothing, while a result of 10 stores 10.
			if (art.PodstawowaCenaZbytu != fmWlasciwosciPozycji.ZwrocCeneZbytu())
			{

					poz.UstalonaCenaZbytu = fmWlasciwosciPozycji.ZwrocCeneZbytu();

			}
			poz.UstalonaCenaBazowa = fmWlasciwosciPozycji.ZwrocCeneBazowa();
			poz.ObliczanieOdCenyBazowej = fmWlasciwosciPozycji.CzyCenaOdBazowej();
			// EdytujPozycje returns -1, which shows error text 700, or 1, which shows warning text
			// 1908; both restore the old delivered quantity. Any other value keeps the edit.
			int wynik = _dokumentDostawy.EdytujPozycje(poz, pozReg, "", false);
			// The article is reloaded after the save and merged into the line's article, so the
			// rebuilt row shows values as they are after the edit.
			CLArtykul artAktualny = CLArtykul.ZwrocArtykul(poz.Artykul.Art_id, _kontrId, (int)cBWaluta.SelectedValue, true, _dokumentDostawy.Nr_magazynu);
			poz.Artykul.AktualizujArtykul(artAktualny);
			if (wynik == -1)
			{
				_teksty.Blad(700);
				poz.IloscWDostawie = iloscWDostawie;
			}
			else if (wynik == 1)
			{
				_teksty.Uwaga(1908);
				poz.IloscWDostawie = iloscWDostawie;
			}
			// Rows are rebuilt whatever the result. The linked row is rebuilt only if it was found
			// in the list earlier.
			ZbudujWiersz(poz, clvPozycje.SelectedItems[0]);
			if (wierszReg != null)
			{
				ZbudujWiersz(pozReg, wierszReg);
			}
			// Document totals are recomputed. The two out flags record zero prices among normal
			// and linked lines.
			_dokumentDostawy.PrzeliczDokument(out _zerowaCena, out _zerowaCenaReg);
			WypelnijPodsumowanie();
			// An active filter could hide the edited row, so it is cleared and the row is selected
			// again.
			if (filtrPozycji.Text != "")
			{
				filtrPozycji.Text = "";
				clvPozycje.ResetFilter(false);
				wybranyWiersz.ZaznaczItem();
			}
			ActiveControl = clvPozycje;
            UpdateInboundButtons();
		}

		/// <summary>
		/// The value box turns red when its number differs from the net currency value in
		/// edNettoWal. TryParse leaves 0 for text it cannot parse, so a box that cannot be parsed
		/// counts as 0. Example: "100" against "100,00" stays black.
		/// </summary>
		private void edWartosc_TextChanged(object sender, EventArgs e)
		{
			decimal wartosc;
			decimal.TryParse(edWartosc.Text, out wartosc);
			decimal wartoscNetto;
			decimal.TryParse(edNettoWal.Text, out wartoscNetto);
			// An emptied box shows 0 instead of blank text; a value being typed, such as "0,",
			// stays as it is.
			if (edWartosc.Text.Length == 0)
			{
				// Setting Text raises this handler again, and the second pass sees "0".
				edWartosc.Text = wartosc.ToString();
			}
			if (wartosc != wartoscNetto)
			{
				edWartosc.ForeColor = Color.Red;
				return;
			}
			edWartosc.ForeColor = Color.Black;
		}

		private void FmDostawa_FormClosed(object sender, FormClosedEventArgs e)
		{
			// A document that was editable and has no rows left is deleted on close. Because of
			// short-circuiting, Usun is called only when the other conditions hold. Error text 702
			// is shown if the delete fails.
			if (_dokumentDostawy != null && _trybFormatki != FmDostawaBezSkanMP.Tryb.PODGLAD && clvPozycje.Items.Count == 0 && !_dokumentDostawy.Usun())
			{
				_teksty.Blad(702);
			}
            // Negative coordinates are clamped to zero.
            if (Top <= 0)
            {
                Top = 0;
            }
            if (Left <= 0)
            {
                Left = 0;
            }
        }

		/// <summary>
		/// The question is filled with the rate the lines will move to: article defaults when the
		/// box is currently checked, the 0% export rate when it is not. Only a Yes flips Checked,
		/// which then runs chbVatExport_CheckedChanged.
		/// </summary>
		private void chbVatExport_Click(object sender, EventArgs e)
		{
			string tekst = _teksty.ZwrocTekst(1004);
			DialogResult odpowiedz;
			if (chbVatExport.Checked)
			{
				odpowiedz = _teksty.Pytanie(string.Format(tekst, "stawki domyśne dla artykułu"));
			}
			else
			{
				odpowiedz = _teksty.Pytanie(string.Format(tekst, "stawkę exportową 0%"));
			}
			if (odpowiedz == DialogResult.Yes)
			{
				chbVatExport.Checked = !chbVatExport.Checked;
			}
		}

		private void chbVatExport_CheckedChanged(object sender, EventArgs e)
		{
			if (_dokumentDostawy == null)
			{
				return;
			}
			// VAT rates on the lines are recalculated before the flag is stored and the list is
			// rebuilt, so the rows show the new rates.
			_dokumentDostawy.AktualizujStawkiVatPozycji(chbVatExport.Checked);
			_dokumentDostawy.StawkaVatExp = chbVatExport.Checked;
			WypelnijListePozycji();
		}

		private void cbSposobPlatnosciDostawa_SelectedIndexChanged(object sender, EventArgs e)
		{
			// _slPlatnosciGotowy keeps this handler idle until the payment list is ready.
			if (!_slPlatnosciGotowy)
			{
				return;
			}
			int nrSposobuPlatnosci = (int)cbSposobPlatnosciDostawa.SelectedValue;
			CLSposobPlatnosci sposobPlatnosci = SposobPlatnosci.ZwrocSposobPlatnosci()[nrSposobuPlatnosci];
			// Cash payment ('T') sets the due date to today. Otherwise, until the user has left
			// the date box, the date is derived from the contractor's payment terms. After that,
			// it is restored from the document when it is not earlier than MinDate.
			if (sposobPlatnosci.Gotowka == 'T')
			{
				edTerminPlatnosci.Value = DateTime.Now;
			}
			else if (!_zmianaTerminuPlatnosci)
			{
				CLKontrahent kontrahent = CLKontrahent.ZaladujKontrahenta(_kontrId);
				if (kontrahent != null && _kontrId != 0)
				{
					edTerminPlatnosci.Value = CLOgolne.WyznaczDatePlatnosci(DateTime.Now, kontrahent.Rodzaj_terminu_platnosci[0], (int)kontrahent.Miesiac_platnosci, (int)kontrahent.Dzien_platnosci, kontrahent.Termin_platnosci);
				}
			}
			else if (_dokumentDostawy != null && _dokumentDostawy.Termin_Platnosci >= edTerminPlatnosci.MinDate)
			{
				edTerminPlatnosci.Value = _dokumentDostawy.Termin_Platnosci;
			}
			// For cash payment the date is locked unless the user is an admin.
			edTerminPlatnosci.Enabled = sposobPlatnosci.Gotowka != 'T' || CLUzytkownik.Uzytkownik.Admin;
		}

		private void edTerminPlatnosci_Leave(object sender, EventArgs e)
		{
			// Once set, later payment-method changes no longer recompute the due date from the
			// contractor's terms.
			_zmianaTerminuPlatnosci = true;
		}

		private void edDataWyst_Enter(object sender, EventArgs e)
		{
			// Sets the same flag that a currency change sets.
			_odswiezDokZmKursu = true;
		}

		private void clvPozycje_SelectedItemsChanged(object sender, EventArgs e)
		{
			UstawUprawnienia();
		}

		private void edUwagi_TextChanged(object sender, EventArgs e)
		{
			// Printing of notes follows whether the notes box has any text.
			if (edUwagi.Text.Length != 0)
			{
				chbDrukujUwagi.Checked = true;
				return;
			}
			chbDrukujUwagi.Checked = false;
		}

		private void btExportPoz_Click(object sender, EventArgs e)
		{
			// The file name comes from the document number with '/' replaced by '_'. An empty or
			// null path from the export helper ends the export without writing.
			string plik = _dokumentDostawy.Numer.Replace('/', '_');
			plik = new CLExport().Export_SciezkaCSV(plik, true);
			if (string.IsNullOrEmpty(plik))
			{
				return;
			}
			StreamWriter sw = new StreamWriter(plik, false, Encoding.Default);
			// The price column appears only with the purchase-price permission, checked for the
			// header and again for each row.
			sw.WriteLine("Prefiks;Indeks;Il z dokumentu;Il w dost." + ((!SprawdzUprawnienieCenZakupu()) ? "" : ";cena"));
			foreach (CLPozycjaDostawy poz in _dokumentDostawy.Lista_Pozycji.Values)
			{
				// Prefix, index and document quantity are written as ="…" cells so a spreadsheet
				// treats them as text, keeping values such as leading zeros. The delivered
				// quantity is written as a plain number.
				string linia = string.Concat(new string[]
				{
					"=\"",
					poz.Artykul.Prefiks,
					"\";=\"",
					poz.Artykul.Indeks,
					"\";=\"",
					poz.IloscZDokumentu.ToString(),
					"\";",
					poz.IloscWDostawie.ToString()
				});
				if (SprawdzUprawnienieCenZakupu())
				{
					linia = linia + ";" + poz.CenaNetto.ToString();
				}
				sw.WriteLine(linia);
			}
			sw.Close();
		}

		private void btExportPlusow_Click(object sender, EventArgs e)
		{
			string plik = _dokumentDostawy.Numer.Replace('/', '_');
			plik = new CLExport().Export_SciezkaCSV(plik, true);
			if (string.IsNullOrEmpty(plik))
			{
				return;
			}
			StreamWriter sw = new StreamWriter(plik, false, Encoding.Default);
			sw.WriteLine("Prefiks;Indeks;Ilosc" + ((!SprawdzUprawnienieCenZakupu()) ? "" : ";cena"));
			foreach (CLPozycjaDostawy poz in _dokumentDostawy.Lista_Pozycji.Values)
			{
				// Only surplus lines are exported, with the excess as the quantity. Example:
				// document 5 and delivered 8 write 3.
				if (poz.IloscWDostawie > poz.IloscZDokumentu)
				{
					string linia = string.Concat(new string[]
					{
						"=\"",
						poz.Artykul.Prefiks,
						"\";=\"",
						poz.Artykul.Indeks,
						"\";=\"",
						(poz.IloscWDostawie - poz.IloscZDokumentu).ToString(),
						"\""
					});
					if (SprawdzUprawnienieCenZakupu())
					{
						linia = linia + ";" + poz.CenaNetto.ToString();
					}
					sw.WriteLine(linia);
				}
			}
			sw.Close();
		}

		private void edNumerFakDost_Leave(object sender, EventArgs e)
		{
			// Control characters are stripped from the supplier invoice number before it is
			// checked. An empty number skips the check.
			this.edNumerFakDost.Text = this.edNumerFakDost.Text.RemoveCharacters(TextValidator.Ascii_Control_Characters);
			if(this.edNumerFakDost.Text == "")
			{
                return;
			}
			DataTable faktury = new ZWDostawa().SprawdzNumerFakturyDostawcy(this.edNumerFakDost.Text, _dokSpId);
			// Any rows returned for this number open a dialog listing the matching invoices.
			if (faktury.Rows.Count > 0)
			{
				FmKontrolaFaktDostawcy fmKontrolaFaktDostawcy = new FmKontrolaFaktDostawcy(faktury, this.edNumerFakDost.Text);
				fmKontrolaFaktDostawcy.ShowDialog();
			}
		}

		private void cBWaluta_SelectedIndexChanged(object sender, EventArgs e)
		{
			_odswiezDokZmKursu = true;
			// The rate-refresh flag is set before the rate table is fetched.
			PobierzTabeleKurs();
		}

		private void btHistoria_Click(object sender, EventArgs e)
		{
			FmHistoria fmHistoria = new FmHistoria("DOKUMENT_SP", _dokumentDostawy.DokDost_id, _dokumentDostawy.ZwrocSlownikPoleWartosc());
			fmHistoria.ShowDialog();
		}

		private void btRozniceDostaw_Click(object sender, EventArgs e)
		{
			// The message is shown only when there is neither a document nor any row. In every
			// other case the differences protocol is opened.
			if (_dokumentDostawy == null && clvPozycje.Items.Count == 0)
			{
				_teksty.Informacja(string.Format(_teksty.ZwrocTekst(2230)));
				return;
			}
			new FmProtokolRoznic(_dokSpId, _dokumentDostawy.Numer).ShowDialog();
		}

		private void btMarzaLiniowa_Click(object sender, EventArgs e)
		{
			FmMarzaLiniowa fmMarzaLiniowa = new FmMarzaLiniowa();
			if (fmMarzaLiniowa.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (_teksty.Pytanie(2206) != DialogResult.Yes)
			{
				return;
			}
			ZWPozycje zwPozycje = new ZWPozycje();
			ZWDostawa zwDostawa = new ZWDostawa();
			// After a margin is chosen and confirmed, it is applied to the whole delivery in the
			// database. The lines are then reloaded from the database into the cleared in-memory
			// list, and the rows are rebuilt.
			zwDostawa.UstawMarzeDlaDOstawy(fmMarzaLiniowa.ZwrocMarze(), _dokSpId);
			DataTable pozycje = zwPozycje.ZwrocPozycjeDokumentuDostawy(_dokSpId, 0, false);
			_dokumentDostawy.Lista_Pozycji.Clear();
			foreach (DataRow wiersz in pozycje.Rows)
			{
				CLPozycjaDostawy poz = new CLPozycjaDostawy(wiersz, _dokumentDostawy.Nr_magazynu, _dokumentDostawy.Kurs);
				_dokumentDostawy.DodajPozycje(poz, null, false);
			}
			WypelnijListePozycji();
		}

		public void UstawPozycje()
		{
			foreach (ContainerListViewItem wiersz in clvPozycje.Items)
			{
				CLPozycjaDostawy poz = wiersz.Tag as CLPozycjaDostawy;
				// Selects the first row whose article matches UstawNaPozycji and that has more
				// delivered than documented, then scrolls it to the top. Focus moves to the list
				// even if no row matches.
				if (poz.Artykul.Art_id == UstawNaPozycji && poz.IloscWDostawie > poz.IloscZDokumentu)
				{
					clvPozycje.SetItemSelected(wiersz, true, true, true);
					clvPozycje.MoveSelectionTop();
					break;
				}
			}
			clvPozycje.Focus();
		}

		private void btAnulujSprMag_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1841) != DialogResult.Yes)
			{
				return;
			}
			bool usunieto = false;
			// Removing the 'S' mark also resets the delivered quantity of every line to 0 and
			// rebuilds the list. Otherwise the 'M' mark is removed. On failure, error 702 is shown
			// and the panel is left as it was.
			if (_dokumentDostawy.SprawdzonaPm == "S")
			{
				usunieto = _dokumentDostawy.UsunZnacznikSprawdzonejDostawy("S");
				if (usunieto)
				{
					foreach (KeyValuePair<int, CLPozycjaDostawy> pozycja in _dokumentDostawy.Lista_Pozycji)
					{
						pozycja.Value.IloscWDostawie = 0m;
					}
					WypelnijListePozycji();
				}
			}
			else
			{
				usunieto = _dokumentDostawy.UsunZnacznikSprawdzonejDostawy("M");
			}
			if (!usunieto)
			{
				_teksty.Blad(702);
				return;
			}
			UstawPanelDostawaSprawdzona();
			UstawUprawnienia();
		}

		private void UstawPanelDostawaSprawdzona()
		{
			// The panel is shown when either mark is set. If both are set, the 'S' user, date and
			// label overwrite the 'M' ones because they are written second.
			if (_dokumentDostawy.SprawdzonaMag == "M" || _dokumentDostawy.SprawdzonaPm == "S")
			{
				pDostSprMag.Visible = true;
				if (_dokumentDostawy.SprawdzonaMag == "M")
				{
					edDostSprMagUzyt.Text = _dokumentDostawy.SprawdzonaUzytMag;
					edDostSprMagData.Text = _dokumentDostawy.SprawdzonaDataMag.ToShortDateString();
					lbAkceptacjaMag.Text = _teksty.ZwrocTekst(1843);
				}
				if (_dokumentDostawy.SprawdzonaPm == "S")
				{
					edDostSprMagUzyt.Text = _dokumentDostawy.SprawdzonaUzytPm;
					edDostSprMagData.Text = _dokumentDostawy.SprawdzonaDataPm.ToShortDateString();
					lbAkceptacjaMag.Text = _teksty.ZwrocTekst(1842);
					return;
				}
			}
			else
			{
				pDostSprMag.Visible = false;
			}
		}

		private void cmiZakonczPZ_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1837) != DialogResult.Yes)
			{
				return;
			}
			// Any service line ('U') triggers an extra confirmation before the PZ is closed.
			bool rodzajUsluga = false;
			foreach (ContainerListViewItem wiersz in clvPozycje.Items)
			{
				if ((wiersz.Tag as CLPozycjaDostawy).Artykul.Rodzaj == 'U')
				{
					rodzajUsluga = true;
					break;
				}
			}

			if (rodzajUsluga && _teksty.Pytanie(ProfiResource.WDostawieIstniejeUsluga) != DialogResult.Yes)
			{
				return;
			}

			// On result 'o', comments and actions are copied from the rows into the temporary list
			// before WypelnijDaneDostawy reloads the data, and are then written back into the
			// rows.
			if (UtworzPZ(true, _trybFormatki == FmDostawaBezSkanMP.Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA) == 'o')
			{
                SetCommentAndActionIntoStaticList();
				WypelnijDaneDostawy();
				UstawUprawnienia();
				_formHelpers.UpdateMainListViewByNewCommentAndAction(temporaryDataTableInput, clvPozycje, _utilityService.GetPositionsDictionary(clvPozycje));
			}
		}

        /// <summary>
        /// Copies Comments and Action from each current row into the temporary entry with the same
        /// PositonId. Rows without an entry are skipped, and First takes the first of any
        /// duplicates.
        /// </summary>
        private void SetCommentAndActionIntoStaticList()
        {
            List<TableInput> tempInputs = _utilityService.GetAllPositionsAsTableInputList(clvPozycje);
            foreach (var item in tempInputs)
            {
                if (temporaryDataTableInput.Exists(e => e.PositonId == item.PositonId))
                {
                    var input = temporaryDataTableInput.First<TableInput>(f => f.PositonId == item.PositonId);
                    input.Comments = item.Comments;
                    input.Action = item.Action;
                }
            }
        }

        private void ConfirmInboundAfterCreatingPZ()
        {
            // The rows are filled from the temporary list first, so the external service receives
            // the stored comments and actions along with the supplier invoice number.
            List<TableInput> inputs = _utilityService.GetAllPositionsAsTableInputList(clvPozycje);
            UpdateDataFromTempList(inputs);
            DeliveryConfirmDraftResponse result = _inboundManager.NotifyExternalServiceAboutInbound(clvPozycje, _dokumentDostawy.Numer_FaktDost);
            // A non-empty ErrorMessage shows a connection error and stops before any confirmation
            // or database write.
            if (result.ErrorMessage.Length > 0)
            {
                OnScreenMessages.ShowUploadMessage("Wystąpił błąd podczas połączenia z serwerem " + result.ErrorMessage);
                return;
            }
            if (!_validation.ValidateUploadMessageResult(result.ErrorMessage))
            {
                // The confirmation uses the PZ number of the first row, so the list must have at
                // least one row here.
                var confirmResult = _inboundManager.ConfirmInboundInExternalService(new ConfirmDocument { DocumentNumber = (clvPozycje.Items[0].Tag as CLPozycjaDostawy).NumerPZ });
                if (_validation.ValidateConfirmMessage(confirmResult))
                {
                    inputs.ForEach(f => { f.Confirmed = true; });
                    OnScreenMessages.ShowConfirmMessageSuccess();
                }
                // Rows are marked Confirmed only when the confirmation validates, but the database
                // write and button refresh run either way.
                _dbHelper.PerformActionOnDBForAllPositions(inputs);
                UpdateInboundButtons();
            }
        }

        /// <summary>
        /// Reverse of SetCommentAndActionIntoStaticList: copies Id, Comments and Action from
        /// matching temporary entries into the given inputs.
        /// </summary>
        private void UpdateDataFromTempList(List<TableInput> inputs)
        {
            foreach(var item in inputs)
            {
                if (temporaryDataTableInput.Exists(e => e.PositonId == item.PositonId))
                {
                    var result = temporaryDataTableInput.First<TableInput>(f => f.PositonId == item.PositonId);
                    item.Id =  result.Id;
                    item.Comments = result.Comments;
                    item.Action = result.Action;
                }
            }
        }

        private char UtworzPZ(bool zakoncz_pz, bool dostawaWTrakciePrzyjecia = false)
		{
			// 'o' means success and clears Lista_Pozycji, so callers reload the document with
			// WypelnijDaneDostawy. 'b' shows error 702 and 'c' shows 1836. Any other code is
			// returned without a message.
			char wynik = ZapiszUtworzPZCzesc(zakoncz_pz, dostawaWTrakciePrzyjecia);
			if (wynik == 'o')
			{
				_dokumentDostawy.Lista_Pozycji.Clear();

                return 'o';
			}
			if (wynik == 'b')
			{
				_teksty.Blad(702);
			}
			if (wynik == 'c')
			{
				_teksty.Blad(1836);
			}
			return wynik;
		}

		private void cmiCzesciowePZ_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1831) != DialogResult.Yes)
			{
				return;
			}
			// Every line's ZaznaczoneDoPZ is reset first. Only checked rows with a delivered
			// quantity above 0 are marked, so a checked row with 0 delivered is left out. If
			// nothing qualifies, no PZ is created.
			bool zaznaczono = false;
			foreach (ContainerListViewItem wiersz in clvPozycje.Items)
			{
				(wiersz.Tag as CLPozycjaDostawy).ZaznaczoneDoPZ = false;
				if (wiersz.CheckBoxState == CheckState.Checked)
				{
					CLPozycjaDostawy poz = wiersz.Tag as CLPozycjaDostawy;
					if (poz.IloscWDostawie > 0m)
					{
						poz.ZaznaczoneDoPZ = true;
						zaznaczono = true;
					}
				}
			}
			if (zaznaczono)
			{
				UtworzPZ(false, false);
				WypelnijDaneDostawy();
				UstawUprawnienia();
			}
		}

		private void clvPozycje_Click(object sender, EventArgs e)
		{
			UstawUprawnienia();
		}

		private void UkryjPanelSkan()
		{
			// Hiding the panel gives its height to pDane, and PokazPanelSkan takes it back. Calls
			// must alternate, because each one moves pDane by pSkan.Height.
			pSkan.Visible = false;
			pDane.Top = pSkan.Top;
			pDane.Height += pSkan.Height;
		}

		private void PokazPanelSkan()
		{
			// The panel is lemon-coloured in the two checking or updating scan modes and green in
			// any other mode.
			pSkan.BackColor = ((_trybSkanowania == FmDostawaBezSkanMP.TrybSkanowania.SprawdzArtykulDostawy || _trybSkanowania == FmDostawaBezSkanMP.TrybSkanowania.AktualizujPozycjeDostawy) ? Color.LemonChiffon : Color.LimeGreen);
			pSkan.Visible = true;
			pDane.Top = pSkan.Top + pSkan.Height;
			pDane.Height -= pSkan.Height;
		}

		private void UkryjSkanowanie()
		{
			btDodajSkan.Checked = false;
			btSkanuj.Checked = false;
			UkryjPanelSkan();
			_trybSkanowania = FmDostawaBezSkanMP.TrybSkanowania.NieAktywne;
		}

		private List<CLPozycjaDostawy> GetInternalPosition(ContainerListView clv)
		{
			// Collects the Tag of every row in list order. A row whose Tag is not a
			// CLPozycjaDostawy adds null.
			List<CLPozycjaDostawy> listPositionPZ = new List<CLPozycjaDostawy>();
			foreach (ContainerListViewItem wiersz in clv.Items)
			{
				listPositionPZ.Add(wiersz.Tag as CLPozycjaDostawy);
			}
			return listPositionPZ;
		}

		private void btDostawaSprawdzona_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1838) != DialogResult.Yes)
			{
				return;
			}
			// Sets the 'M' mark, ends in-progress receiving in the database when it applies,
			// closes scanning, and creates a final PZ unless the status is 'W'. A failed mark
			// shows error 1839 and stops.
			if (!_dokumentDostawy.UstawDostawaSprawdzona("M", ""))
			{
				_teksty.Blad(1839);
				return;
			}
			if (_dokumentDostawy.PrzyjmowanieWTrakcieDostawy)
			{
				new ZWDostawa().ZakonczPrzyjmowanieWTrakcieDostawy(_dokumentDostawy.DokDost_id);
			}
			UstawPanelDostawaSprawdzona();
			if (btSkanuj.Checked || btDodajSkan.Checked)
			{
				UkryjSkanowanie();
			}
			if (_dokumentDostawy.Status != 'W' && UtworzPZ(true, _dokumentDostawy.PrzyjmowanieWTrakcieDostawy) == 'o')
			{
				WypelnijDaneDostawy();
			}
			UstawUprawnienia();
		}

		private void cmiPZSpec_Click(object sender, EventArgs e)
		{
			// Skipped for a document that is already special. Confirmation is asked only when
			// lines exist, and the delivery is saved before anything changes.
			if (_dokumentDostawy.DostSpecjalna)
			{
				return;
			}
			if (_dokumentDostawy.Lista_Pozycji.Count != 0 && _teksty.Pytanie(1840) != DialogResult.Yes)
			{
				return;
			}
			if (ZapiszDostawe() == 'b')
			{
				_teksty.Blad(702);
				return;
			}
			if (_dokumentDostawy.SprawdzCzyJestPZDoWystawienia())
			{
				_dokumentDostawy.UstawDostawaSpecjalna();
				// Each line's delivered quantity is set to its document quantity and saved one by
				// one.
				foreach (CLPozycjaDostawy poz in _dokumentDostawy.Lista_Pozycji.Values)
				{
					poz.IloscWDostawie = poz.IloscZDokumentu;
					_dokumentDostawy.EdytujPozycje(poz, null, "", false);
				}
				if (btSkanuj.Checked || btDodajSkan.Checked)
				{
					UkryjSkanowanie();
				}
				WypelnijDaneDostawy();
			}
		}

        private void FillMissingComments()
        {
            // Opens the management form for lines needing edits and writes its results into the
            // rows. All rows are then passed with the document number, saved to the database and
            // added to the temporary list. With no such lines, only an information message is
            // shown.
            List<CLPozycjaDostawy> allPositionsInClv = GetInternalPosition(clvPozycje);
            List<TableInput> clv = _validation.GetPositionToEdit(clvPozycje);
            if (clv.Any())
            {
                FmZarzadzanieDostawa frm = new FmZarzadzanieDostawa(_tableManage, _utilityService, clv, allPositionsInClv);
                frm.ShowDialog();
                _formHelpers.UpdateMainListViewByNewCommentAndAction(frm.ReturnUpdatedTableInputs(), clvPozycje, _utilityService.GetPositionsDictionary(clvPozycje));
                var inputs = _utilityService.GetAllPositionsAsTableInputList(clvPozycje);
                CheckAndSetDocumentNumber(inputs, _dokumentDostawy.Numer);
                _dbHelper.PerformActionOnDBForAllPositions(inputs);
                UpdateTemporaryListOfTableInputs(inputs);
            }
            else 
            { OnScreenMessages.ShowInformationMessage(); }
        }

        private void UpdateTemporaryListOfTableInputs(List<TableInput> inputs)
        {
            // Appends only entries whose PositonId is not yet present. Existing entries keep their
            // earlier values.
            foreach (var item in inputs)
            {
                if (!temporaryDataTableInput.Exists(e => e.PositonId == item.PositonId))
                {
                    temporaryDataTableInput.Add(item);
                }
            }
        }
    }
}
