/*
 * Shows a table of delivery (PZ) documents as a list and lets the user pick one. Each list item
 * keeps its source DataRow in Tag, so the caller gets the original row back instead of rebuilding
 * it from the displayed text. A pick closes the dialog with OK, either through Wybierz or a
 * double-click, and the caller then reads the row with ZwrocWybranyDokumentPZ.
 */
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty;
using SelroTro.MotoCls;
using SelroTro.Ogolne;
using System;
using System.Windows.Forms;
using System.Data;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.DostawyZwroty
{
    public partial class FmListaDokumentow : Form
    {
        #region "Konstruktory i obsługa konstruktorów klasy"
        public FmListaDokumentow(string skrotKontr, DataTable dokumentyPZ)
        {
            InitializeComponent();
            edKontr.Text = skrotKontr;
            this.WczytajDokumenty(dokumentyPZ);
        }
        /// <summary>
        /// Browse-only variant: Wybierz is hidden and Anuluj becomes a plain close button.
        /// </summary>
        public FmListaDokumentow(DataTable dokumentyPZ)
        {
            InitializeComponent();
            // Wyłączenie buttona Wybierz i zmiana buttona Anuluj
            lbOpis.Text = "Lista dostaw dla skanowanego artykułu";
            this.WczytajDokumenty(dokumentyPZ);
            btWybierz.Visible = false;
            btAnuluj.Text = "Zamknij";
        }
        #endregion

        #region "Funcje ogólne"
        /// <summary>
        /// Wczytanie pozycji z tabeli do listy
        /// </summary>
        /// <param name="dokumentyPZ"></param>
        private void WczytajDokumenty(DataTable dokumentyPZ)
        {
            clvPZ.BeginUpdate();
            foreach (DataRow wiersz in dokumentyPZ.Rows)
            {
                ContainerListViewItem item = clvPZ.Items.Add("");
                item.Tag = wiersz;
                // dok_id must hold integer text, or int.Parse throws.
                item.Id = int.Parse(wiersz["dok_id"].ToString());
                item.SubItems[0].Text = wiersz["numer"].ToString();
                item.SubItems[1].Text = wiersz["nr_fakt_dostawcy"].ToString();
                item.SubItems[2].Text = wiersz["data_wystawienia"].ToString();
                // The user list is fetched again for every row, and uzyt_id is used as the key to
                // get the name.
                item.SubItems[3].Text = ObiektyDanych.Uzytkownicy.ZwrocUzytkownikow()[wiersz["uzyt_id"].ToInt()];
            }
            clvPZ.EndUpdate();
        }
        private void clvPZ_DoubleClick(object sender, EventArgs e)
        {
            this.btWybierz_Click(null, null);
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open.
            if (clvPZ.SelectedItems.Count == 0) return;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Valid only after the dialog returned OK, which guarantees a selected item at index 0.
        /// </summary>
        internal DataRow ZwrocWybranyDokumentPZ()
        {
            return (DataRow)clvPZ.SelectedItems[0].Tag;
        }
        #endregion
    }
}
