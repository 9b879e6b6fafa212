/*
 * Editing dialog for one TableInput line that shows its prefix, index, name and both quantities
 * and offers every DiffAction value with its Polish label. Saving checks the comment and action
 * through WindowsUtility, then writes them into the same TableInput the caller passed in.
 * ReturnObject therefore gives back that instance changed in place. Canceled starts true and turns
 * false only on a successful save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelroTro.DostawyZwroty.Helpers;
using SelroTro.DostawyZwroty.ManageInboundSupply.Helpers;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;

namespace SelroTro.DostawyZwroty
{
    /// <summary>
    /// Edits the comment and the target action of one delivery line for the supplier's e-service.
    /// </summary>
    public class FmEditTablePosition : Form
    {
        private readonly TableInput _input;
        private Label lbPozycja;
        private Label lbIlosci;
        private Label lbKomentarz;
        private TextBox edKomentarz;
        private Label lbAkcja;
        private ComboBox cbAkcja;
        private Button btZapisz;
        private Button btAnuluj;

        public FmEditTablePosition(TableInput input)
        {
            InitializeComponent();
            _input = input;
            // Set first, so closing with Anuluj or the window's close box reports a cancel.
            Canceled = true;
            lbPozycja.Text = input.Prefix + " " + input.Index + " " + input.Name;
            lbIlosci.Text = "Ilość na dok.: " + input.DocQty + "   Ilość w dost.: " + input.Qty;
            edKomentarz.Text = input.Comments;
            // Binding Key/Value pairs lets the list display labels while SelectedValue both takes
            // and returns the DiffAction itself.
            cbAkcja.DataSource = Enum.GetValues(typeof(DiffAction)).Cast<DiffAction>()
                .Select(a => new { Key = a, Value = DiffActionLabel.DiffActionPL(a) }).ToList();
            cbAkcja.DisplayMember = "Value";
            cbAkcja.ValueMember = "Key";
            cbAkcja.SelectedValue = input.Action;
        }

        /// <summary>True until the user saves.</summary>
        public bool Canceled { get; private set; }

        public TableInput ReturnObject()
        {
            return _input;
        }

        /// <summary>
        /// A comment is required, and a line whose quantities differ needs an action.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            // A failed check leaves the dialog open and the input object untouched; the object
            // changes only after the check passes.
            var akcja = (DiffAction)cbAkcja.SelectedValue;
            if (!WindowsUtility.CheckIfAllFieldWereFilled(edKomentarz.Text, akcja, _input))
            {
                OnScreenMessages.WarningAboutCommentAndActionLack();
                return;
            }
            WindowsUtility.SetDataIntoObject(_input, edKomentarz.Text, akcja);
            Canceled = false;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbPozycja = new Label();
            this.lbIlosci = new Label();
            this.lbKomentarz = new Label();
            this.edKomentarz = new TextBox();
            this.lbAkcja = new Label();
            this.cbAkcja = new ComboBox();
            this.btZapisz = new Button();
            this.btAnuluj = new Button();
            this.SuspendLayout();
            this.lbPozycja.Location = new System.Drawing.Point(12, 10);
            this.lbPozycja.Name = "lbPozycja";
            this.lbPozycja.Size = new System.Drawing.Size(360, 15);
            this.lbIlosci.Location = new System.Drawing.Point(12, 30);
            this.lbIlosci.Name = "lbIlosci";
            this.lbIlosci.Size = new System.Drawing.Size(360, 15);
            this.lbKomentarz.AutoSize = true;
            this.lbKomentarz.Location = new System.Drawing.Point(12, 56);
            this.lbKomentarz.Name = "lbKomentarz";
            this.lbKomentarz.Text = "Komentarz:";
            this.edKomentarz.Location = new System.Drawing.Point(100, 53);
            this.edKomentarz.Name = "edKomentarz";
            this.edKomentarz.Size = new System.Drawing.Size(272, 20);
            this.lbAkcja.AutoSize = true;
            this.lbAkcja.Location = new System.Drawing.Point(12, 84);
            this.lbAkcja.Name = "lbAkcja";
            this.lbAkcja.Text = "Akcja:";
            this.cbAkcja.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAkcja.Location = new System.Drawing.Point(100, 81);
            this.cbAkcja.Name = "cbAkcja";
            this.cbAkcja.Size = new System.Drawing.Size(272, 21);
            this.btZapisz.Location = new System.Drawing.Point(216, 114);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.btAnuluj.DialogResult = DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(297, 114);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.Text = "Anuluj";
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(384, 148);
            this.Controls.AddRange(new Control[] { this.lbPozycja, this.lbIlosci, this.lbKomentarz, this.edKomentarz, this.lbAkcja, this.cbAkcja, this.btZapisz, this.btAnuluj });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEditTablePosition";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Komentarz i akcja pozycji";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
