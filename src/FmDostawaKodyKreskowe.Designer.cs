using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using System.Drawing;

namespace SelroTro.DostawyZwroty
{
	partial class FmDostawaKodyKreskowe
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
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		#region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcDostawy = new System.Windows.Forms.TabControl();
            this.pageDostawa = new System.Windows.Forms.TabPage();
            this.zaznaczOdznaczButton = new System.Windows.Forms.CheckBox();
            this.cenaDetalicznaCheckBox = new System.Windows.Forms.CheckBox();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.clvPozycje = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.edSzer = new System.Windows.Forms.NumericUpDown();
            this.edWys = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btDrukuj = new System.Windows.Forms.Button();
            this.cbDrukarka = new System.Windows.Forms.ComboBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.tcDostawy.SuspendLayout();
            this.pageDostawa.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWys)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDostawy
            // 
            this.tcDostawy.Controls.Add(this.pageDostawa);
            this.tcDostawy.Location = new System.Drawing.Point(12, 141);
            this.tcDostawy.Name = "tcDostawy";
            this.tcDostawy.SelectedIndex = 0;
            this.tcDostawy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                    | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tcDostawy.Size = new System.Drawing.Size(726, 286);
            this.tcDostawy.TabIndex = 38;
            // 
            // pageDostawa
            // 
            this.pageDostawa.Controls.Add(this.zaznaczOdznaczButton);
            this.pageDostawa.Controls.Add(this.cenaDetalicznaCheckBox);
            this.pageDostawa.Controls.Add(this.filterTextBox1);
            this.pageDostawa.Controls.Add(this.clvPozycje);
            this.pageDostawa.Location = new System.Drawing.Point(4, 22);
            this.pageDostawa.Name = "pageDostawa";
            this.pageDostawa.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pageDostawa.Size = new System.Drawing.Size(718, 260);
            this.pageDostawa.TabIndex = 1;
            this.pageDostawa.Text = "Dostawa";
            this.pageDostawa.UseVisualStyleBackColor = true;
            // 
            // zaznaczOdznaczButton
            // 
            this.zaznaczOdznaczButton.AutoSize = true;
            this.zaznaczOdznaczButton.Location = new System.Drawing.Point(366, 9);
            this.zaznaczOdznaczButton.Name = "zaznaczOdznaczButton";
            this.zaznaczOdznaczButton.Size = new System.Drawing.Size(158, 17);
            this.zaznaczOdznaczButton.TabIndex = 43;
            this.zaznaczOdznaczButton.Text = "Zaznacz/odznacz wszystko";
            this.zaznaczOdznaczButton.UseVisualStyleBackColor = true;
            this.zaznaczOdznaczButton.CheckedChanged += new System.EventHandler(this.zaznaczOdznaczButton_CheckedChanged);
            // 
            // cenaDetalicznaCheckBox
            // 
            this.cenaDetalicznaCheckBox.AutoSize = true;
            this.cenaDetalicznaCheckBox.Location = new System.Drawing.Point(216, 11);
            this.cenaDetalicznaCheckBox.Name = "cenaDetalicznaCheckBox";
            this.cenaDetalicznaCheckBox.Size = new System.Drawing.Size(143, 17);
            this.cenaDetalicznaCheckBox.TabIndex = 42;
            this.cenaDetalicznaCheckBox.Text = "Drukuj z ceną detaliczną";
            this.cenaDetalicznaCheckBox.UseVisualStyleBackColor = true;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(5, 7);
            this.filterTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(204, 20);
            this.filterTextBox1.TabIndex = 41;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // clvPozycje
            // 
            this.clvPozycje.AllowColumnReorder = true;
            this.clvPozycje.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvPozycje.DefaultItemHeight = 20;
            this.clvPozycje.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvPozycje.FilterTextBox = this.filterTextBox1;
            this.clvPozycje.GridLineColor = System.Drawing.Color.Silver;
            this.clvPozycje.GridLines = SelroTro.Komponenty.TreeList.GridLines.Dashed;
            this.clvPozycje.InactiveColors = false;
            this.clvPozycje.KonfigurujKolumny = true;
            this.clvPozycje.Location = new System.Drawing.Point(3, 34);
            this.clvPozycje.MultipleColumnSort = true;
            this.clvPozycje.Name = "clvPozycje";
            this.clvPozycje.RozmiarStrony = 50;
            this.clvPozycje.ScrollPoziomyKlawisz = true;
            this.clvPozycje.Size = new System.Drawing.Size(712, 220);
            this.clvPozycje.TabIndex = 2;
            this.clvPozycje.ToolTipNaCalejKolumnie = false;
            this.clvPozycje.VScrollBarValue = 0;
            this.clvPozycje.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                     | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clvPozycje.DoubleClick += new System.EventHandler(this.clvPozycje_DoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.edSzer);
            this.groupBox3.Controls.Add(this.edWys);
            this.groupBox3.Location = new System.Drawing.Point(12, 76);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(389, 58);
            this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Rozmiar etykiety";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(340, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(161, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "mm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(192, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Wysokość";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Szerokość";
            // 
            // edSzer
            // 
            this.edSzer.Location = new System.Drawing.Point(76, 21);
            this.edSzer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.edSzer.Name = "edSzer";
            this.edSzer.Size = new System.Drawing.Size(79, 20);
            this.edSzer.TabIndex = 11;
            this.edSzer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edSzer.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // edWys
            // 
            this.edWys.Location = new System.Drawing.Point(255, 21);
            this.edWys.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.edWys.Name = "edWys";
            this.edWys.Size = new System.Drawing.Size(79, 20);
            this.edWys.TabIndex = 12;
            this.edWys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.edWys.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btDrukuj);
            this.groupBox1.Controls.Add(this.cbDrukarka);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(389, 58);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Drukarka";
            // 
            // btDrukuj
            // 
            this.btDrukuj.Location = new System.Drawing.Point(288, 19);
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(75, 29);
            this.btDrukuj.TabIndex = 10;
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.UseVisualStyleBackColor = true;
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // cbDrukarka
            // 
            this.cbDrukarka.FormattingEnabled = true;
            this.cbDrukarka.Location = new System.Drawing.Point(21, 22);
            this.cbDrukarka.Name = "cbDrukarka";
            this.cbDrukarka.Size = new System.Drawing.Size(238, 21);
            this.cbDrukarka.TabIndex = 7;
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(631, 438);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(99, 29);
            this.btZamknij.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btZamknij.TabIndex = 11;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmDostawaKodyKreskowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 479);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tcDostawy);
            this.Name = "FmDostawaKodyKreskowe";
            this.MinimumSize = new System.Drawing.Size(565, 518);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dostawa - wydruk kodów kreskowych";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmDostawaKodyKreskowe_FormClosed);
            this.tcDostawy.ResumeLayout(false);
            this.pageDostawa.ResumeLayout(false);
            this.pageDostawa.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edWys)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tcDostawy;
        private TabPage pageDostawa;
        private FilterTextBox filterTextBox1;
        private ContainerListView clvPozycje;
        private GroupBox groupBox3;
        private Label label11;
        private Label label10;
        private Label label8;
        private Label label9;
        private NumericUpDown edSzer;
        private NumericUpDown edWys;
        private GroupBox groupBox1;
        private Button btDrukuj;
        private ComboBox cbDrukarka;
        private Button btZamknij;
        private CheckBox cenaDetalicznaCheckBox;
        private CheckBox zaznaczOdznaczButton;

        #endregion
    }
}
