/*
 * Label-count dialog whose constructor fills the item name and the document quantity and seeds the
 * box with the default count, clamped at 0 because the box cannot go below its minimum.
 * QuantityValue reads the box only after OK, so a cancel returns the default unchanged.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    /// <summary>
    /// Asks how many labels to print for one position; it starts at the current count and shows
    /// the document quantity beside it.
    /// </summary>
    public class FmDostawaKodyKreskoweIloscDoWydruku : Form
    {
        private Label lbNazwa;
        private Label lbIloscZDokumentu;
        private NumericUpDown edIlosc;
        private Button btOK;
        private Button btAnuluj;
        /// <summary>
        /// Kept so that a cancelled dialog returns the caller's original count, even a negative one
        /// the box could not show.
        /// </summary>
        private readonly int _domyslnaIlosc;

        public FmDostawaKodyKreskoweIloscDoWydruku(int domyslnaIlosc, string nazwaPozycji, int iloscZDokumentu)
        {
            InitializeComponent();
            _domyslnaIlosc = domyslnaIlosc;
            lbNazwa.Text = nazwaPozycji;
            lbIloscZDokumentu.Text = "Ilość z dokumentu: " + iloscZDokumentu;
            edIlosc.Value = Math.Max(0, domyslnaIlosc);
        }

        /// <summary>The typed count after OK; otherwise the count the dialog was opened with.</summary>
        public int QuantityValue
        {
            get { return DialogResult == DialogResult.OK ? (int)edIlosc.Value : _domyslnaIlosc; }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbNazwa = new Label();
            this.lbIloscZDokumentu = new Label();
            this.edIlosc = new NumericUpDown();
            this.btOK = new Button();
            this.btAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.edIlosc)).BeginInit();
            this.SuspendLayout();
            this.lbNazwa.Location = new System.Drawing.Point(12, 10);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new System.Drawing.Size(260, 15);
            this.lbIloscZDokumentu.Location = new System.Drawing.Point(12, 32);
            this.lbIloscZDokumentu.Name = "lbIloscZDokumentu";
            this.lbIloscZDokumentu.Size = new System.Drawing.Size(150, 15);
            this.edIlosc.Maximum = 100000;
            this.edIlosc.Location = new System.Drawing.Point(170, 30);
            this.edIlosc.Name = "edIlosc";
            this.edIlosc.Size = new System.Drawing.Size(100, 20);
            this.btOK.Location = new System.Drawing.Point(116, 62);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(197, 62);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.Text = "Anuluj";
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.Add(this.lbNazwa);
            this.Controls.Add(this.lbIloscZDokumentu);
            this.Controls.Add(this.edIlosc);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmDostawaKodyKreskoweIloscDoWydruku";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ilość etykiet do wydruku";
            ((System.ComponentModel.ISupportInitialize)(this.edIlosc)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
