/*
 * Fills a dialog with one list row per DataTable row, showing delivery and acceptance documents,
 * their dates and user for the given number. Everything happens in the constructor; closing only
 * dismisses the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    public partial class FmKontrolaFaktDostawcy : Form
    {
        public FmKontrolaFaktDostawcy(DataTable dt, string numer)
        {
            InitializeComponent();
            // The designer label text holds a {0} placeholder that receives the number.
            lbOpis.Text = string.Format(lbOpis.Text, numer);
            foreach (DataRow r in dt.Rows)
            {
                SelroTro.Komponenty.TreeList.ContainerListViewItem itm = clvDostawy.Items.Add("");
                itm.SubItems[0].Text = r["numer_dost"].ToString();
                // Unlike data_pz, this date is not checked for DBNull, so a null value makes Parse
                // throw.
                itm.SubItems[1].Text = DateTime.Parse(r["data_dost"].ToString()).ToString();
                itm.SubItems[2].Text = r["numer_pz"].ToString();
                // A missing acceptance date leaves the cell empty.
                itm.SubItems[3].Text = r["data_pz"] == DBNull.Value ? "" : DateTime.Parse(r["data_pz"].ToString()).ToString();
                itm.SubItems[4].Text = r["uzytkownik"].ToString();
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
