/*
 * View half of the advanced import. The form parses nothing itself, hands every action to the
 * presenter, and exposes WyborPlikuDoImportu, ZaladujNaglowkiZPliku and ZwrocSeparator through
 * IImportFAView. Inicjalizacja must run before Pokaz, because the constructor only stores the
 * presenter and builds no controls. Once a file is loaded, its model is kept so later steps can
 * edit its rows. Changing the separator reloads the file, picking an article writes it into the
 * current row, and Importuj saves the column mapping before closing with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Artykuly;

namespace SelroTro.DostawyZwroty.MvpImportFa
{
    /// <summary>
    /// View of the advanced invoice import: the file's columns with the delivery field each one is
    /// imported as, the file's rows, and the article chosen for a row by hand.
    /// </summary>
    public class FmImportZaawansowany : Form, IImportFAView
    {
        private readonly IImportFAPresenter _presenter;
        /// <summary>
        /// Null until a file is loaded; the handlers that use it return early while it is null.
        /// </summary>
        private ModelPlik _model;
        private Button btWybierzPlik;
        private Label lbSeparator;
        private ComboBox cbSeparator;
        private DataGridView dgvPola;
        private DataGridView dgvZawartosc;
        private Button btWybierzArtykul;
        private Button btImportuj;
        private Button btAnuluj;

        public FmImportZaawansowany(IImportFAPresenter presenter)
        {
            _presenter = presenter;
        }

        public void Inicjalizacja()
        {
            InitializeComponent();
            cbSeparator.Items.AddRange(new object[] { ";", "TAB", "," });
            cbSeparator.SelectedIndex = 0;
            // Each file column's delivery field is picked from a drop-down filled by
            // ZwrocPolaMozliweWPliku and bound to the PolePb property of each header entry.
            var kolumnaPb = new DataGridViewComboBoxColumn { Name = "PolePb", DataPropertyName = "PolePb", HeaderText = "Pole dostawy", DataSource = ModelPlik.PolaPliku.ZwrocPolaMozliweWPliku() };
            // Without this, the grid would add its own columns for every property of the bound
            // list beside the two defined here.
            dgvPola.AutoGenerateColumns = false;
            dgvPola.Columns.Add(new DataGridViewTextBoxColumn { Name = "PoleOrg", DataPropertyName = "PoleOrg", HeaderText = "Pole", ReadOnly = true });
            dgvPola.Columns.Add(kolumnaPb);
        }

        public string WyborPlikuDoImportu()
        {
            using (var okno = new OpenFileDialog { Filter = "*.csv|*.csv", RestoreDirectory = true })
                return okno.ShowDialog() == DialogResult.OK ? okno.FileName : null;
        }

        public void ZaladujNaglowkiZPliku(ModelPlik model)
        {
            _model = model;
            // Passing null clears both grids as well as the kept model.
            dgvPola.DataSource = model == null ? null : model.PolaZPliku.ToList();
            dgvZawartosc.DataSource = model == null ? null : model.ZawartoscPliku;
        }

        public DialogResult Pokaz()
        {
            return ShowDialog();
        }

        public char ZwrocSeparator()
        {
            // TAB maps to ModelPlik.defTab; the other choices are single characters, so their
            // first character is the separator.
            return cbSeparator.Text == "TAB" ? ModelPlik.defTab : cbSeparator.Text.FirstOrDefault();
        }

        private void btWybierzPlik_Click(object sender, EventArgs e)
        {
            _presenter.UstawSciezkeDoPlikuImportu();
        }

        private void cbSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no file loaded there is nothing to reparse; the SelectedIndex set in
            // Inicjalizacja also fires this handler and is skipped here for that reason.
            if (_model != null) _presenter.PrzeladujPlik();
        }

        /// <summary>
        /// The article chosen in the article window becomes the selected row's prefix and index and
        /// is remembered for its supplier symbol.
        /// </summary>
        private void btWybierzArtykul_Click(object sender, EventArgs e)
        {
            if (_model == null || dgvZawartosc.CurrentRow == null) return;
            var fmArt = new FmArtykuly(new object());
            if (fmArt.ShowDialog() != DialogResult.OK) return;
            var art = fmArt.ZwrocWybranyArtykul();
            int wiersz = dgvZawartosc.CurrentRow.Index;
            // The presenter may refuse the article, and then the row is left as it was.
            if (!_presenter.UstawDaneArtykulu(wiersz, new ImportFAPresenter.DaneArtykulu { ArtId = art.Art_id, Prefiks = art.Prefiks, Indeks = art.Indeks }))
                return;
            DataRow row = _model.ZawartoscPliku.Rows[wiersz];
            // Row columns follow the header order, so header i is column i. For example, with
            // headers mapped to prefix, none and index, columns 0 and 2 receive the article's
            // values.
            for (int i = 0; i < _model.PolaZPliku.Count; i++)
            {
                if (_model.PolaZPliku[i].PolePb == ModelPlik.PolaPliku.defPrefiks) row[i] = art.Prefiks;
                if (_model.PolaZPliku[i].PolePb == ModelPlik.PolaPliku.defIndeksPb) row[i] = art.Indeks;
            }
        }

        private void btImportuj_Click(object sender, EventArgs e)
        {
            if (_model == null) return;
            // Commits a drop-down choice still being edited, so the mapping the presenter saves
            // includes the last change.
            dgvPola.EndEdit();
            _presenter.ZapiszMapowanie();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.btWybierzPlik = new Button();
            this.lbSeparator = new Label();
            this.cbSeparator = new ComboBox();
            this.dgvPola = new DataGridView();
            this.dgvZawartosc = new DataGridView();
            this.btWybierzArtykul = new Button();
            this.btImportuj = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            this.btWybierzPlik.Location = new System.Drawing.Point(12, 10);
            this.btWybierzPlik.Name = "btWybierzPlik";
            this.btWybierzPlik.Size = new System.Drawing.Size(120, 23);
            this.btWybierzPlik.Text = "Wybierz plik";
            this.btWybierzPlik.Click += new EventHandler(this.btWybierzPlik_Click);
            this.lbSeparator.AutoSize = true;
            this.lbSeparator.Location = new System.Drawing.Point(150, 15);
            this.lbSeparator.Name = "lbSeparator";
            this.lbSeparator.Text = "Separator:";
            this.cbSeparator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSeparator.Location = new System.Drawing.Point(220, 11);
            this.cbSeparator.Name = "cbSeparator";
            this.cbSeparator.Size = new System.Drawing.Size(70, 21);
            this.cbSeparator.SelectedIndexChanged += new EventHandler(this.cbSeparator_SelectedIndexChanged);
            this.dgvPola.AllowUserToAddRows = false;
            this.dgvPola.Location = new System.Drawing.Point(12, 42);
            this.dgvPola.Name = "dgvPola";
            this.dgvPola.Size = new System.Drawing.Size(260, 330);
            this.dgvZawartosc.AllowUserToAddRows = false;
            this.dgvZawartosc.Location = new System.Drawing.Point(282, 42);
            this.dgvZawartosc.Name = "dgvZawartosc";
            this.dgvZawartosc.Size = new System.Drawing.Size(500, 330);
            this.btWybierzArtykul.Location = new System.Drawing.Point(282, 380);
            this.btWybierzArtykul.Name = "btWybierzArtykul";
            this.btWybierzArtykul.Size = new System.Drawing.Size(150, 23);
            this.btWybierzArtykul.Text = "Wybierz artykuł";
            this.btWybierzArtykul.Click += new EventHandler(this.btWybierzArtykul_Click);
            this.btImportuj.Location = new System.Drawing.Point(626, 380);
            this.btImportuj.Name = "btImportuj";
            this.btImportuj.Size = new System.Drawing.Size(75, 23);
            this.btImportuj.Text = "Importuj";
            this.btImportuj.Click += new EventHandler(this.btImportuj_Click);
            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(707, 380);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.Text = "Anuluj";
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(794, 412);
            this.Controls.AddRange(new Control[] { this.btWybierzPlik, this.lbSeparator, this.cbSeparator, this.dgvPola, this.dgvZawartosc, this.btWybierzArtykul, this.btImportuj, this.btAnuluj });
            this.Name = "FmImportZaawansowany";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import zaawansowany";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
