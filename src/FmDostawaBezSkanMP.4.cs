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
	// Token: 0x02000077 RID: 119
	public partial class FmDostawaBezSkanMP : Form
	{
        // Token: 0x060001E7 RID: 487 RVA: 0x00090510 File Offset: 0x0008E710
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
			// The scroll position and Lp are read here and never used in this method; the reselect
			// after filtering goes through the original list item instead.
			int num = clvPozycje.VScrollBarValue;
			int num2 = ((clvPozycje.Items.Count != 0) ? clvPozycje.SelectedItems[0].Lp : 0);
			ContainerListViewItem containerListViewItem = clvPozycje.SelectedItems[0];
			CLPozycjaDostawy clpozycjaDostawy = null;
			CLArtykul clartykul = null;
			CLPozycjaDostawy clpozycjaDostawy2 = clvPozycje.SelectedItems[0].Tag as CLPozycjaDostawy;
			if (clpozycjaDostawy2 == null)
			{
				return;
			}
			// The article is reloaded for the current contractor, currency and warehouse so the
			// dialog sees current prices, not the copy cached on the line.
			CLArtykul clartykul2 = CLArtykul.ZwrocArtykul(clpozycjaDostawy2.Artykul.Art_id, _kontrId, (int)cBWaluta.SelectedValue, true, _dokumentDostawy.Nr_magazynu);
			ContainerListViewItem containerListViewItem2 = null;
			// A nonzero Regeneracja_id links this line to its paired regeneration line; both are
			// edited together and both rows are rebuilt after the dialog closes.
			if (clpozycjaDostawy2.Regeneracja_id != 0)
			{
				// The indexer throws if the linked line is not in Lista_Pozycji, so the link must
				// always point at a line of this document.
				clpozycjaDostawy = _dokumentDostawy.Lista_Pozycji[clpozycjaDostawy2.Regeneracja_id];
				if (clartykul2.Regeneracja_id != 0)
				{
					clartykul = CLArtykul.ZwrocArtykul(clartykul2.Regeneracja_id, _kontrId, (int)cBWaluta.SelectedValue, true, _dokumentDostawy.Nr_magazynu);
				}
				// When the article has no regeneration id, this sets the linked line's Artykul to
				// null, and the null branch below then still copies quantities.
				clpozycjaDostawy.Artykul = clartykul;
				// This finds the list row of the linked line so it can be redrawn; if no row
				// matches, containerListViewItem2 stays null and only the selected row is rebuilt.
				foreach (ContainerListViewItem containerListViewItem3 in clvPozycje.Items)
				{
					if ((containerListViewItem3.Tag as CLPozycjaDostawy).Poz_id == clpozycjaDostawy.Poz_id)
					{
						containerListViewItem2 = containerListViewItem3;
						break;
					}
				}
			}
			clpozycjaDostawy2.Artykul = clartykul2;
			// A fixed sale price stored on the line overrides the freshly loaded base price, so
			// the dialog shows the user's earlier choice.
			if (clpozycjaDostawy2.UstalonaCenaZbytu != 0m)
			{
				clpozycjaDostawy2.Artykul.PodstawowaCenaZbytu = clpozycjaDostawy2.UstalonaCenaZbytu;
			}

			bool trybBrakow = _trybFormatki == FmDostawaBezSkanMP.Tryb.EDYCJA_BRAKOW;
			bool trybBrakowPodlg = false;

			// Any line that already has a goods-received note number opens in shortage mode.
			if (clpozycjaDostawy2.NumerPZ != "")
			{
				trybBrakow = true;
			}
			else if (clpozycjaDostawy2.NumerPZ != "" && clpozycjaDostawy2.IloscWDostawie == clpozycjaDostawy2.IloscZDokumentu && !_czyDokumentPwM)
			{
				trybBrakow = true;
			}

            // The price is locked when a status 'C' document line already has a note, or when the
            // document is electronic and editing of electronic deliveries is off.
            bool priceReadOnly = false;
            if ((_dokumentDostawy.Status == 'C' && clpozycjaDostawy2.NumerPZ != ""))
            {
                priceReadOnly = true;
            }
            if (_dokumentDostawy.Elektroniczny == 'T' && !CLOgolne.EdycjaDostawyElektronicznej)
            {
                priceReadOnly = true;
            }
            // decimal.Parse throws if edKurs holds text that is not a number in the current
            // culture.
            FmWlasciwosciPozycji fmWlasciwosciPozycji = new FmWlasciwosciPozycji(clpozycjaDostawy2, clpozycjaDostawy, null, null, decimal.Parse(edKurs.Text), (int)cBWaluta.SelectedValue, _kontrId, trybBrakow, CLDostawyZwroty.RodzajDokumentu.Dostawa, chbVatExport.Checked, false, null, _dokumentDostawy.DostSpecjalna, false, trybBrakowPodlg, priceReadOnly, _dokumentDostawy.DostSprawdzonaCalkowicie, magazynDocelowy, _trybFormatki == FmDostawaBezSkanMP.Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA, 0m);
			if (fmWlasciwosciPozycji.ShowDialog() != DialogResult.OK)
			{
				return;
			}
				
			// The old delivered quantity is kept so it can be restored if EdytujPozycje rejects
			// the edit.
			decimal iloscWDostawie = clpozycjaDostawy2.IloscWDostawie;
			btAnuluj.Enabled = false;
			clpozycjaDostawy2.IloscZDokumentu = fmWlasciwosciPozycji.iloscDok;
			clpozycjaDostawy2.IloscWDostawie = fmWlasciwosciPozycji.iloscDost;
			clpozycjaDostawy2.CenaNetto = fmWlasciwosciPozycji.cenaZakupu;

            // The linked line gets the same quantities and the regeneration purchase price; the
            // null checks cover lines with no link.
            if (((clpozycjaDostawy != null) ? clpozycjaDostawy.Artykul : null) == null)
			{
				if (clpozycjaDostawy != null)
				{
					clpozycjaDostawy.IloscZDokumentu = fmWlasciwosciPozycji.iloscDok;
				}
				if (clpozycjaDostawy != null)
				{
					clpozycjaDostawy.IloscWDostawie = fmWlasciwosciPozycji.iloscDost;
				}
				if (clpozycjaDostawy != null)
				{
					clpozycjaDostawy.CenaNetto = fmWlasciwosciPozycji.cenaZakupuReg;
				}

            }
			else
			{
				clpozycjaDostawy.IloscZDokumentu = fmWlasciwosciPozycji.iloscDok;
				clpozycjaDostawy.IloscWDostawie = fmWlasciwosciPozycji.iloscDost;
				clpozycjaDostawy.CenaNetto = fmWlasciwosciPozycji.cenaZakupuReg;
			}
			// A fixed sale price is stored only when it differs from the article's price, so an
			// unchanged price is not saved as an override.
			if (!(clartykul2.PodstawowaCenaZbytu == fmWlasciwosciPozycji.ZwrocCeneZbytu()))
			{

					clpozycjaDostawy2.UstalonaCenaZbytu = fmWlasciwosciPozycji.ZwrocCeneZbytu();

			}
			clpozycjaDostawy2.UstalonaCenaBazowa = fmWlasciwosciPozycji.ZwrocCeneBazowa();
			clpozycjaDostawy2.ObliczanieOdCenyBazowej = fmWlasciwosciPozycji.CzyCenaOdBazowej();
			// The return value is -1 on error and 1 on a warning; in both cases only
			// IloscWDostawie is restored, and the other fields keep the dialog values.
			int num3 = _dokumentDostawy.EdytujPozycje(clpozycjaDostawy2, clpozycjaDostawy, "", false);
			CLArtykul clartykul3 = CLArtykul.ZwrocArtykul(clpozycjaDostawy2.Artykul.Art_id, _kontrId, (int)cBWaluta.SelectedValue, true, _dokumentDostawy.Nr_magazynu);
			clpozycjaDostawy2.Artykul.AktualizujArtykul(clartykul3);
			if (num3 == -1)
			{
				_teksty.Blad(700, "");
				clpozycjaDostawy2.IloscWDostawie = iloscWDostawie;
			}
			else if (num3 == 1)
			{
				_teksty.Uwaga(1908, "");
				clpozycjaDostawy2.IloscWDostawie = iloscWDostawie;
			}
			ZbudujWiersz(clpozycjaDostawy2, clvPozycje.SelectedItems[0]);
			if (containerListViewItem2 != null)
			{
				ZbudujWiersz(clpozycjaDostawy, containerListViewItem2);
			}
			_dokumentDostawy.PrzeliczDokument(out _zerowaCena, out _zerowaCenaReg);
			WypelnijPodsumowanie();
			// An active filter may hide the edited row, so the filter is cleared and the original
			// item is selected again.
			if (filterTextBox1.Text != "")
			{
				filterTextBox1.Text = "";
				clvPozycje.ResetFilter(false);
				containerListViewItem.ZaznaczItem();
			}
			ActiveControl = clvPozycje;
            CheckIf_btConfirmInbound_CanBeVisible();
		}

		// Token: 0x060001F5 RID: 501 RVA: 0x00090BA0 File Offset: 0x0008EDA0
		private void edWartosc_TextChanged(object sender, EventArgs e)
		{
			decimal num;
			decimal.TryParse(edWartosc.Text, out num);
			decimal num2;
			decimal.TryParse(edNettoWal.Text, out num2);
			// An emptied box shows 0 instead of blank text; a value being typed, such as "0,",
			// stays as it is.
			if (edWartosc.Text.Length == 0)
			{
				edWartosc.Text = num.ToString();
			}
			// The entered value shows red until it matches the net amount in the document
			// currency.
			if (num != num2)
			{
				edWartosc.ForeColor = Color.Red;
				return;
			}
			edWartosc.ForeColor = Color.Black;
		}

		// Token: 0x06000212 RID: 530 RVA: 0x00091EC8 File Offset: 0x000900C8
		private void FmDostawa_FormClosed(object sender, FormClosedEventArgs e)
		{
			// On close, a document left with no lines is deleted, except in preview mode, so empty
			// headers are not kept.
			if (_dokumentDostawy != null && _trybFormatki != FmDostawaBezSkanMP.Tryb.PODGLAD && clvPozycje.Items.Count == 0 && !_dokumentDostawy.Usun())
			{
				_teksty.Blad(702, "");
			}
            // Negative coordinates are clamped to zero; this likely affects where the window
            // position is saved.
            if (Top <= 0)
            {
                Top = 0;
            }
            if (Left <= 0)
            {
                Left = 0;
            }
        }

		// Token: 0x0600028E RID: 654 RVA: 0x0009AC9C File Offset: 0x00098E9C
		private void chbVatExport_Click(object sender, EventArgs e)
		{
			// Text 1004 is a format string; {0} describes the VAT rates that will apply after the
			// switch.
			string text = _teksty.ZwrocTekst(1004, "");
			DialogResult dialogResult;
			if (chbVatExport.Checked)
			{
				dialogResult = _teksty.Pytanie(string.Format(text, "stawki domyśne dla artykułu"));
			}
			else
			{
				dialogResult = _teksty.Pytanie(string.Format(text, "stawkę exportową 0%"));
			}
			if (dialogResult == DialogResult.Yes)
			{
				// The box is toggled by hand only after the user confirms; this assumes automatic
				// checking is turned off on the control.
				chbVatExport.Checked = !chbVatExport.Checked;
			}
		}

		// Token: 0x0600028F RID: 655 RVA: 0x0009ACF9 File Offset: 0x00098EF9
		private void chbVatExport_CheckedChanged(object sender, EventArgs e)
		{
			// This can fire during form setup before the document is loaded, so a null document is
			// skipped.
			if (_dokumentDostawy == null)
			{
				return;
			}
			// Line VAT rates are changed before the document flag is set and the list is redrawn.
			_dokumentDostawy.AktualizujStawkiVatPozycji(chbVatExport.Checked);
			_dokumentDostawy.StawkaVatExp = chbVatExport.Checked;
			WypelnijListePozycji();
		}

		// Token: 0x06000290 RID: 656 RVA: 0x0009AD20 File Offset: 0x00098F20
		private void cbSposobPlatnosciDostawa_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This ignores events raised while the payment list is still being filled.
			if (!_slPlatnosciGotowy)
			{
				return;
			}
			int num = (int)cbSposobPlatnosciDostawa.SelectedValue;
			CLSposobPlatnosci clsposobPlatnosci = SposobPlatnosci.ZwrocSposobPlatnosci()[num];
			// Cash payment makes the due date today. Otherwise the contractor's terms are used,
			// unless the user has already edited the date; then the saved date is kept when it is
			// within the picker's range.
			if (clsposobPlatnosci.Gotowka == 'T')
			{
				edTerminPlatnosci.Value = DateTime.Now;
			}
			else if (!_zmianaTerminuPlatnosci)
			{
				CLKontrahent clkontrahent = CLKontrahent.ZaladujKontrahenta(_kontrId);
				if (clkontrahent != null && _kontrId != 0)
				{
					edTerminPlatnosci.Value = CLOgolne.WyznaczDatePlatnosci(DateTime.Now, clkontrahent.Rodzaj_terminu_platnosci[0], (int)clkontrahent.Miesiac_platnosci, (int)clkontrahent.Dzien_platnosci, clkontrahent.Termin_platnosci);
				}
			}
			else if (_dokumentDostawy != null && _dokumentDostawy.Termin_Platnosci >= edTerminPlatnosci.MinDate)
			{
				edTerminPlatnosci.Value = _dokumentDostawy.Termin_Platnosci;
			}
			// For cash payment only an admin can change the date.
			edTerminPlatnosci.Enabled = clsposobPlatnosci.Gotowka != 'T' || CLUzytkownik.Uzytkownik.Admin;
		}

		// Token: 0x06000291 RID: 657 RVA: 0x0009ADE2 File Offset: 0x00098FE2
		private void edTerminPlatnosci_Leave(object sender, EventArgs e)
		{
			// After the user leaves the date field, later payment method changes no longer
			// recompute the due date.
			_zmianaTerminuPlatnosci = true;
		}

		// Token: 0x06000292 RID: 658 RVA: 0x0009ADEB File Offset: 0x00098FEB
		private void edDataWyst_Enter(object sender, EventArgs e)
		{
			_odswiezDokZmKursu = true;
		}

		// Token: 0x06000295 RID: 661 RVA: 0x0009AE07 File Offset: 0x00099007
		private void clvPozycje_SelectedItemsChanged(object sender, EventArgs e)
		{
			UstawUprawnienia();
		}

		// Token: 0x06000298 RID: 664 RVA: 0x0009AE14 File Offset: 0x00099014
		private void edUwagi_TextChanged(object sender, EventArgs e)
		{
			if (edUwagi.Text.Length != 0)
			{
				chbDrukujUwagi.Checked = true;
				return;
			}
			chbDrukujUwagi.Checked = false;
		}

		// Token: 0x060002A0 RID: 672 RVA: 0x0009AE38 File Offset: 0x00099038
		private void btExportPoz_Click(object sender, EventArgs e)
		{
			// Slashes in the document number would be read as folders, so they become underscores
			// in the file name.
			string text = _dokumentDostawy.Numer.Replace('/', '_');
			text = new CLExport().Export_SciezkaCSV(text, true);
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// Encoding.Default is the system ANSI code page, which spreadsheet programs on that
			// system read directly. An exception while writing leaves the file open, because Close
			// is not in a finally block.
			StreamWriter streamWriter = new StreamWriter(text, false, Encoding.Default);
			streamWriter.WriteLine("Prefiks;Indeks;Il z dokumentu;Il w dost." + ((!SprawdzUprawnienieCenZakupu()) ? "" : ";cena"));
			foreach (CLPozycjaDostawy clpozycjaDostawy in _dokumentDostawy.Lista_Pozycji.Values)
			{
				// Values wrapped as ="..." make a spreadsheet keep them as text, so leading zeros
				// in prefix and index are not lost.
				string text2 = string.Concat(new string[]
				{
					"=\"",
					clpozycjaDostawy.Artykul.Prefiks,
					"\";=\"",
					clpozycjaDostawy.Artykul.Indeks,
					"\";=\"",
					clpozycjaDostawy.IloscZDokumentu.ToString(),
					"\";",
					clpozycjaDostawy.IloscWDostawie.ToString()
				});
				if (SprawdzUprawnienieCenZakupu())
				{
					// The price column is added only for users allowed to see purchase prices,
					// matching the header.
					text2 = text2 + ";" + clpozycjaDostawy.CenaNetto.ToString();
				}
				streamWriter.WriteLine(text2);
			}
			streamWriter.Close();
		}

		// Token: 0x060002A1 RID: 673 RVA: 0x0009AF5C File Offset: 0x0009915C
		private void btExpotPlusow_Click(object sender, EventArgs e)
		{
			string text = _dokumentDostawy.Numer.Replace('/', '_');
			text = new CLExport().Export_SciezkaCSV(text, true);
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			StreamWriter streamWriter = new StreamWriter(text, false, Encoding.Default);
			streamWriter.WriteLine("Prefiks;Indeks;Ilosc" + ((!SprawdzUprawnienieCenZakupu()) ? "" : ";cena"));
			foreach (CLPozycjaDostawy clpozycjaDostawy in _dokumentDostawy.Lista_Pozycji.Values)
			{
				// Only surpluses are exported: delivered minus document quantity, for example 12
				// delivered against 10 ordered gives 2.
				if (clpozycjaDostawy.IloscWDostawie > clpozycjaDostawy.IloscZDokumentu)
				{
					string text2 = string.Concat(new string[]
					{
						"=\"",
						clpozycjaDostawy.Artykul.Prefiks,
						"\";=\"",
						clpozycjaDostawy.Artykul.Indeks,
						"\";=\"",
						(clpozycjaDostawy.IloscWDostawie - clpozycjaDostawy.IloscZDokumentu).ToString(),
						"\""
					});
					if (SprawdzUprawnienieCenZakupu())
					{
						text2 = text2 + ";" + clpozycjaDostawy.CenaNetto.ToString();
					}
					streamWriter.WriteLine(text2);
				}
			}
			streamWriter.Close();
		}

		// Token: 0x060002A2 RID: 674 RVA: 0x0009B0AC File Offset: 0x000992AC
		private void edNumerFakDost_Leave(object sender, EventArgs e)
		{
			// Control characters are removed before the duplicate invoice number check and before
			// saving.
			this.edNumerFakDost.Text = this.edNumerFakDost.Text.RemoveCharacters(TextValidator.Ascii_Control_Characters);
			if(this.edNumerFakDost.Text == "")
			{
                return;
			}
			// Other documents that use the same supplier invoice number, excluding this one, are
			// shown for checking.
			DataTable dataTable = new ZWDostawa().SprawdzNumerFakturyDostawcy(this.edNumerFakDost.Text, _dokSpId);
			if (dataTable.Rows.Count > 0)
			{
				FmKontrolaFaktDostawcy fmKontrolaFaktDostawcy = new FmKontrolaFaktDostawcy(dataTable, this.edNumerFakDost.Text);
				fmKontrolaFaktDostawcy.ShowDialog();
			}
		}

		// Token: 0x060002A4 RID: 676 RVA: 0x0009B12B File Offset: 0x0009932B
		private void cBWaluta_SelectedIndexChanged(object sender, EventArgs e)
		{
			_odswiezDokZmKursu = true;
			PobierzTabeleKurs();
		}

		// Token: 0x060002A9 RID: 681 RVA: 0x0009B1F8 File Offset: 0x000993F8
		private void btHistoria_Click(object sender, EventArgs e)
		{
			FmHistoria fmHistoria = new FmHistoria("DOKUMENT_SP", _dokumentDostawy.DokDost_id, _dokumentDostawy.ZwrocSlownikPoleWartosc());
			fmHistoria.ShowDialog();
		}

		// Token: 0x060002AA RID: 682 RVA: 0x0009B239 File Offset: 0x00099439
		private void btRozniceDostaw_Click(object sender, EventArgs e)
		{
			if (_dokumentDostawy == null && clvPozycje.Items.Count == 0)
			{
				_teksty.Informacja(string.Format(_teksty.ZwrocTekst(2230, ""), new object[0]));
				return;
			}
			new FmProtokolRoznic(_dokSpId, _dokumentDostawy.Numer).ShowDialog();
		}

		// Token: 0x060002AC RID: 684 RVA: 0x0009B32C File Offset: 0x0009952C
		private void btMarzaLiniowa_Click(object sender, EventArgs e)
		{
			FmMarzaLiniowa fmMarzaLiniowa = new FmMarzaLiniowa();
			if (fmMarzaLiniowa.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (_teksty.Pytanie(2206, "") != DialogResult.Yes)
			{
				return;
			}
			ZWPozycje zwpozycje = new ZWPozycje();
			ZWDostawa zwdostawa = new ZWDostawa();
			// The margin is written in the database, then all lines are reloaded so the computed
			// prices match what was stored.
			zwdostawa.UstawMarzeDlaDOstawy(fmMarzaLiniowa.ZwrocMarze(), _dokSpId);
			DataTable dataTable = zwpozycje.ZwrocPozycjeDokumentuDostawy(_dokSpId, 0, false);
			_dokumentDostawy.Lista_Pozycji.Clear();
			foreach (object obj in dataTable.Rows)
			{
				CLPozycjaDostawy clpozycjaDostawy = new CLPozycjaDostawy((DataRow)obj, _dokumentDostawy.Nr_magazynu, _dokumentDostawy.Kurs);
				_dokumentDostawy.DodajPozycje(clpozycjaDostawy, null, false);
			}
			WypelnijListePozycji();
		}

		// Token: 0x06000210 RID: 528 RVA: 0x00091CF8 File Offset: 0x0008FEF8
		public void UstawPozycje()
		{
			foreach (object obj in clvPozycje.Items)
			{
				ContainerListViewItem containerListViewItem = (ContainerListViewItem)obj;
				CLPozycjaDostawy clpozycjaDostawy = containerListViewItem.Tag as CLPozycjaDostawy;
				// This selects the first line of the article set in UstawNaPozycji that still has
				// a surplus.
				if (clpozycjaDostawy.Artykul.Art_id == UstawNaPozycji && clpozycjaDostawy.IloscWDostawie > clpozycjaDostawy.IloscZDokumentu)
				{
					clvPozycje.SetItemSelected(containerListViewItem, true, true, true);
					clvPozycje.MoveSelectionTop();
					break;
				}
			}
			clvPozycje.Focus();
		}

		// Token: 0x060002BE RID: 702 RVA: 0x0009BF40 File Offset: 0x0009A140
		private void btAnulujSprMag_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1841, "") != DialogResult.Yes)
			{
				return;
			}
			bool flag = false;
			// Cancelling an 'S' check also sets every delivered quantity to zero; an 'M' check
			// only removes the marker.
			if (_dokumentDostawy.SprawdzonaPm == "S")
			{
				flag = _dokumentDostawy.UsunZnacznikSprawdzonejDostawy("S");
				if (flag)
				{
					foreach (KeyValuePair<int, CLPozycjaDostawy> keyValuePair in _dokumentDostawy.Lista_Pozycji)
					{
						keyValuePair.Value.IloscWDostawie = 0m;
					}
					WypelnijListePozycji();
				}
			}
			else
			{
				flag = _dokumentDostawy.UsunZnacznikSprawdzonejDostawy("M");
			}
			if (!flag)
			{
				_teksty.Blad(702, "");
				return;
			}
			UstawPanelDostawaSprawdzona();
			UstawUprawnienia();
		}

		// Token: 0x060002BF RID: 703 RVA: 0x0009C018 File Offset: 0x0009A218
		private void UstawPanelDostawaSprawdzona()
		{
			// When both markers are set, the 'S' details are written last and overwrite the 'M'
			// details.
			if (_dokumentDostawy.SprawdzonaMag == "M" || _dokumentDostawy.SprawdzonaPm == "S")
			{
				pDostSprMag.Visible = true;
				if (_dokumentDostawy.SprawdzonaMag == "M")
				{
					edDostSprMagUzyt.Text = _dokumentDostawy.SprawdzonaUzytMag;
					edDostSprMagData.Text = _dokumentDostawy.SprawdzonaDataMag.ToShortDateString();
					lbAkceptacjaMag.Text = _teksty.ZwrocTekst(1843, "");
				}
				if (_dokumentDostawy.SprawdzonaPm == "S")
				{
					edDostSprMagUzyt.Text = _dokumentDostawy.SprawdzonaUzytPm;
					edDostSprMagData.Text = _dokumentDostawy.SprawdzonaDataPm.ToShortDateString();
					lbAkceptacjaMag.Text = _teksty.ZwrocTekst(1842, "");
					return;
				}
			}
			else
			{
				pDostSprMag.Visible = false;
			}
		}

		// Token: 0x060002C2 RID: 706 RVA: 0x0009C124 File Offset: 0x0009A324
		private void cmiZakonczPZ_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1837, "") != DialogResult.Yes)
			{
				return;
			}
			bool rodzajUsluga = false;
			foreach (object obj in clvPozycje.Items)
			{
				ContainerListViewItem containerListViewItem = (ContainerListViewItem)obj;
				// Service lines ('U') need an extra confirmation before the note is closed.
				if ((containerListViewItem.Tag as CLPozycjaDostawy).Artykul.Rodzaj == 'U')
				{
					rodzajUsluga = true;
					break;
				}
			}

			if (rodzajUsluga && _teksty.Pytanie(ProfiResource.WDostawieIstniejeUsluga, "") != DialogResult.Yes)
			{
				return;
			}

			// The comment and action list is updated only after the note was created ('o'); that
			// also clears the document's line list.
			if (UtworzPZ(true, _trybFormatki == FmDostawaBezSkanMP.Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA) == 'o')
			{
                SetCommentAndActionIntoStaticList();
				WypelnijDaneDostawy();
				UstawUprawnienia();
				_formHelpers.UpdateMainListViewByNewCommentAndAction(temporaryDataTableInput, clvPozycje, _utilityService.GetPositionsDictionary(clvPozycje));
			}
		}

        private void SetCommentAndActionIntoStaticList()
        {
            List<TableInput> tempInputs = _utilityService.GetAllPositionsAsTableInputList(clvPozycje);
            foreach (var item in tempInputs)
            {
                // Only entries already in the temporary list are updated; new positions are added
                // elsewhere.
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
            List<TableInput> inputs = _utilityService.GetAllPositionsAsTableInputList(clvPozycje);
            UpdateDataFromTempList(inputs);
            DeliveryConfirmDraftResponse result = _inboundManager.NotifyExternalServiceAboutInbound(clvPozycje, _dokumentDostawy.Numer_FaktDost);
            // A connection error message stops the process before any confirmation or database
            // write.
            if (result.ErrorMessage.Length > 0)
            {
                OnScreenMessages.ShowUploadMessage("Wystąpił błąd podczas połączenia z serwerem " + result.ErrorMessage);
                return;
            }
            if (!_validation.ValidateUploadMessageResult(result.ErrorMessage))
            {
                // The note number is read from the first row, so the list must not be empty and
                // all lines must share one note.
                var confirmResult = _inboundManager.ConfirmInboundInExternalService(new ConfirmDocument { DocumentNumber = (clvPozycje.Items[0].Tag as CLPozycjaDostawy).NumerPZ });
                if (_validation.ValidateConfirmMessage(confirmResult))
                {
                    inputs.ForEach(f => { f.Confirmed = true; });
                    OnScreenMessages.ShowConfirmMessageSuccess();
                }
                // Positions are saved even when the confirmation fails; Confirmed is set only when
                // it succeeds.
                _dbHelper.PerformActionOnDBForAllPositions(inputs);
                CheckIf_btConfirmInbound_CanBeVisible();
            }
        }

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

        // Token: 0x0600045F RID: 1119 RVA: 0x000C0C04 File Offset: 0x000BEE04
        private char UtworzPZ(bool zakoncz_pz, bool dostawaWTrakciePrzyjecia = false)
		{
			// Result codes: 'o' success, 'b' save error, 'c' a second error with its own message;
			// any other code is returned with no message.
			char c = ZapiszUtworzPZCzesc(zakoncz_pz, dostawaWTrakciePrzyjecia);
			if (c == 'o')
			{
				// After success the cached lines are cleared, so callers must reload the document
				// data.
				_dokumentDostawy.Lista_Pozycji.Clear();

                return 'o';
			}
			if (c == 'b')
			{
				_teksty.Blad(702, "");
			}
			if (c == 'c')
			{
				_teksty.Blad(1836, "");
			}
			return c;
		}

		// Token: 0x06000461 RID: 1121 RVA: 0x000C0C70 File Offset: 0x000BEE70
		private void cmiCzesciowePZ_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1831, "") != DialogResult.Yes)
			{
				return;
			}
			bool flag = false;
			foreach (object obj in clvPozycje.Items)
			{
				ContainerListViewItem containerListViewItem = (ContainerListViewItem)obj;
				(containerListViewItem.Tag as CLPozycjaDostawy).ZaznaczoneDoPZ = false;
				if (containerListViewItem.CheckBoxState == CheckState.Checked)
				{
					CLPozycjaDostawy clpozycjaDostawy = containerListViewItem.Tag as CLPozycjaDostawy;
					if (clpozycjaDostawy.IloscWDostawie > 0m)
					{
						clpozycjaDostawy.ZaznaczoneDoPZ = true;
						flag = true;
					}
				}
			}
			if (flag)
			{
				UtworzPZ(false, false);
				WypelnijDaneDostawy();
				UstawUprawnienia();
			}
		}

		// Token: 0x0600046C RID: 1132 RVA: 0x000C0E9C File Offset: 0x000BF09C
		private void clvPozycje_Click(object sender, EventArgs e)
		{
			UstawUprawnienia();
		}

		// Token: 0x0600046D RID: 1133 RVA: 0x000C0EA4 File Offset: 0x000BF0A4
		private void UkryjPanelSkan()
		{
			pSkan.Visible = false;
			// The data panel grows into the area of the hidden scan panel; PokazPanelSkan does the
			// reverse, so calls must alternate to keep the layout right.
			pDane.Top = pSkan.Top;
			pDane.Height += pSkan.Height;
		}

		// Token: 0x0600046F RID: 1135 RVA: 0x000C0ED4 File Offset: 0x000BF0D4
		private void PokazPanelSkan()
		{
			pSkan.BackColor = ((_trybSkanowania == FmDostawaBezSkanMP.TrybSkanowania.SprawdzArtykulDostawy || _trybSkanowania == FmDostawaBezSkanMP.TrybSkanowania.AktualizujPozycjeDostawy) ? Color.LemonChiffon : Color.LimeGreen);
			pSkan.Visible = true;
			pDane.Top = pSkan.Top + pSkan.Height;
			pDane.Height -= pSkan.Height;
		}

		// Token: 0x06000470 RID: 1136 RVA: 0x000C0F45 File Offset: 0x000BF145
		private void UkyjSkanowanie()
		{
			btDodajSkan.Checked = false;
			btSkanuj.Checked = false;
			UkryjPanelSkan();
			_trybSkanowania = FmDostawaBezSkanMP.TrybSkanowania.NieAktywne;
		}

		//Token: 0x06000471 RID: 1137 RVA: 0x000C0F68 File Offset: 0x000BF168
		private List<CLPozycjaDostawy> GetInternalPosition(ContainerListView clv)
		{
			List<CLPozycjaDostawy> listPositionPZ = new List<CLPozycjaDostawy>();
			foreach (object obj in clv.Items)
			{
				ContainerListViewItem containerListViewItem = (ContainerListViewItem)obj;
				listPositionPZ.Add(containerListViewItem.Tag as CLPozycjaDostawy);
			}
			return listPositionPZ;
		}

		// Token: 0x06000472 RID: 1138 RVA: 0x000C0FD0 File Offset: 0x000BF1D0
		private void btDostawaSprawdzona_Click(object sender, EventArgs e)
		{
			if (_teksty.Pytanie(1838, "") != DialogResult.Yes)
			{
				return;
			}
			if (!_dokumentDostawy.UstawDostawaSprawdzona("M", ""))
			{
				_teksty.Blad(1839, "");
				return;
			}
			if (_dokumentDostawy.PrzyjmowanieWTrakcieDostawy)
			{
				new ZWDostawa().ZakonczPrzyjmowanieWTrakcieDostawy(_dokumentDostawy.DokDost_id);
			}
			UstawPanelDostawaSprawdzona();
			if (btSkanuj.Checked || btDodajSkan.Checked)
			{
				UkyjSkanowanie();
			}
			// Status 'W' documents are marked as checked without creating a note.
			if (_dokumentDostawy.Status != 'W' && UtworzPZ(true, _dokumentDostawy.PrzyjmowanieWTrakcieDostawy) == 'o')
			{
				WypelnijDaneDostawy();
			}
			UstawUprawnienia();
		}

		// Token: 0x06000473 RID: 1139 RVA: 0x000C1074 File Offset: 0x000BF274
		private void cmiPZSpec_Click(object sender, EventArgs e)
		{
			if (_dokumentDostawy.DostSpecjalna)
			{
				return;
			}
			if (_dokumentDostawy.Lista_Pozycji.Count != 0 && _teksty.Pytanie(1840, "") != DialogResult.Yes)
			{
				return;
			}
			if (ZapiszDostawe() == 'b')
			{
				_teksty.Blad(702, "");
				return;
			}
			if (_dokumentDostawy.SprawdzCzyJestPZDoWystawienia())
			{
				_dokumentDostawy.UstawDostawaSpecjalna();
				foreach (CLPozycjaDostawy clpozycjaDostawy in _dokumentDostawy.Lista_Pozycji.Values)
				{
					// For a special delivery the delivered quantity is set to the document
					// quantity for every line.
					clpozycjaDostawy.IloscWDostawie = clpozycjaDostawy.IloscZDokumentu;
					_dokumentDostawy.EdytujPozycje(clpozycjaDostawy, null, "", false);
				}
				if (btSkanuj.Checked || btDodajSkan.Checked)
				{
					UkyjSkanowanie();
				}
				WypelnijDaneDostawy();
			}
		}

        private void FillMissingComments()
        {
            List<CLPozycjaDostawy> allPositionsInClv = GetInternalPosition(clvPozycje);
            // Only positions that need a comment or action open the dialog; otherwise an
            // information message is shown.
            List<TableInput> clv = _validation.GetPositionToEdit(clvPozycje);
            if (clv.Any())
            {
                FmZarzadzanieDostawa frm = new FmZarzadzanieDostawa(_tableManage, _utilityService, clv, allPositionsInClv);
                frm.ShowDialog();
                _formHelpers.UpdateMainListViewByNewCommentAndAction(frm.ReturnUpdatedTableInputs(), clvPozycje, _utilityService.GetPositionsDictionary(clvPozycje));
                var inputs = _utilityService.GetAllPositionsAsTableInputList(clvPozycje);
                CheckAndSetDocumentNumber(inputs, _dokumentDostawy.Numer);
                // The document number is set on the inputs before they are saved, and the
                // temporary list gets only entries it does not have yet.
                _dbHelper.PerformActionOnDBForAllPositions(inputs);
                UdpateTemporaryListOfTableInputs(inputs);
            }
            else 
            { OnScreenMessages.ShowInformationMessage(); }
        }

        private void UdpateTemporaryListOfTableInputs(List<TableInput> inputs)
        {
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
