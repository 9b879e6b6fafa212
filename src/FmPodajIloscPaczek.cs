/*
 * Package-count dialog whose box starts at 1 and goes up to 1000. QuantityOfPackages reads the box
 * only when OK closed the dialog. A typed 0 and a cancel both yield 0, so the caller cannot tell
 * them apart.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    /// <summary>
    /// Asks how many packages the returned goods are sent in; 0 when the user cancels.
    /// </summary>
    public class FmPodajIloscPaczek : Form
    {
        private Label lbIloscPaczek;
        private NumericUpDown edIloscPaczek;
        private Button btOK;
        private Button btAnuluj;

        public FmPodajIloscPaczek()
        {
            InitializeComponent();
        }

        public int QuantityOfPackages
        {
            get { return DialogResult == DialogResult.OK ? (int)edIloscPaczek.Value : 0; }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbIloscPaczek = new Label();
            this.edIloscPaczek = new NumericUpDown();
            this.btOK = new Button();
            this.btAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.edIloscPaczek)).BeginInit();
            this.SuspendLayout();
            this.lbIloscPaczek.AutoSize = true;
            this.lbIloscPaczek.Location = new System.Drawing.Point(12, 16);
            this.lbIloscPaczek.Name = "lbIloscPaczek";
            this.lbIloscPaczek.Text = "Ilość paczek:";
            this.edIloscPaczek.Maximum = 1000;
            this.edIloscPaczek.Value = 1;
            this.edIloscPaczek.Location = new System.Drawing.Point(100, 14);
            this.edIloscPaczek.Name = "edIloscPaczek";
            this.edIloscPaczek.Size = new System.Drawing.Size(80, 20);
            this.btOK.Location = new System.Drawing.Point(24, 50);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.Text = "OK";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(105, 50);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.Text = "Anuluj";
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(200, 85);
            this.Controls.Add(this.lbIloscPaczek);
            this.Controls.Add(this.edIloscPaczek);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmPodajIloscPaczek";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Protokół zwrotu";
            ((System.ComponentModel.ISupportInitialize)(this.edIloscPaczek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
