using System.Windows.Forms;

namespace SelroTro.DostawyZwroty {
    partial class FmImportDostawaZwrot {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btImport = new System.Windows.Forms.Button();
            this.btExportImp = new System.Windows.Forms.Button();
            this.btExportNieImp = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bwImport = new System.ComponentModel.BackgroundWorker();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.lbMagazyn = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btImport);
            this.groupBox1.Controls.Add(this.btExportImp);
            this.groupBox1.Controls.Add(this.btExportNieImp);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(543, 194);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btImport
            // 
            this.btImport.Location = new System.Drawing.Point(404, 19);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(125, 23);
            this.btImport.TabIndex = 1;
            this.btImport.Text = "Import";
            this.btImport.UseVisualStyleBackColor = true;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btExportImp
            // 
            this.btExportImp.Location = new System.Drawing.Point(404, 128);
            this.btExportImp.Name = "btExportImp";
            this.btExportImp.Size = new System.Drawing.Size(125, 23);
            this.btExportImp.TabIndex = 1;
            this.btExportImp.Text = "Export wczytanych";
            this.btExportImp.UseVisualStyleBackColor = true;
            this.btExportImp.Click += new System.EventHandler(this.btExportImp_Click);
            // 
            // btExportNieImp
            // 
            this.btExportNieImp.Location = new System.Drawing.Point(404, 157);
            this.btExportNieImp.Name = "btExportNieImp";
            this.btExportNieImp.Size = new System.Drawing.Size(125, 23);
            this.btExportNieImp.TabIndex = 1;
            this.btExportNieImp.Text = "Export niewczytanych";
            this.btExportNieImp.UseVisualStyleBackColor = true;
            this.btExportNieImp.Click += new System.EventHandler(this.btExportNieImp_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(13, 20);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(385, 160);
            this.listBox1.TabIndex = 2;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(480, 332);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(12, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 82);
            this.panel1.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(15, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(255, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "PREFIKS;INDEKS;ILOŚĆ; [ NR_FAKTURY ]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Plik powinien zawierać wiersze postaci:";
            // 
            // bwImport
            // 
            this.bwImport.WorkerReportsProgress = true;
            this.bwImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwImport_DoWork);
            this.bwImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwImport_ProgressChanged);
            this.bwImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwImport_RunWorkerCompleted);
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(68, 103);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(167, 21);
            this.cbMagazyn.TabIndex = 38;
            // 
            // lbMagazyn
            // 
            this.lbMagazyn.AutoSize = true;
            this.lbMagazyn.Location = new System.Drawing.Point(12, 106);
            this.lbMagazyn.Name = "lbMagazyn";
            this.lbMagazyn.Size = new System.Drawing.Size(50, 13);
            this.lbMagazyn.TabIndex = 37;
            this.lbMagazyn.Text = "Magazyn";
            // 
            // FmImportDostawaZwrot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 362);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.lbMagazyn);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmImportDostawaZwrot";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox groupBox1;
        private Button btImport;
        private Button btExportImp;
        private Button btExportNieImp;
        private Button btZamknij;
        private Panel panel1;
        private Label label3;
        private Label label2;
        private System.ComponentModel.BackgroundWorker bwImport;
        private ListBox listBox1;
        private ComboBox cbMagazyn;
        private Label lbMagazyn;
    }
}
