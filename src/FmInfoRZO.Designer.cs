using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    partial class FmInfoRZO
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.btZamknij = new System.Windows.Forms.Button();
            this.btSchowek = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbArtykul = new System.Windows.Forms.Label();
            this.tvRZO = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(735, 321);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btSchowek
            // 
            this.btSchowek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSchowek.Location = new System.Drawing.Point(605, 321);
            this.btSchowek.Name = "btSchowek";
            this.btSchowek.Size = new System.Drawing.Size(124, 23);
            this.btSchowek.TabIndex = 2;
            this.btSchowek.Text = "Kopiuj do schowka";
            this.btSchowek.UseVisualStyleBackColor = true;
            this.btSchowek.Click += new System.EventHandler(this.btSchowek_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Artykuł:";
            // 
            // lbArtykul
            // 
            this.lbArtykul.AutoSize = true;
            this.lbArtykul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbArtykul.ForeColor = System.Drawing.Color.Maroon;
            this.lbArtykul.Location = new System.Drawing.Point(63, 25);
            this.lbArtykul.Name = "lbArtykul";
            this.lbArtykul.Size = new System.Drawing.Size(52, 13);
            this.lbArtykul.TabIndex = 4;
            this.lbArtykul.Text = "Artykuł:";
            // 
            // tvRZO
            // 
            this.tvRZO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRZO.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvRZO.DefaultItemHeight = 20;
            this.tvRZO.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvRZO.FilterTextBox = null;
            this.tvRZO.GridLineColor = System.Drawing.Color.Silver;
            this.tvRZO.GridLines = SelroTro.Komponenty.TreeList.GridLines.BothRows;
            this.tvRZO.InactiveColors = false;
            this.tvRZO.Location = new System.Drawing.Point(12, 58);
            this.tvRZO.Name = "tvRZO";
            this.tvRZO.RozmiarStrony = 50;
            this.tvRZO.Size = new System.Drawing.Size(798, 257);
            this.tvRZO.TabIndex = 0;
            this.tvRZO.ToolTipNaCalejKolumnie = false;
            this.tvRZO.VScrollBarValue = 0;
            // 
            // FmInfoRZO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 356);
            this.Controls.Add(this.lbArtykul);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btSchowek);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tvRZO);
            this.KeyPreview = true;
            this.Name = "FmInfoRZO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RZ oczekujące dla artykułu";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmInfoRZO_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SelroTro.Komponenty.TreeList.ContainerListView tvRZO;
        private Button btZamknij;
        private Button btSchowek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbArtykul;
    }
}
