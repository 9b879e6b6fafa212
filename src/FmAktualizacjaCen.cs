/*
 * A modal dialog that collects two choices: whether to update base prices and whether to update
 * orders and of which kind. The caller reads them through the two getters once the dialog returns.
 * The radio buttons follow the order checkbox's state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    public class FmAktualizacjaCen : Form
    {
        private IContainer components;
        private Button btZapisz;
        private Button btAnuluj;
        private GroupBox groupBox1;
        private CheckBox chbCenyBazowe;
        private GroupBox groupBox3;
        private RadioButton rbZamSpecjalne;
        private RadioButton rbZamBiezace;
        private CheckBox chbAktualizacjaZamowien;

        public FmAktualizacjaCen()
        {
            InitializeComponent();
            // Run once by hand so the radio buttons start disabled, matching the unchecked order
            // box. The handler ignores its arguments, so nulls are fine.
            chbAktualizacjaZamowien_CheckedChanged(null, null);
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and hands this value back to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public bool ZwrocAktualizacjaCenBazowychPZ()
        {
            return this.chbCenyBazowe.Checked;
        }

        /// <summary>
        /// Gives 'N' when the order box is unchecked, 'S' when "specjalne" is chosen, and 'B'
        /// otherwise. For example, a checked box with the default "bieżące" gives 'B'.
        /// </summary>
        public char ZwrocAktualizacjeZamowien()
        {
            if (!this.chbAktualizacjaZamowien.Checked)
            {
                return 'N';
            }
            if (this.rbZamSpecjalne.Checked)
            {
                return 'S';
            }
            return 'B';
        }

        private void chbAktualizacjaZamowien_CheckedChanged(object sender, EventArgs e)
        {
            this.rbZamBiezace.Enabled = this.chbAktualizacjaZamowien.Checked;
            this.rbZamSpecjalne.Enabled = this.chbAktualizacjaZamowien.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.groupBox1 = new GroupBox();
            this.chbCenyBazowe = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.rbZamSpecjalne = new RadioButton();
            this.rbZamBiezace = new RadioButton();
            this.chbAktualizacjaZamowien = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();

            this.btZapisz.Location = new System.Drawing.Point(0x74, 0xb2);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btZapisz.TabIndex = 0;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);

            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(0xc5, 0xb2);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btAnuluj.TabIndex = 0;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);

            this.groupBox1.Controls.Add(this.chbCenyBazowe);
            this.groupBox1.Location = new System.Drawing.Point(12, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 0x48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aktualizacja cen";
            this.chbCenyBazowe.AutoSize = true;
            this.chbCenyBazowe.Location = new System.Drawing.Point(0x29, 0x22);
            this.chbCenyBazowe.Name = "chbCenyBazowe";
            this.chbCenyBazowe.Size = new System.Drawing.Size(0x89, 0x11);
            this.chbCenyBazowe.TabIndex = 2;
            this.chbCenyBazowe.Text = "Aktualizuj ceny bazowe";
            this.chbCenyBazowe.UseVisualStyleBackColor = true;

            this.groupBox3.Controls.Add(this.rbZamSpecjalne);
            this.groupBox3.Controls.Add(this.rbZamBiezace);
            this.groupBox3.Controls.Add(this.chbAktualizacjaZamowien);
            this.groupBox3.Location = new System.Drawing.Point(12, 0x57);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(260, 0x55);
            this.groupBox3.TabIndex = 0x1b;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Aktualizacja zamówień";
            this.rbZamSpecjalne.AutoSize = true;
            this.rbZamSpecjalne.Location = new System.Drawing.Point(0x99, 0x34);
            this.rbZamSpecjalne.Name = "rbZamSpecjalne";
            this.rbZamSpecjalne.Size = new System.Drawing.Size(0x46, 0x11);
            this.rbZamSpecjalne.TabIndex = 0x40;
            this.rbZamSpecjalne.Text = "specjalne";
            this.rbZamSpecjalne.UseVisualStyleBackColor = true;
            this.rbZamBiezace.AutoSize = true;
            this.rbZamBiezace.Checked = true;
            this.rbZamBiezace.Location = new System.Drawing.Point(0x3d, 0x34);
            this.rbZamBiezace.Name = "rbZamBiezace";
            this.rbZamBiezace.Size = new System.Drawing.Size(0x3e, 0x11);
            this.rbZamBiezace.TabIndex = 0x3f;
            this.rbZamBiezace.TabStop = true;
            this.rbZamBiezace.Text = "bieżące";
            this.rbZamBiezace.UseVisualStyleBackColor = true;
            this.chbAktualizacjaZamowien.AutoSize = true;
            this.chbAktualizacjaZamowien.Location = new System.Drawing.Point(0x29, 0x1a);
            this.chbAktualizacjaZamowien.Name = "chbAktualizacjaZamowien";
            this.chbAktualizacjaZamowien.Size = new System.Drawing.Size(0x81, 0x11);
            this.chbAktualizacjaZamowien.TabIndex = 0x37;
            this.chbAktualizacjaZamowien.Text = "Aktualizuj zamówienia";
            this.chbAktualizacjaZamowien.UseVisualStyleBackColor = true;
            this.chbAktualizacjaZamowien.CheckedChanged += new EventHandler(this.chbAktualizacjaZamowien_CheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(280, 0xd4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmAktualizacjaCen";
            base.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zamiana towarowa";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
