/*
 * Information dialog that shows the three strings it is given, with the article and the location
 * in large bold type and the location in dark red. Its single OK button is both the accept and the
 * cancel button, so Enter, Esc and a click all close it with OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty.Formatki
{
    /// <summary>
    /// Shows the scanned article, its name and its location in the warehouse.
    /// </summary>
    public class FmSkanInfo : Form
    {
        private Label lbArtykul;
        private Label lbNazwa;
        private Label lbLokalizacja;
        private Button btOK;

        public FmSkanInfo(string prefiksIndeks, string nazwa, string lokalizacja)
        {
            InitializeComponent();
            lbArtykul.Text = prefiksIndeks;
            lbNazwa.Text = nazwa;
            lbLokalizacja.Text = lokalizacja;
        }

        private void InitializeComponent()
        {
            this.lbArtykul = new Label();
            this.lbNazwa = new Label();
            this.lbLokalizacja = new Label();
            this.btOK = new Button();
            this.SuspendLayout();
            this.lbArtykul.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.lbArtykul.Location = new Point(12, 10);
            this.lbArtykul.Name = "lbArtykul";
            this.lbArtykul.Size = new Size(360, 26);
            this.lbNazwa.Location = new Point(12, 42);
            this.lbNazwa.Name = "lbNazwa";
            this.lbNazwa.Size = new Size(360, 18);
            this.lbLokalizacja.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.lbLokalizacja.ForeColor = Color.DarkRed;
            this.lbLokalizacja.Location = new Point(12, 66);
            this.lbLokalizacja.Name = "lbLokalizacja";
            this.lbLokalizacja.Size = new Size(360, 26);
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(297, 100);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(75, 23);
            this.btOK.Text = "OK";
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btOK;
            this.ClientSize = new Size(384, 133);
            this.Controls.AddRange(new Control[] { this.lbArtykul, this.lbNazwa, this.lbLokalizacja, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSkanInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Skanowany artykuł";
            this.ResumeLayout(false);
        }
    }
}
