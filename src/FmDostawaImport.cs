/*
 * Dialog that offers two import paths and records which one the user took. The simple button only
 * records the choice and closes with OK, so the caller does the reading. The advanced button runs
 * the invoice-import presenter for the contractor id given to the constructor and, on success,
 * keeps its lines and file path in the two properties. The caller reads ZwrocWynik after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using SelroTro.DostawyZwroty.MvpImportFa;

namespace SelroTro.DostawyZwroty
{
    /// <summary>
    /// Lets the user choose how positions are imported into the delivery: from a simple CSV file,
    /// or with the advanced invoice import.
    /// </summary>
    public class FmDostawaImport : Form
    {
        public enum EWynik
        {
            NieWybrano,
            Prosty,
            Zaawansowany
        }

        private readonly int _kontrId;
        /// <summary>
        /// Stays NieWybrano when the dialog is cancelled or closed, or when the advanced import is
        /// abandoned.
        /// </summary>
        private EWynik _wynik = EWynik.NieWybrano;
        private Button btProsty;
        private Button btZaawansowany;
        private Button btAnuluj;

        public FmDostawaImport(int kontr_id)
        {
            InitializeComponent();
            _kontrId = kontr_id;
        }

        /// <summary>
        /// Set only by the advanced path, so it stays null after a simple import or a cancel.
        /// </summary>
        public string[] DaneDoImportu { get; private set; }

        public string SciezkaDoPliku { get; private set; }

        public EWynik ZwrocWynik()
        {
            return _wynik;
        }

        private void btProsty_Click(object sender, EventArgs e)
        {
            _wynik = EWynik.Prosty;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The advanced import maps the file's columns and the supplier's symbols; its result is
        /// handed on as the lines to import.
        /// </summary>
        private void btZaawansowany_Click(object sender, EventArgs e)
        {
            var presenter = new ImportFAPresenter(_kontrId);
            // When the presenter's window does not return OK, this dialog stays open with nothing
            // changed, so the user can still pick the other option.
            if (presenter.PokazView() != DialogResult.OK)
                return;
            DaneDoImportu = presenter.ZwrocDaneDoImportu();
            SciezkaDoPliku = presenter.ZwrocSciezkeDoPliku();
            _wynik = EWynik.Zaawansowany;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.btProsty = new Button();
            this.btZaawansowany = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            this.btProsty.Location = new System.Drawing.Point(12, 12);
            this.btProsty.Name = "btProsty";
            this.btProsty.Size = new System.Drawing.Size(260, 30);
            this.btProsty.Text = "Import prosty (PREFIKS;INDEKS;ILOŚĆ;CENA)";
            this.btProsty.Click += new EventHandler(this.btProsty_Click);
            this.btZaawansowany.Location = new System.Drawing.Point(12, 48);
            this.btZaawansowany.Name = "btZaawansowany";
            this.btZaawansowany.Size = new System.Drawing.Size(260, 30);
            this.btZaawansowany.Text = "Import zaawansowany";
            this.btZaawansowany.Click += new EventHandler(this.btZaawansowany_Click);
            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(197, 88);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.Text = "Anuluj";
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(284, 121);
            this.Controls.AddRange(new Control[] { this.btProsty, this.btZaawansowany, this.btAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmDostawaImport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import pozycji dostawy";
            this.ResumeLayout(false);
        }
    }
}
