/*
 * Shows the discrepancy protocol for one delivery document, listing shortages, surpluses and other
 * surpluses side by side, and lets the user export them to Excel. The constructor builds the
 * controls first and then calls WypelnijDane. WypelnijDane reads three result tables from
 * ZWDostawa for the given id. Each row goes into the matching list view and also into a parallel
 * DataTable with readable column headers. Those tables are gathered in dsEksport, which the export
 * button hands to CLExport together with a file name derived from numer_pzd.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.DostawyZwroty
{
    public class FmProtokolRoznic : Form
    {
        /// <summary>
        /// The export copy of the shortage rows, with the same values shown in clvBraki but under
        /// the column headers used in the exported sheet.
        /// </summary>
        private DataTable daneBraki;
        private DataTable danePlusy;
        private DataTable danePlusyInne;
        private DataTable daneRoznice;
        /// <summary>
        /// Holds the tables that are exported, and is named after the document number so the
        /// workbook carries it.
        /// </summary>
        private DataSet dsEksport;
        /// <summary>
        /// The document number is used twice: in the DataSet name and, with slashes replaced, as
        /// the export file name.
        /// </summary>
        private string numer_pzd;
        private IContainer components;
        private Button btZamknij;
        private ContainerListView clvPlusy;
        private ContainerListViewColumnHeader containerListViewColumnHeader4;
        private ContainerListViewColumnHeader containerListViewColumnHeader5;
        private ContainerListViewColumnHeader containerListViewColumnHeader6;
        private ContainerListView clvBraki;
        private ContainerListViewColumnHeader containerListViewColumnHeader1;
        private ContainerListViewColumnHeader containerListViewColumnHeader2;
        private ContainerListViewColumnHeader containerListViewColumnHeader3;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private SplitContainer splitContainer1;
        private ContainerListViewColumnHeader containerListViewColumnHeader7;
        private ContainerListViewColumnHeader containerListViewColumnHeader8;
        private ContainerListViewColumnHeader containerListViewColumnHeader9;
        private GroupBox groupBox3;
        private ContainerListView clvPlusyInne;
        private ContainerListViewColumnHeader containerListViewColumnHeader10;
        private ContainerListViewColumnHeader containerListViewColumnHeader12;
        private ContainerListViewColumnHeader colTirPaletaPlus;
        private ContainerListViewColumnHeader colTirPaletaBrak;
        private Button btEksport;
        private ContainerListViewColumnHeader colIloscPlus;
        private ContainerListViewColumnHeader colIloscPzd;
        private ContainerListViewColumnHeader colStanMag2;

        public FmProtokolRoznic(int doksp_id, string pzd)
        {
            // Must run before WypelnijDane, which writes into the list views this creates.
            InitializeComponent();
            // The tir/paleta columns are hidden, yet WypelnijDane still fills their subitems, so
            // showing them again needs only these two lines removed.
            colTirPaletaBrak.Visible = false;
            colTirPaletaPlus.Visible = false;
            numer_pzd = pzd;
            WypelnijDane(doksp_id);
        }

        /// <summary>
        /// Builds the empty export tables, queries the three delivery result sets for doksp_id,
        /// then fills list views and export tables row by row in one pass per result set. An empty
        /// result set simply leaves its list and table empty.
        /// </summary>
        private void WypelnijDane(int doksp_id)
        {
            daneBraki = new DataTable("Braki");
            danePlusy = new DataTable("Plusy");
            danePlusyInne = new DataTable("Plusy Inne");
            daneRoznice = new DataTable("Rozbieżności");
            dsEksport = new DataSet("Protokół rozbieżności " + numer_pzd);
            // Every export table gets the same Prefix text, taken from the enum member's name.
            daneBraki.Prefix = TypDanychExport.Excel.ToString();
            daneBraki.Columns.Add("Prefiks", typeof(string));
            daneBraki.Columns.Add("Indeks", typeof(string));
            daneBraki.Columns.Add("Ilość", typeof(decimal));
            daneBraki.Columns.Add("Ilość brak", typeof(decimal));
            daneBraki.Columns.Add("Numer faktury", typeof(string));
            daneBraki.Columns.Add("Numer PZ", typeof(string));
            danePlusy.Prefix = TypDanychExport.Excel.ToString();
            danePlusy.Columns.Add("Prefiks", typeof(string));
            danePlusy.Columns.Add("Indeks", typeof(string));
            danePlusy.Columns.Add("Ilość", typeof(decimal));
            danePlusy.Columns.Add("Ilość plus", typeof(decimal));
            danePlusy.Columns.Add("Numer faktury", typeof(string));
            danePlusy.Columns.Add("Numer PZ", typeof(string));
            daneRoznice.Prefix = TypDanychExport.Excel.ToString();
            daneRoznice.Columns.Add("Dostawca", typeof(string));
            daneRoznice.Columns.Add("Data rozładunku", typeof(string));
            daneRoznice.Columns.Add("Numer faktury", typeof(string));
            daneRoznice.Columns.Add("Referencja", typeof(decimal));
            daneRoznice.Columns.Add("Plus", typeof(decimal));
            daneRoznice.Columns.Add("Referenca", typeof(string));
            daneRoznice.Columns.Add("Minus", typeof(decimal));
            danePlusyInne.Prefix = TypDanychExport.Excel.ToString();
            danePlusyInne.Columns.Add("Opis", typeof(string));
            danePlusyInne.Columns.Add("Ilość", typeof(decimal));
            ZWDostawa zwDostawa = new ZWDostawa();
            DataTable braki = zwDostawa.ZwrocBrakiWDostawie(doksp_id);
            DataTable plusy = zwDostawa.ZwrocPlusyWDostawie(doksp_id);
            DataTable plusyInne = zwDostawa.ZwrocPlusyWDostawieInne(doksp_id);
            // Every BeginUpdate is paired with an EndUpdate after its loop; an exception in
            // between would leave the pair open.
            clvPlusy.BeginUpdate();
            foreach (DataRow row in plusy.Rows)
            {
                var item = clvPlusy.Items.Add("");
                item.SubItems[0].Text = row["prefiks"].ToString();
                item.SubItems[1].Text = row["indeks"].ToString();
                // Surplus is delivered minus document quantity, e.g. ilosc_w_dostawie 12 and ilosc
                // 10 give 2.
                Decimal plus = row["ilosc_w_dostawie"].ToDecimal() - row["ilosc"].ToDecimal();
                // Subitem positions follow the six columns added to clvPlusy in
                // InitializeComponent, with index 5 being the warehouse-2 stock column.
                item.SubItems[2].Text = row["ilosc"].ToString();
                item.SubItems[3].Text = plus.ToString();
                item.SubItems[4].Text = row["tirpaleta"].ToString();
                item.SubItems[5].Text = row["stan_mag2"].ToString();
                DataRow dataRow = danePlusy.NewRow();
                dataRow["Prefiks"] = row["prefiks"].ToString();
                dataRow["Indeks"] = row["indeks"].ToString();
                // The quantity is written as text into a decimal column, so the DataTable converts
                // it when the row is stored.
                dataRow["Ilość"] = row["ilosc"].ToString();
                dataRow["Ilość plus"] = plus;
                dataRow["Numer faktury"] = row["NR_FAKT_DOSTAWCY"].ToString();
                dataRow["Numer PZ"] = row["numer"].ToString();
                danePlusy.Rows.Add(dataRow);
            }
            clvPlusy.EndUpdate();
            clvBraki.BeginUpdate();
            foreach (DataRow row in braki.Rows)
            {
                var item = clvBraki.Items.Add("");
                item.SubItems[0].Text = row["prefiks"].ToString();
                item.SubItems[1].Text = row["indeks"].ToString();
                // A shortage is the reverse of the surplus: ilosc 10 and ilosc_w_dostawie 7 give
                // 3.
                Decimal brak = row["ilosc"].ToDecimal() - row["ilosc_w_dostawie"].ToDecimal();
                // clvBraki has five columns, so subitems stop at index 4 and there is no stock
                // column here.
                item.SubItems[2].Text = row["ilosc"].ToString();
                item.SubItems[3].Text = brak.ToString();
                item.SubItems[4].Text = row["tirpaleta"].ToString();
                DataRow dataRow = daneBraki.NewRow();
                dataRow["Prefiks"] = row["prefiks"].ToString();
                dataRow["Indeks"] = row["indeks"].ToString();
                dataRow["Ilość"] = row["ilosc"].ToString();
                dataRow["Ilość brak"] = brak;
                dataRow["Numer faktury"] = row["NR_FAKT_DOSTAWCY"].ToString();
                dataRow["Numer PZ"] = row["numer"].ToString();
                daneBraki.Rows.Add(dataRow);
            }
            clvBraki.EndUpdate();
            clvPlusyInne.BeginUpdate();
            foreach (DataRow row in plusyInne.Rows)
            {
                var item = clvPlusyInne.Items.Add("");
                item.SubItems[0].Text = row["opis"].ToString();
                item.SubItems[1].Text = row["ilosc"].ToString();
                DataRow dataRow = danePlusyInne.NewRow();
                dataRow["Opis"] = row["opis"].ToString();
                // Unlike the other tables, the raw quantity value is copied without converting it
                // to text first.
                dataRow["Ilość"] = row["ilosc"];
                danePlusyInne.Rows.Add(dataRow);
            }
            clvPlusyInne.EndUpdate();
            // The order of these calls sets the order of the tables inside the exported DataSet:
            // Braki, then Plusy, then Plusy Inne.
            dsEksport.Tables.Add(daneBraki);
            dsEksport.Tables.Add(danePlusy);
            dsEksport.Tables.Add(danePlusyInne);
        }

        private void btZamknij_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// Exports the DataSet prepared in WypelnijDane, so it reflects the data as loaded when the
        /// form opened.
        /// </summary>
        private void btEksport_Click(object sender, EventArgs e)
        {
            // Slashes are not allowed in Windows file names, so a number such as PZD/12 becomes
            // the file name PZD_12.
            new CLExport().ExportExcel(new DataSet[1]
            {
                dsEksport
            }, numer_pzd.Replace('/', '_'), true, "xls");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the split container holds shortages on the left and surpluses on the
        /// right, the other surpluses sit below it, and the buttons sit at the bottom. btZamknij is
        /// also the CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            btZamknij = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            groupBox3 = new System.Windows.Forms.GroupBox();
            btEksport = new System.Windows.Forms.Button();
            clvPlusyInne = new SelroTro.Komponenty.TreeList.ContainerListView();
            containerListViewColumnHeader10 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader12 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            clvBraki = new SelroTro.Komponenty.TreeList.ContainerListView();
            containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            colIloscPzd = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            colTirPaletaBrak = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            clvPlusy = new SelroTro.Komponenty.TreeList.ContainerListView();
            containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader6 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            colIloscPlus = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            colTirPaletaPlus = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            colStanMag2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader7 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader8 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader9 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // btZamknij
            // 
            btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btZamknij.Location = new System.Drawing.Point(999, 742);
            btZamknij.Name = "btZamknij";
            btZamknij.Size = new System.Drawing.Size(75, 23);
            btZamknij.TabIndex = 0;
            btZamknij.Text = "Zamknij";
            btZamknij.UseVisualStyleBackColor = true;
            btZamknij.Click += btZamknij_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(clvPlusy);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)238));
            groupBox1.ForeColor = System.Drawing.Color.LimeGreen;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(531, 572);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Plusy";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(clvBraki);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)238));
            groupBox2.ForeColor = System.Drawing.Color.Maroon;
            groupBox2.Location = new System.Drawing.Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(528, 572);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Braki";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            splitContainer1.Location = new System.Drawing.Point(12, 12);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(groupBox1);
            splitContainer1.Size = new System.Drawing.Size(1063, 572);
            splitContainer1.SplitterDistance = 528;
            splitContainer1.TabIndex = 2;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            groupBox3.Controls.Add(clvPlusyInne);
            groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)238));
            groupBox3.ForeColor = System.Drawing.Color.LimeGreen;
            groupBox3.Location = new System.Drawing.Point(12, 573);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(1063, 158);
            groupBox3.TabIndex = 3;
            groupBox3.TabStop = false;
            groupBox3.Text = "Dodatkowe Plusy";
            // 
            // btEksport
            // 
            btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btEksport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btEksport.Location = new System.Drawing.Point(12, 742);
            btEksport.Name = "btEksport";
            btEksport.Size = new System.Drawing.Size(75, 23);
            btEksport.TabIndex = 4;
            btEksport.Text = "Eksport";
            btEksport.UseVisualStyleBackColor = true;
            btEksport.Click += btEksport_Click;
            // 
            // clvPlusyInne
            // 
            clvPlusyInne.BackColorAlternating = System.Drawing.Color.AliceBlue;
            clvPlusyInne.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] { containerListViewColumnHeader10, containerListViewColumnHeader12 });
            clvPlusyInne.DefaultItemHeight = 20;
            clvPlusyInne.Dock = System.Windows.Forms.DockStyle.Fill;
            clvPlusyInne.FilterStronicowanieObslugaWewnetrzna = false;
            clvPlusyInne.FilterTextBox = null;
            clvPlusyInne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)238));
            clvPlusyInne.ForeColor = System.Drawing.SystemColors.ControlText;
            clvPlusyInne.GridLineColor = System.Drawing.Color.Gainsboro;
            clvPlusyInne.GridLines = SelroTro.Komponenty.TreeList.GridLines.VerticalHorizontal;
            clvPlusyInne.InactiveColors = false;
            clvPlusyInne.Location = new System.Drawing.Point(3, 19);
            clvPlusyInne.Name = "clvPlusyInne";
            clvPlusyInne.RozmiarStrony = 50;
            clvPlusyInne.Size = new System.Drawing.Size(1057, 136);
            clvPlusyInne.TabIndex = 1;
            clvPlusyInne.ToolTipNaCalejKolumnie = false;
            clvPlusyInne.VScrollBarValue = 0;
            // 
            // containerListViewColumnHeader10
            // 
            containerListViewColumnHeader10.CustomSortTag = null;
            containerListViewColumnHeader10.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader10.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader10.OmitFixedSortColumn = false;
            containerListViewColumnHeader10.Tag = null;
            containerListViewColumnHeader10.Text = "Opis";
            containerListViewColumnHeader10.Width = 350;
            // 
            // containerListViewColumnHeader12
            // 
            containerListViewColumnHeader12.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            containerListViewColumnHeader12.CustomSortTag = null;
            containerListViewColumnHeader12.DisplayIndex = 1;
            containerListViewColumnHeader12.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader12.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader12.OmitFixedSortColumn = false;
            containerListViewColumnHeader12.Tag = null;
            containerListViewColumnHeader12.Text = "Ilość";
            // 
            // clvBraki
            // 
            clvBraki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            clvBraki.BackColorAlternating = System.Drawing.Color.AliceBlue;
            clvBraki.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] { containerListViewColumnHeader1, containerListViewColumnHeader2, colIloscPzd, containerListViewColumnHeader3, colTirPaletaBrak });
            clvBraki.DefaultItemHeight = 20;
            clvBraki.FilterStronicowanieObslugaWewnetrzna = false;
            clvBraki.FilterTextBox = null;
            clvBraki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)238));
            clvBraki.ForeColor = System.Drawing.SystemColors.ControlText;
            clvBraki.GridLineColor = System.Drawing.Color.Silver;
            clvBraki.GridLines = SelroTro.Komponenty.TreeList.GridLines.VerticalHorizontal;
            clvBraki.InactiveColors = false;
            clvBraki.Location = new System.Drawing.Point(6, 22);
            clvBraki.Name = "clvBraki";
            clvBraki.RozmiarStrony = 50;
            clvBraki.Size = new System.Drawing.Size(516, 544);
            clvBraki.TabIndex = 0;
            clvBraki.ToolTipNaCalejKolumnie = false;
            clvBraki.VScrollBarValue = 0;
            // 
            // containerListViewColumnHeader1
            // 
            containerListViewColumnHeader1.CustomSortTag = null;
            containerListViewColumnHeader1.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader1.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader1.OmitFixedSortColumn = false;
            containerListViewColumnHeader1.Tag = null;
            containerListViewColumnHeader1.Text = "Prefiks";
            containerListViewColumnHeader1.Width = 70;
            // 
            // containerListViewColumnHeader2
            // 
            containerListViewColumnHeader2.CustomSortTag = null;
            containerListViewColumnHeader2.DisplayIndex = 1;
            containerListViewColumnHeader2.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader2.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader2.OmitFixedSortColumn = false;
            containerListViewColumnHeader2.Tag = null;
            containerListViewColumnHeader2.Text = "Indeks";
            // 
            // colIloscPzd
            // 
            colIloscPzd.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            colIloscPzd.CustomSortTag = null;
            colIloscPzd.DisplayIndex = 2;
            colIloscPzd.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            colIloscPzd.OmitDefaultSortColumnClick = false;
            colIloscPzd.OmitFixedSortColumn = false;
            colIloscPzd.Tag = null;
            colIloscPzd.Text = "Ilość";
            // 
            // containerListViewColumnHeader3
            // 
            containerListViewColumnHeader3.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            containerListViewColumnHeader3.CustomSortTag = null;
            containerListViewColumnHeader3.DisplayIndex = 3;
            containerListViewColumnHeader3.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader3.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader3.OmitFixedSortColumn = false;
            containerListViewColumnHeader3.Tag = null;
            containerListViewColumnHeader3.Text = "Ilość brak";
            // 
            // colTirPaletaBrak
            // 
            colTirPaletaBrak.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            colTirPaletaBrak.CustomSortTag = null;
            colTirPaletaBrak.DisplayIndex = 4;
            colTirPaletaBrak.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            colTirPaletaBrak.OmitDefaultSortColumnClick = false;
            colTirPaletaBrak.OmitFixedSortColumn = false;
            colTirPaletaBrak.Tag = null;
            colTirPaletaBrak.Text = "Tir / paleta";
            colTirPaletaBrak.Width = 150;
            // 
            // clvPlusy
            // 
            clvPlusy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            clvPlusy.BackColorAlternating = System.Drawing.Color.AliceBlue;
            clvPlusy.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] { containerListViewColumnHeader4, containerListViewColumnHeader5, containerListViewColumnHeader6, colIloscPlus, colTirPaletaPlus, colStanMag2 });
            clvPlusy.DefaultItemHeight = 20;
            clvPlusy.FilterStronicowanieObslugaWewnetrzna = false;
            clvPlusy.FilterTextBox = null;
            clvPlusy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)238));
            clvPlusy.ForeColor = System.Drawing.SystemColors.ControlText;
            clvPlusy.GridLineColor = System.Drawing.Color.Silver;
            clvPlusy.GridLines = SelroTro.Komponenty.TreeList.GridLines.VerticalHorizontal;
            clvPlusy.InactiveColors = false;
            clvPlusy.Location = new System.Drawing.Point(6, 22);
            clvPlusy.Name = "clvPlusy";
            clvPlusy.RozmiarStrony = 50;
            clvPlusy.Size = new System.Drawing.Size(518, 544);
            clvPlusy.TabIndex = 1;
            clvPlusy.ToolTipNaCalejKolumnie = false;
            clvPlusy.VScrollBarValue = 0;
            // 
            // containerListViewColumnHeader4
            // 
            containerListViewColumnHeader4.CustomSortTag = null;
            containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader4.OmitFixedSortColumn = false;
            containerListViewColumnHeader4.Tag = null;
            containerListViewColumnHeader4.Text = "Prefiks";
            containerListViewColumnHeader4.Width = 70;
            // 
            // containerListViewColumnHeader5
            // 
            containerListViewColumnHeader5.CustomSortTag = null;
            containerListViewColumnHeader5.DisplayIndex = 1;
            containerListViewColumnHeader5.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader5.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader5.OmitFixedSortColumn = false;
            containerListViewColumnHeader5.Tag = null;
            containerListViewColumnHeader5.Text = "Indeks";
            // 
            // containerListViewColumnHeader6
            // 
            containerListViewColumnHeader6.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            containerListViewColumnHeader6.CustomSortTag = null;
            containerListViewColumnHeader6.DisplayIndex = 2;
            containerListViewColumnHeader6.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader6.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader6.OmitFixedSortColumn = false;
            containerListViewColumnHeader6.Tag = null;
            containerListViewColumnHeader6.Text = "Ilość";
            // 
            // colIloscPlus
            // 
            colIloscPlus.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            colIloscPlus.CustomSortTag = null;
            colIloscPlus.DisplayIndex = 3;
            colIloscPlus.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            colIloscPlus.OmitDefaultSortColumnClick = false;
            colIloscPlus.OmitFixedSortColumn = false;
            colIloscPlus.Tag = null;
            colIloscPlus.Text = "Ilość plus";
            // 
            // colTirPaletaPlus
            // 
            colTirPaletaPlus.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            colTirPaletaPlus.CustomSortTag = null;
            colTirPaletaPlus.DisplayIndex = 4;
            colTirPaletaPlus.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            colTirPaletaPlus.OmitDefaultSortColumnClick = false;
            colTirPaletaPlus.OmitFixedSortColumn = false;
            colTirPaletaPlus.Tag = null;
            colTirPaletaPlus.Text = "Tir / paleta";
            colTirPaletaPlus.Width = 150;
            // 
            // colStanMag2
            // 
            colStanMag2.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            colStanMag2.CustomSortTag = null;
            colStanMag2.DisplayIndex = 5;
            colStanMag2.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            colStanMag2.OmitDefaultSortColumnClick = false;
            colStanMag2.OmitFixedSortColumn = false;
            colStanMag2.Tag = null;
            colStanMag2.Text = "Stan magazyn 2";
            colStanMag2.Width = 120;
            // 
            // containerListViewColumnHeader7
            // 
            containerListViewColumnHeader7.CustomSortTag = null;
            containerListViewColumnHeader7.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader7.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader7.OmitFixedSortColumn = false;
            containerListViewColumnHeader7.Tag = null;
            containerListViewColumnHeader7.Text = "Prefiks";
            containerListViewColumnHeader7.Width = 70;
            // 
            // containerListViewColumnHeader8
            // 
            containerListViewColumnHeader8.CustomSortTag = null;
            containerListViewColumnHeader8.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader8.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader8.OmitFixedSortColumn = false;
            containerListViewColumnHeader8.Tag = null;
            containerListViewColumnHeader8.Text = "Indeks";
            // 
            // containerListViewColumnHeader9
            // 
            containerListViewColumnHeader9.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            containerListViewColumnHeader9.CustomSortTag = null;
            containerListViewColumnHeader9.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader9.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader9.OmitFixedSortColumn = false;
            containerListViewColumnHeader9.Tag = null;
            containerListViewColumnHeader9.Text = "Ilość";
            // 
            // FmProtokolRoznic
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btZamknij;
            ClientSize = new System.Drawing.Size(1087, 773);
            Controls.Add(btEksport);
            Controls.Add(groupBox3);
            Controls.Add(btZamknij);
            Controls.Add(splitContainer1);
            KeyPreview = true;
            Name = "FmProtokolRoznic";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Protokół różnic";
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
