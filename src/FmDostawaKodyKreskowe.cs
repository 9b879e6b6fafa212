/*
 * Prints barcode labels for the positions of a delivery document. The constructor fills the
 * printer list and label size from configuration and builds the columns. It then loads each
 * position into a checkable list and stores a label count equal to the position's document
 * quantity in _ilosciDoWydruku. Double-clicking a row opens a dialog that replaces that count. The
 * print button walks the checked rows, fills _biezacyArtykul for each one and sends one print job
 * per label, which pd_PrintPage draws from whatever _biezacyArtykul holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.ObiektyDanych.Config;
using SelroTro.Ogolne;
using SelroTro.Ogolne.KodyKreskowe;

namespace SelroTro.DostawyZwroty
{
	public partial class FmDostawaKodyKreskowe : Form
	{
		private readonly CLKomunikaty _teksty;
		private CLDokumentDostawy _dostawa;
		private OwnApplicationSettings appSettings;
		/// <summary>
		/// Label count per position, keyed by the position objects themselves. It is filled once in
		/// ZaladujPozycjeDostawy and rewritten by ModyfikujWartoscIlosciDoWydruku; Dictionary.Add
		/// throws if the same instance is added twice.
		/// </summary>
		private readonly Dictionary<CLPozycjaDostawy, int> _ilosciDoWydruku = new Dictionary<CLPozycjaDostawy, int>();

		/// <summary>
		/// Data for the label being printed. btDrukuj_Click assigns it before each Print call and
		/// pd_PrintPage reads it, so it must be set before printing starts.
		/// </summary>
		private CLGeneratorKodowEan128.DaneArtykulu _biezacyArtykul;

		/// <summary>
		/// The enum values serve as column and sub-item indexes, so this order must match the order
		/// of Columns.Add in StworzTabelePozycji.
		/// </summary>
		private enum KolumnyDostawaKodyKreskowe
		{
			Lp,
			Prefiks,
			Indeks,
			Nazwa,
			Ilosc,
			KodKreskowy,
			CenaDetaliczna
		}

		/// <summary>
		/// InitializeComponent must run first because later steps use its controls, and _teksty
		/// must exist before StworzTabelePozycji reads column captions.
		/// </summary>
		public FmDostawaKodyKreskowe(CLDokumentDostawy dostawa)
		{
			InitializeComponent();
			appSettings = new OwnApplicationSettings(this);
			LoadControlUserSettings();
			_teksty = new CLKomunikaty();
			_dostawa = dostawa;
			WyszukajDostepneDrukarki();
			StworzTabelePozycji();
			ZaladujPozycjeDostawy();
		}

		private void WyszukajDostepneDrukarki()
		{
            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                cbDrukarka.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[i]);
            }

			// The stored size is split on '|', with width first and height second. Any part that
			// fails to parse falls back to 60 or 40, the same values the designer sets.
			var rozmiar = CLConfig.OdczytajWartosc("drukEtykietRozmiar");

			if (!String.IsNullOrEmpty(rozmiar))
			{
				decimal szerokosc;
				if (!decimal.TryParse(rozmiar.Split('|')[0], out szerokosc))
					szerokosc = 60;

				decimal wysokosc;
				if (!decimal.TryParse(rozmiar.Split('|')[1], out wysokosc))
					wysokosc = 40;

				edSzer.Value = szerokosc;
				edWys.Value = wysokosc;
			}

			// An empty or whitespace setting falls back to CLOgolne.Drukarka_Zebra. The combo text
			// is set even when that name is not an installed printer.
			var drukarka = CLConfig.OdczytajWartosc("drukEtykiet");

			if (String.IsNullOrWhiteSpace(drukarka))
				drukarka = CLOgolne.Drukarka_Zebra;

			if (drukarka != "")
				cbDrukarka.Text = drukarka;
		}

		private void StworzTabelePozycji()
		{
			clvPozycje.Columns.Add(_teksty.ZwrocTekst(655), 50, ContentAlignment.BottomLeft);
			clvPozycje.Columns.Add(_teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleLeft);
			clvPozycje.Columns.Add(_teksty.ZwrocTekst(141), 100, ContentAlignment.MiddleLeft);
			clvPozycje.Columns.Add(ProfiResource.Nazwa, 200, ContentAlignment.MiddleLeft);
			clvPozycje.Columns.Add(_teksty.ZwrocTekst(611), 100, ContentAlignment.MiddleCenter);
			clvPozycje.Columns.Add(_teksty.ZwrocTekst(165), 190, ContentAlignment.MiddleCenter);
			clvPozycje.Columns.Add(ProfiResource.CenaDetaliczna, 150, ContentAlignment.MiddleRight);

			// Setting the minimum and maximum to the same value fixes the Lp column at 50 pixels.
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Lp].MinimumWidth =
				clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Lp].MaximumWidth = 50;

			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Lp].SortDataType = SortDataType.Integer;
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Prefiks].SortDataType = SortDataType.Text;
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Indeks].SortDataType = SortDataType.Text;
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Nazwa].SortDataType = SortDataType.Text;
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.Ilosc].SortDataType = SortDataType.Number;
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.KodKreskowy].SortDataType = SortDataType.Text;
			clvPozycje.Columns[(int)KolumnyDostawaKodyKreskowe.CenaDetaliczna].SortDataType = SortDataType.Text;

			clvPozycje.UstawKolumny();
			// Rows get checkboxes, and btDrukuj_Click prints only the checked rows.
			clvPozycje.CheckedListView = true;
		}

		private void ZaladujPozycjeDostawy()
		{
			// With no delivery or no position list, the table and _ilosciDoWydruku stay empty, so
			// printing does nothing.
			if (_dostawa?.Lista_Pozycji == null)
				return;
			foreach (var pozycjaDostawy in _dostawa.Lista_Pozycji.Values)
			{
				var item = clvPozycje.Items.Add("");
				// The article is reloaded for the delivery's contractor, currency and warehouse,
				// replacing the Artykul object on the position itself. Its id comes from the
				// previous Artykul.
				pozycjaDostawy.Artykul = CLArtykul.ZwrocArtykul(pozycjaDostawy.Artykul.Art_id, _dostawa.Kontr_id, _dostawa.Nr_Waluty,true, _dostawa.Nr_magazynu);
				item.Tag = pozycjaDostawy;
				item.Id = pozycjaDostawy.Poz_id;
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.Lp].Text = pozycjaDostawy.Lp.ToString();
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.Prefiks].Text = pozycjaDostawy.Artykul.Prefiks;
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.Indeks].Text = pozycjaDostawy.Artykul.Indeks;
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.Nazwa].Text = pozycjaDostawy.Artykul.Nazwa;
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.Ilosc].Text = pozycjaDostawy.IloscZDokumentu.ToStringIlosc();
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.KodKreskowy].Text = pozycjaDostawy.KodKreskowy;
				item.SubItems[(int)KolumnyDostawaKodyKreskowe.CenaDetaliczna].Text = pozycjaDostawy.Artykul.CenaDetalicznaTekst;
				// A row is pre-checked only when the document quantity differs from the delivered
				// quantity, for example 10 on the document and 8 delivered.
				if(pozycjaDostawy.IloscZDokumentu != pozycjaDostawy.IloscWDostawie)
					item.CheckBoxState = CheckState.Checked;
				DodajPozycjeIWartoscDoWydruku(pozycjaDostawy);
			}
		}

		private void DodajPozycjeIWartoscDoWydruku(CLPozycjaDostawy pozycjaDostawy)
		{
			// If the quantity is fractional, Convert.ToInt32 rounds to the nearest integer with
			// halves to even, so 2.5 gives 2 labels and 3.5 gives 4.
			var iloscZDokumentuKonwersja = Convert.ToInt32(pozycjaDostawy.IloscZDokumentu);
			_ilosciDoWydruku.Add(pozycjaDostawy, iloscZDokumentuKonwersja);
		}

		private void LoadControlUserSettings()
		{
			cenaDetalicznaCheckBox.Checked = appSettings.LoadSetting(cenaDetalicznaCheckBox);
		}

		private void btZamknij_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Each PrintDocument here prints one page, because HasMorePages is never set. The checkbox
		/// decides whether the retail price is drawn on the label.
		/// </summary>
		private void pd_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (_biezacyArtykul == null)
				return;

			if (cenaDetalicznaCheckBox.Checked)
				CLGeneratorKodowEan128.GenerujKodArtykulu(e.Graphics, _biezacyArtykul, true);
			else
				CLGeneratorKodowEan128.GenerujKodArtykulu(e.Graphics, _biezacyArtykul, false);
		}

		private void btDrukuj_Click(object sender, EventArgs e)
		{
			// Nothing is printed when no row is checked. A blank printer name shows a message
			// instead.
			if (clvPozycje.CheckedItems.Count == 0)
				return;

			if (cbDrukarka.Text == "")
			{
				_teksty.Informacja("Brak wybranej drukarki");
				return;
			}

			// The size is read once, so every label in this run uses the same width and height.
			var wys = (int)edWys.Value;
			var szer = (int)edSzer.Value;

			foreach (ContainerListViewItem clvItem in clvPozycje.CheckedItems)
			{
				var pozycja = clvItem.Tag as CLPozycjaDostawy;

                if (pozycja == null || pozycja.IloscZDokumentu == 0)
                    continue;

                // A code starting with "MP" loses every "MP" and is flagged KodMp. Any other code
                // loses every "PBR", so "PBR12345" becomes "12345" with KodMp false.
                var bylPoprzedniMP = pozycja.KodKreskowy.StartsWith("MP");
                var kod = !bylPoprzedniMP ? pozycja.KodKreskowy.Replace("PBR", "") : pozycja.KodKreskowy.Replace("MP", "");
				// The currency name is looked up by the delivery's currency number.
				var waluta = Waluty.ZwrocNazwyWalut()[_dostawa.Nr_Waluty];

				_biezacyArtykul = new CLGeneratorKodowEan128.DaneArtykulu
				{
					KodKreskowy = kod,
					KodMp = bylPoprzedniMP,
					Nazwa = pozycja.Artykul.Nazwa,
					PrefiksIndeks = pozycja.Artykul.Prefiks + pozycja.Artykul.Indeks,
					Wysokosc = wys,
					Szerokosc = szer,
					CenaDetaliczna = pozycja.Artykul.CenaDetalicznaTekst,
					Waluta = waluta
				};

				// A position not found in the dictionary yields 0 and prints nothing. A count of 3
				// sends three separate print jobs.
				var iloscDoWydruku = _ilosciDoWydruku.FirstOrDefault(i => i.Key == pozycja).Value;
                for (var i = 0; i < iloscDoWydruku; i++)
			    {
                    // A new document is created for each label and disposed once Print returns.
                    using (var pd = new PrintDocument())
                    {
                        pd.PrinterSettings.Collate = true;
                        pd.PrintPage += pd_PrintPage;

                        pd.PrinterSettings.PrinterName = cbDrukarka.Text;
                        pd.Print();
                    }
                }
			}
		}

		private void FmDostawaKodyKreskowe_FormClosed(object sender, FormClosedEventArgs e)
		{
			appSettings.SaveSetting(cenaDetalicznaCheckBox);
		}

		/// <summary>
		/// Checking this box checks every row, and unchecking it clears every row, including the
		/// pre-checked ones.
		/// </summary>
		private void zaznaczOdznaczButton_CheckedChanged(object sender, EventArgs e)
		{
			var checkBox = sender as CheckBox;
			ZmienStanCheckboxow(checkBox.Checked);
		}

		private void ZmienStanCheckboxow(bool czyZaznaczycWszystkie)
		{
			CheckState checkBoxState = CheckState.Checked;

			if (czyZaznaczycWszystkie)
			{
				checkBoxState = CheckState.Checked;
			}
			else
			{
				checkBoxState = CheckState.Unchecked;
			}

			// BeginUpdate and EndUpdate stop the list from redrawing after each row changes.
			clvPozycje.BeginUpdate();
			foreach (ContainerListViewItem item in clvPozycje.Items)
			{
				item.CheckBoxState = checkBoxState;
			}
			clvPozycje.EndUpdate();
		}

		private void clvPozycje_DoubleClick(object sender, EventArgs e)
		{
				// Only the first selected row is edited.
				if (clvPozycje.SelectedItems.Count == 0)
					return;

				var pozycjaDostawy = (CLPozycjaDostawy)clvPozycje.SelectedItems[0].Tag;
				var wartoscDoWydruku = _ilosciDoWydruku.FirstOrDefault(i => i.Key == pozycjaDostawy).Value;
				var iloscZDokumentuKonwersja = Convert.ToInt32(pozycjaDostawy.IloscZDokumentu);

				ObsluzZmianeWartosciDoWydruku(pozycjaDostawy, wartoscDoWydruku, iloscZDokumentuKonwersja);
		}

        /// <summary>
        /// The dialog's QuantityValue is returned however the dialog was closed, so what cancelling
        /// does depends on that dialog.
        /// </summary>
        private int OtworzMenuFmDostawaKodyKreskoweDoWydrukuIZwrocIloscDoWydruku(int domyslnaIloscDoWydruku, int iloscZDokumentu, string nazwaPozycji)
        {
	        using var fmDostawaKodyKreskoweIloscDoWydruku = new FmDostawaKodyKreskoweIloscDoWydruku(domyslnaIloscDoWydruku, nazwaPozycji, iloscZDokumentu);
            fmDostawaKodyKreskoweIloscDoWydruku.ShowDialog();

	        return fmDostawaKodyKreskoweIloscDoWydruku.QuantityValue;
        }

        private void ModyfikujWartoscIlosciDoWydruku(int pozycja_id, int nowaWartoscDoWydruku)
        {
            // The position is matched by Poz_id rather than by instance; if two positions shared
            // an id, the first match would be updated.
            var pozycja = _ilosciDoWydruku.FirstOrDefault(i => i.Key.Poz_id == pozycja_id).Key;
            _ilosciDoWydruku[pozycja] = nowaWartoscDoWydruku;
        }

        /// <summary>
        /// The current count becomes the dialog default, the document quantity is passed along, and
        /// the dialog's result overwrites the stored count.
        /// </summary>
        private void ObsluzZmianeWartosciDoWydruku(CLPozycjaDostawy pozycjaDostawy, int wartoscDoWydruku, int iloscZDokumentu)
        {
            var pozycja_id = pozycjaDostawy.Poz_id;
            var domyslnaIloscDoWydruku = wartoscDoWydruku;
            var nazwaPozycji = pozycjaDostawy.Artykul.Nazwa;
            var nowaWartoscDoWydruku = OtworzMenuFmDostawaKodyKreskoweDoWydrukuIZwrocIloscDoWydruku(domyslnaIloscDoWydruku, iloscZDokumentu, nazwaPozycji);

            ModyfikujWartoscIlosciDoWydruku(pozycja_id, nowaWartoscDoWydruku);
        }
	}
}
