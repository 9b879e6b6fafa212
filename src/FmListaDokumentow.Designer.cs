namespace SelroTro.DostawyZwroty
{
    partial class FmListaDokumentow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.clvPZ = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btWybierz = new System.Windows.Forms.Button();
            this.lbOpis = new System.Windows.Forms.Label();
            this.edKontr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // clvPZ
            // 
            this.clvPZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvPZ.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvPZ.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader4});
            this.clvPZ.DefaultItemHeight = 20;
            this.clvPZ.FilterTextBox = this.filterTextBox1;
            this.clvPZ.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvPZ.GridLines = SelroTro.Komponenty.TreeList.GridLines.Verticale;
            this.clvPZ.InactiveColors = false;
            this.clvPZ.Location = new System.Drawing.Point(12, 87);
            this.clvPZ.Name = "clvPZ";
            this.clvPZ.RozmiarStrony = 50;
            this.clvPZ.Size = new System.Drawing.Size(576, 401);
            this.clvPZ.TabIndex = 0;
            this.clvPZ.ToolTipNaCalejKolumnie = false;
            this.clvPZ.VScrollBarValue = 0;
            this.clvPZ.DoubleClick += new System.EventHandler(this.clvPZ_DoubleClick);
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader1.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader1.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Numer PZ";
            this.containerListViewColumnHeader1.Width = 120;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader2.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader2.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Fakt. dostawcy";
            this.containerListViewColumnHeader2.Width = 120;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader3.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader3.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Data utworzenia";
            this.containerListViewColumnHeader3.Width = 120;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.DisplayIndex = 3;
            this.containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader4.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Utworzył";
            this.containerListViewColumnHeader4.Width = 140;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 57);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(189, 24);
            this.filterTextBox1.TabIndex = 1;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(513, 496);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 3;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // btWybierz
            // 
            this.btWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btWybierz.Location = new System.Drawing.Point(432, 496);
            this.btWybierz.Name = "btWybierz";
            this.btWybierz.Size = new System.Drawing.Size(75, 23);
            this.btWybierz.TabIndex = 3;
            this.btWybierz.Text = "Wybierz";
            this.btWybierz.UseVisualStyleBackColor = true;
            this.btWybierz.Click += new System.EventHandler(this.btWybierz_Click);
            // 
            // lbOpis
            // 
            this.lbOpis.AutoSize = true;
            this.lbOpis.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbOpis.Location = new System.Drawing.Point(12, 20);
            this.lbOpis.Name = "lbOpis";
            this.lbOpis.Size = new System.Drawing.Size(189, 17);
            this.lbOpis.TabIndex = 4;
            this.lbOpis.Text = "Dokumenty PZ kontrahenta :";
            this.lbOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edKontr
            // 
            this.edKontr.AutoSize = true;
            this.edKontr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edKontr.Location = new System.Drawing.Point(207, 20);
            this.edKontr.Name = "edKontr";
            this.edKontr.Size = new System.Drawing.Size(20, 17);
            this.edKontr.TabIndex = 5;
            this.edKontr.Text = "...";
            this.edKontr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FmListaDokumentow
            // 
            this.AcceptButton = this.btWybierz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(600, 531);
            this.Controls.Add(this.lbOpis);
            this.Controls.Add(this.edKontr);
            this.Controls.Add(this.btWybierz);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.clvPZ);
            this.Name = "FmListaDokumentow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dokumenty dostawy";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SelroTro.Komponenty.TreeList.ContainerListView clvPZ;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Button btAnuluj;
        private System.Windows.Forms.Button btWybierz;
        private System.Windows.Forms.Label lbOpis;
        private System.Windows.Forms.Label edKontr;
    }
}
