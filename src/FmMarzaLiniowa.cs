/*
 * Margin dialog that returns the box value as entered, from -100 to 1000 percent with two
 * decimals. ZwrocMarze does not look at DialogResult, so the caller must test what ShowDialog
 * returned before using it.
 */
using System;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    /// <summary>
    /// Asks for one margin in percent that the sale prices of every position of the delivery are
    /// to follow.
    /// </summary>
    public class FmMarzaLiniowa : Form
    {
        private Label lbMarza;
        private NumericUpDown edMarza;
        private Button btOK;
        private Button btAnuluj;

        public FmMarzaLiniowa()
        {
            InitializeComponent();
        }

        public decimal ZwrocMarze()
        {
            return edMarza.Value;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbMarza = new Label();
            this.edMarza = new NumericUpDown();
            this.btOK = new Button();
            this.btAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.edMarza)).BeginInit();
            this.SuspendLayout();
            this.lbMarza.AutoSize = true;
            this.lbMarza.Location = new System.Drawing.Point(12, 16);
            this.lbMarza.Name = "lbMarza";
            this.lbMarza.Text = "Marża [%]:";
            this.edMarza.DecimalPlaces = 2;
            this.edMarza.Minimum = -100;
            this.edMarza.Maximum = 1000;
            this.edMarza.Location = new System.Drawing.Point(90, 14);
            this.edMarza.Name = "edMarza";
            this.edMarza.Size = new System.Drawing.Size(90, 20);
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
            this.Controls.Add(this.lbMarza);
            this.Controls.Add(this.edMarza);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmMarzaLiniowa";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Marża liniowa";
            ((System.ComponentModel.ISupportInitialize)(this.edMarza)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
