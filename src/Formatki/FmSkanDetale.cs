/*
 * Read-only list of the scans of one position, loaded once in the constructor from ZWDostawa by
 * position id. Each row's data, ilosc, typ and uzytkownik columns become the four list columns in
 * that order. The list is not reloaded afterwards.
 */
using System.Data;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.DostawyZwroty.Formatki
{
    /// <summary>
    /// Shows the scans recorded for one delivery position.
    /// </summary>
    public class FmSkanDetale : Form
    {
        private Label lbOpis;
        private ListView lvSkany;
        private Button btZamknij;

        public FmSkanDetale(int poz_id, string opis)
        {
            InitializeComponent();
            lbOpis.Text = opis;
            foreach (DataRow skan in new ZWDostawa().ZwrocSkanyPozycji(poz_id).Rows)
                lvSkany.Items.Add(new ListViewItem(new[] { skan["data"].ToString(), skan["ilosc"].ToString(), skan["typ"].ToString(), skan["uzytkownik"].ToString() }));
        }

        private void InitializeComponent()
        {
            this.lbOpis = new Label();
            this.lvSkany = new ListView();
            this.btZamknij = new Button();
            this.SuspendLayout();
            this.lbOpis.Location = new System.Drawing.Point(12, 9);
            this.lbOpis.Name = "lbOpis";
            this.lbOpis.Size = new System.Drawing.Size(460, 18);
            this.lvSkany.Columns.Add("Data", 150);
            this.lvSkany.Columns.Add("Ilość", 70);
            this.lvSkany.Columns.Add("Rodzaj", 60);
            this.lvSkany.Columns.Add("Użytkownik", 150);
            this.lvSkany.FullRowSelect = true;
            this.lvSkany.Location = new System.Drawing.Point(12, 30);
            this.lvSkany.Name = "lvSkany";
            this.lvSkany.Size = new System.Drawing.Size(460, 200);
            this.lvSkany.View = View.Details;
            this.btZamknij.DialogResult = DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(397, 236);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.Text = "Zamknij";
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(484, 268);
            this.Controls.AddRange(new Control[] { this.lbOpis, this.lvSkany, this.btZamknij });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSkanDetale";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Skanowania pozycji";
            this.ResumeLayout(false);
        }
    }
}
