/*
 * Keeps the current base price in a field and shows it formatted, while a numeric box takes the
 * new price. Call SetCurrent before reading any result, because both getters compare the box with
 * that field. The box starts at 0, and both getters treat 0 as no new price.
 */
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty.Components.Dostawa
{
    /// <summary>
    /// Shows the article's current base price and takes a new one. A new price of 0 means the
    /// current price stays.
    /// </summary>
    public class BasePriceControll : UserControl
    {
        private Label lbCenaBazowaOpis;
        private Label lbCenaBazowa;
        private Label lbNowaCenaBazowaOpis;
        private NumericUpDown edNowaCenaBazowa;
        /// <summary>
        /// Set only by SetCurrent and used as the fallback and comparison value for the new-price
        /// box.
        /// </summary>
        private decimal _cenaBazowa;

        public BasePriceControll()
        {
            InitializeComponent();
        }

        public void SetCurrent(decimal cenaBazowa)
        {
            _cenaBazowa = cenaBazowa;
            // The spaces are literal group separators, so 1234567.5 shows as "1 234 567.50".
            lbCenaBazowa.Text = cenaBazowa.ToString("### ### ##0.00");
        }

        public void SetNewBasePrice(decimal cenaBazowa)
        {
            // The box accepts 0 to 9999999 with two decimals.
            edNowaCenaBazowa.Value = cenaBazowa;
        }

        /// <summary>The new base price when one is given, otherwise the current one.</summary>
        public decimal GetBasePrice()
        {
            return edNowaCenaBazowa.Value != 0 ? edNowaCenaBazowa.Value : _cenaBazowa;
        }

        /// <summary>The new base price only when it differs from the current one.</summary>
        public decimal? GetBasePriceIfNew()
        {
            // A price equal to the current one counts as no change: with current 12.50, typing
            // 12.50 gives null and typing 13.00 gives 13.00.
            if (edNowaCenaBazowa.Value == 0 || edNowaCenaBazowa.Value == _cenaBazowa)
                return null;
            return edNowaCenaBazowa.Value;
        }

        private void InitializeComponent()
        {
            this.lbCenaBazowaOpis = new Label();
            this.lbCenaBazowa = new Label();
            this.lbNowaCenaBazowaOpis = new Label();
            this.edNowaCenaBazowa = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.edNowaCenaBazowa)).BeginInit();
            this.SuspendLayout();
            this.lbCenaBazowaOpis.AutoSize = true;
            this.lbCenaBazowaOpis.Location = new System.Drawing.Point(0, 3);
            this.lbCenaBazowaOpis.Name = "lbCenaBazowaOpis";
            this.lbCenaBazowaOpis.Text = "Cena bazowa:";
            this.lbCenaBazowa.Location = new System.Drawing.Point(110, 3);
            this.lbCenaBazowa.Name = "lbCenaBazowa";
            this.lbCenaBazowa.Size = new System.Drawing.Size(100, 15);
            this.lbCenaBazowa.Text = "0.00";
            this.lbNowaCenaBazowaOpis.AutoSize = true;
            this.lbNowaCenaBazowaOpis.Location = new System.Drawing.Point(0, 24);
            this.lbNowaCenaBazowaOpis.Name = "lbNowaCenaBazowaOpis";
            this.lbNowaCenaBazowaOpis.Text = "Nowa cena bazowa:";
            this.edNowaCenaBazowa.DecimalPlaces = 2;
            this.edNowaCenaBazowa.Maximum = 9999999;
            this.edNowaCenaBazowa.Location = new System.Drawing.Point(110, 21);
            this.edNowaCenaBazowa.Name = "edNowaCenaBazowa";
            this.edNowaCenaBazowa.Size = new System.Drawing.Size(100, 20);
            this.Controls.Add(this.lbCenaBazowaOpis);
            this.Controls.Add(this.lbCenaBazowa);
            this.Controls.Add(this.lbNowaCenaBazowaOpis);
            this.Controls.Add(this.edNowaCenaBazowa);
            this.Name = "BasePriceControll";
            this.Size = new System.Drawing.Size(219, 43);
            ((System.ComponentModel.ISupportInitialize)(this.edNowaCenaBazowa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
