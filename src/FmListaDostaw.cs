/*
 * Dialog that lists stock receipts of one article that can be returned, lets the user pick one or
 * several, and exposes the chosen receipt's data through public fields. The constructor builds the
 * columns, fills the article header, loads rows from ZWDokument.ZwrocDokumentyPZDoZwrotu into
 * clvDostawy with each DataRow kept in the item's Tag, and then applies the price-column right.
 * Choosing by button, double-click or Enter runs btWybierz_Click, which copies the first selected
 * row into the public fields and sets DialogResult to OK. Cancel or Escape sets Cancel. After an
 * OK result, callers read the fields, Kontrahent or ZwrocWybraneDostawy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Komponenty;

namespace SelroTro.DostawyZwroty
{
    public partial class FmListaDostaw : Form
    {
        /// <summary>
        /// Values are used as column and subitem indexes, so their order must match the order in
        /// which StworzTabeleDostaw adds columns. Skanowanie exists only for articles of kind 'K'.
        /// </summary>
        private enum KolumnyDostawy
        {
            Id,
            Numer,
			NrFaktDost,
            DataPrzyjecia,
            Ilosc,
			Netto,
			Kurs,
            NettoPLN,
            Kontrahent,
            Skanowanie
        }

        /// <summary>
        /// Text dictionary used by numeric key for captions, column headers and messages.
        /// </summary>
        private CLKomunikaty Teksty;

        /// <summary>
        /// Output fields: btWybierz_Click fills them from the first selected row before setting
        /// DialogResult, so they are meaningful only after an OK result.
        /// </summary>
        public CLDostawyZwroty.TrybZwrotu trybZwrotu;
        public int pozZrid;
        public int pozRegZrid;
        public int dokDostid;
        public string dokDostNumer;
        public DateTime dokDostData;
        public string faktura;
		public int nrMagazynu;
		public decimal cenaZwrotu;
        public decimal iloscZwrotu;
        public int tabelaKursow_id;
        /// <summary>
        /// Exchange rate of the chosen row, set in btWybierz_Click and used only to compute
        /// cenaZwrotu.
        /// </summary>
        private decimal kurs;
        	
		private CLArtykul artykul;
        private int Kontr_id;
        private int Akt_pozzr_id;
        /// <summary>
        /// After btWybierz_Click this holds the supplier of the chosen row, or null if that row has
        /// no kontr_id. Before a choice it holds whichever supplier was loaded last while the list
        /// was filled.
        /// </summary>
        public CLKontrahent Kontrahent
        {
            get{ return kontrahent; }
        }        

        private CLKontrahent kontrahent;

		#region Konstruktory i pokrewne

        /// <summary>
        /// Order matters: Teksty and artykul must be set before StworzTabeleDostaw, which reads
        /// both. The columns must exist before rows are filled and before UstawUprawnienia indexes
        /// them.
        /// </summary>
        public FmListaDostaw( CLArtykul art, int kontr_id, int akt_pozzr_id, bool zwrotMM, bool multiWybor )
        {
            InitializeComponent();

            Teksty = new CLKomunikaty();
            
            artykul = art;
            Kontr_id = kontr_id;
            Akt_pozzr_id = akt_pozzr_id;
            
            StworzTabeleDostaw();
            PrzypiszTeksty();

            // Multi-select is switched on in the designer, so it is only ever switched off here.
            if( !multiWybor )
            {
                clvDostawy.AllowMultiSelect = false;
            }

            WypelnijDaneDoEdycji( art );
            // Articles of kind 'K' are loaded with the regeneration flag set.
            WypelnijDostawy( art.Art_id, Kontr_id, art.NrMagazynu, akt_pozzr_id, (art.Rodzaj == 'K'), zwrotMM );

            UstawUprawnienia();
        }
        
        private void UstawUprawnienia()
        {
            // Index 7 is KolumnyDostawy.NettoPLN, which stays visible only for users holding the
            // "PRC" right.
            clvDostawy.Columns[7].Visible = CLAkcja.SprawdzPrawo( "PRC" );
        }

        /// <summary>
        /// W³¹cza do control'i znaczniki .Text s³ownika
        /// </summary>
        private void PrzypiszTeksty()
        {
            // The button caption set here replaces the designer's text.
            lbLokalizacja.Text = Teksty.ZwrocTekst( 687 );                              // lokalizacja       
            lbIloscDostepna.Text = Teksty.ZwrocTekst( 675 );                            // Dostêpna iloœæ   
            
			btWybierz.Text = Teksty.ZwrocTekst( 110 );                                  // Wybierz          
            btAnuluj.Text = ProfiResource.Anuluj;                                       // Anuluj        
            chbNiezidentyfikowane.Text = Teksty.ZwrocTekst( 851 ); 
        }

        /// <summary>
        /// Tworzy definicjê tabeli przedstawiaj¹cej dostawy.
        /// </summary>
        private void StworzTabeleDostaw()
        {
            clvDostawy.Columns.Add( " " );
            // The hidden Id column holds dokmag_id and sorts as an integer.
            clvDostawy.Columns[(int)KolumnyDostawy.Id].Visible = false;
            clvDostawy.Columns[(int)KolumnyDostawy.Id].SortDataType = SortDataType.SortInteger;

            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 606 ), 130, ContentAlignment.MiddleLeft ).SortDataType = SortDataType.SortString;
            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 231 ), 130, ContentAlignment.MiddleLeft ).SortDataType = SortDataType.SortString;;
            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 671 ), 110, ContentAlignment.MiddleCenter ).SortDataType = SortDataType.SortDate;
            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 234 ),  40, ContentAlignment.MiddleCenter ).SortDataType = SortDataType.SortNumeric;
            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 189 ),  80, ContentAlignment.MiddleRight ).SortDataType = SortDataType.SortNumeric;
            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 237 ),  60, ContentAlignment.MiddleRight ).SortDataType = SortDataType.SortNumeric;
            clvDostawy.Columns.Add(  Teksty.ZwrocTekst( 239 ),  80, ContentAlignment.MiddleRight ).SortDataType = SortDataType.SortNumeric;
            clvDostawy.Columns.Add(  "Dostawca", 120, ContentAlignment.MiddleRight ).SortDataType = SortDataType.SortString;
            // Only kind 'K' articles get the Skanowanie column. WypelnijTabeleDostaw writes that
            // subitem under the same test, so the two checks must stay in step.
            if( artykul.Rodzaj == 'K' )
            {
                clvDostawy.Columns.Add(  "Skanowanie" , 100, ContentAlignment.MiddleCenter ).SortDataType = SortDataType.SortString;
            }         
            // Netto and Kurs are filled for each row but hidden; only their product, NettoPLN, is
            // shown.
            clvDostawy.Columns[(int)KolumnyDostawy.Netto].Visible = false;
            clvDostawy.Columns[(int)KolumnyDostawy.Kurs].Visible = false;
        }
        
        /// <summary>
        /// Sprawdza, czy w tabeli dostaw s¹ wiersze;
        /// Jezeli tabela nie ma wierszy, wyœwietla komunikat, zamyka formatke [anulujKlikniety]. 
        /// </summary>
        private void FmListaDostaw_Shown(object sender, EventArgs e)
        {
            // This runs after the constructor has filled the list, so an empty list means nothing
            // can be chosen. The user sees message 686 and the dialog is cancelled.
            if( clvDostawy.Items.Count == 0 )
            {
                Teksty.Informacja( 686 );
                btAnuluj_Click( null, null );
            }
        }
        
        /// <summary>
        /// Opisy w tabeli sk³adników artyku³u.
        /// </summary>
        private void WypelnijDaneDoEdycji( CLArtykul art )
        {
            edPrefiks.Text = art.Prefiks;
            edIndeks.Text = art.Indeks;
            edNazwa.Text = art.Nazwa;
            // Location and stock come from the article's entry for its own warehouse number.
            edLokalizacja.Text = art.Magazyny[art.NrMagazynu].Lokalizacja;
            decimal ilosc_w_regeneracji = 0;
			// For kind 'K' articles, the stock of the matching regenerated article is also
			// subtracted. This applies only when regeneration control is on and the index is not
			// the regeneration insert itself.
			if(art.Rodzaj == 'K' && art.Indeks != "WKLAD REGENERAC." && CLOgolne.KontrolaRegeneracji)
			{
                CLArtykul artRegenerowany = CLArtykul.ZwrocArtykulRegenerowany( art.Art_id, 0, CLOgolne.WalutaDomyslna, art.NrMagazynu );
                ilosc_w_regeneracji = artRegenerowany.Magazyny[artRegenerowany.NrMagazynu].StanCalkowity - artRegenerowany.Magazyny[artRegenerowany.NrMagazynu].StanRezerwacji - artRegenerowany.Magazyny[artRegenerowany.NrMagazynu].StanWZ;
			}
			// Example: total 20, reserved 3, WZ 2 and in regeneration 4 gives 11. btWybierz_Click
			// parses this text again to cap the return quantity.
			decimal ilosc_dostepna = art.Magazyny[art.NrMagazynu].StanCalkowity - art.Magazyny[art.NrMagazynu].StanRezerwacji - art.Magazyny[art.NrMagazynu].StanWZ - ilosc_w_regeneracji;
            edIloscDostepna.Text = ilosc_dostepna.ToString(); 
        }

        private void WypelnijDostawy( int art_id, int kontr_id, int nr_mag, int akt_pozzr_id, bool regeneracja, bool zwrotMM)
        {
            ZWDokument zw = new ZWDokument();
            DataTable dt = zw.ZwrocDokumentyPZDoZwrotu(art_id, kontr_id, nr_mag, regeneracja, zwrotMM);
            WypelnijTabeleDostaw( dt, akt_pozzr_id, true );
        }

        #endregion

        #region Co siê ma wyœwietliæ z bazy
        /// <summary>
        /// Wype³nia tabelê dostaw danymi z tabeli [dt] (typ DataTable). 
        /// </summary>
        /// <param name="wyczysc">czy przed dodaniem czyœciæ tabelê dostaw
        /// </param>
        private void WypelnijTabeleDostaw( DataTable dt, int akt_pozzr_id, bool wyczysc )
        {
            // With wyczysc false, the rows are appended to the existing items.
            if( wyczysc )
            {
                clvDostawy.Items.Clear();
            }

            clvDostawy.BeginUpdate();
			
            foreach( System.Data.DataRow dr in dt.Rows )
            {
                // The row whose poz_id equals the current return position is skipped, so that
                // position is never offered as a choice.
                if (int.Parse(dr["poz_id"].ToString()) != akt_pozzr_id)
                {
                    ContainerListViewItem it = clvDostawy.Items.Add("");
                    // btWybierz_Click and ZwrocWybraneDostawy read everything back from this
                    // DataRow, not from the displayed texts.
                    it.Tag = dr;
                    it.Id = int.Parse(dr["dokmag_id"].ToString());
                    it.SubItems[(int)KolumnyDostawy.Id].Text = it.Id.ToString();
                    it.SubItems[(int)KolumnyDostawy.Numer].Text = dr["numer"].ToString();
                    it.SubItems[(int)KolumnyDostawy.NrFaktDost].Text = dr["nr_fakt_dostawcy"].ToString();
                    it.SubItems[(int)KolumnyDostawy.DataPrzyjecia].Text = DateTime.Parse(dr["data_wprowadzenia"].ToString()).ToShortDateString();
                    it.SubItems[(int)KolumnyDostawy.Ilosc].Text = decimal.Parse(dr["ilosc_na_stanie"].ToString()).ToString();
                    decimal cena = decimal.Parse(dr["cena"].ToString());
                    it.SubItems[(int)KolumnyDostawy.Netto].Text = cena.ToString("### ### ##0.00");
                    decimal kurs = decimal.Parse(dr["kurs"].ToString());
                    it.SubItems[(int)KolumnyDostawy.Kurs].Text = kurs.ToString("### ##0.0000");
                    // NettoPLN is price times rate, for example 10.00 × 4.2500 = 42.5.
                    it.SubItems[(int)KolumnyDostawy.NettoPLN].Text = (cena * kurs).ToString("### ### ##0.00");
                    if (!dr.IsNull("kontr_id"))
                    {
                        // A supplier is loaded for every row that has a kontr_id, overwriting the
                        // kontrahent field each time.
                        kontrahent = CLKontrahent.ZaladujKontrahenta(int.Parse(dr["kontr_id"].ToString()));
                        it.SubItems[(int)KolumnyDostawy.Kontrahent].Text = kontrahent.Skrot;
                    }
                    if (artykul.Rodzaj == 'K')
                    {
                        // Shows T when the skan column is non-null and N otherwise.
                        bool skanowanie = !dr.IsNull("skan");
                        it.SubItems[(int)KolumnyDostawy.Skanowanie].Text = skanowanie ? "T" : "N";
                    }
                }
            }

            clvDostawy.EndUpdate();

            // The first visible item is preselected so Enter or the choose button works at once,
            // and focus goes to the list.
            if( clvDostawy.Items.Count != 0 )
            {  
                clvDostawy.FirstVisibleItem.Selected = true;
            }
            
            this.ActiveControl = clvDostawy;
        }  
        #endregion
          
        #region obs³uga zdarzeñ control'i

        private void FmListaDostaw_KeyDown( object sender, KeyEventArgs e )
        {
            // KeyPreview is on, so the form sees Escape before its controls. With the control box
            // hidden, this is the keyboard way to cancel.
            if( e.KeyData == Keys.Escape )
            {
                btAnuluj_Click( null, null );
            }
        }

        private void btWybierz_Click( object sender, EventArgs e )
        {
            // With nothing selected the click is ignored and the dialog stays open.
            if( clvDostawy.SelectedItems.Count == 0 )
            {
                return;
            }

            // This is the default mode; it changes to Korekta below when the chosen receipt has no
            // stock left.
            trybZwrotu = CLDostawyZwroty.TrybZwrotu.Zwrot;

            // Only the first selected item is used here, even when several are selected;
            // ZwrocWybraneDostawy returns all of them.
            DataRow dr = clvDostawy.SelectedItems[0].Tag as DataRow;

            // An item without a DataRow tag cancels the dialog.
            if (dr == null)
            {
                btAnuluj_Click(null, null);
                return;
            }
                        

            dokDostid = int.Parse( dr["dokmag_id"].ToString() );
            dokDostNumer = dr["numer"].ToString();
            dokDostData = DateTime.Parse(dr["data_wprowadzenia"].ToString());
            pozZrid = int.Parse( dr["poz_id"].ToString() );
            // pozRegZrid and tabelaKursow_id are 0 when their columns are null.
            if(!dr.IsNull("reg_id"))
            {
                pozRegZrid = int.Parse(dr["reg_id"].ToString());
            }
            else pozRegZrid = 0;
            faktura = dr["nr_fakt_dostawcy"].ToString();
            decimal cena = decimal.Parse( dr["cena"].ToString() );
            kurs = decimal.Parse(dr["kurs"].ToString());
            // The return price is converted with the row's rate, for example cena 10.00 and kurs
            // 4.2500 give 42.5.
            cenaZwrotu = cena * kurs;
            decimal ilDost = decimal.Parse( dr["ilosc_na_stanie"].ToString() );

            if( !dr.IsNull( "kontr_id" ) )
            {
                kontrahent = CLKontrahent.ZaladujKontrahenta( int.Parse( dr["kontr_id"].ToString() ) );
            
            }     
            else kontrahent = null;
                 
            // A receipt with nothing left on stock falls back to its original quantity and
            // switches the mode to Korekta.
            if( ilDost == 0 )
            {
                ilDost = decimal.Parse( dr["ilosc"].ToString() );
                trybZwrotu = CLDostawyZwroty.TrybZwrotu.Korekta;
            }

            // The quantity is capped by the available quantity shown in the header, for example
            // receipt 5 and available 3 gives 3.
            iloscZwrotu = Math.Min( ilDost, decimal.Parse( edIloscDostepna.Text ) );
            if(!dr.IsNull("id_tabeli_kursu"))
            {
                tabelaKursow_id = int.Parse(dr["id_tabeli_kursu"].ToString());
            }
            else tabelaKursow_id = 0;

            // Korekta needs confirmation. Answering No leaves DialogResult unset, so the dialog
            // stays open with the fields already overwritten.
            if( trybZwrotu == CLDostawyZwroty.TrybZwrotu.Korekta )
            {
                if(System.Windows.Forms.MessageBox.Show("Zatwierdzenie wyboru spowoduje przesunięcie towaru wg kolejki fifo na wybraną dostawe! Czy na pewno chcesz kontynuować ?", "",  MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btAnuluj_Click( object sender, EventArgs e )
        {
            // Setting DialogResult closes a form shown modally.
            this.DialogResult = DialogResult.Cancel;
        }

        private void clvDostawy_DoubleClick( object sender, EventArgs e )
        {
            // Double-click and Enter both go through btWybierz_Click, so they follow the same
            // checks.
            btWybierz_Click( null, null );
        }

        private void clvDostawy_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.Return )
            {
                clvDostawy_DoubleClick( null, null );
            }
        }

        private void clvDostawy_ColumnClick( object sender, ContainerListViewEventArgs e )
        {
            // Clicking the supplier-invoice column (index 2) sets the Numer column (index 1) as
            // FixedSortColumn; any other column resets it to -1.
            if( e.ColumnHeader.Index == (int)KolumnyDostawy.NrFaktDost )
            {
                clvDostawy.FixedSortColumn = (int)KolumnyDostawy.Numer;
            }
            else
            {
                clvDostawy.FixedSortColumn = -1;
            }
        }
        private void chbNiezidentyfikowane_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        public List<DataRow> ZwrocWybraneDostawy()
        {
            // Returns null, not an empty list, when nothing is selected. Items without a Tag are
            // skipped, and the rest are cast to DataRow in the order SelectedItems yields them.
            if (clvDostawy.SelectedItems == null || clvDostawy.SelectedItems.Count == 0)
            {
                return null;
            }
            return clvDostawy.SelectedItems.Where(linia => linia.Tag != null).Select(linia => (DataRow)linia.Tag).ToList();
        }
    }
}
