/*
 * Shows the pending RZ entries for one article in a sortable tree-list view, and keeps a
 * semicolon-separated copy of the same rows for the clipboard. The constructor adds six columns,
 * parses each pipe-separated input string into a row, and appends that row to the clipboard text.
 * The buttons and the Escape key only copy or close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;

namespace SelroTro.DostawyZwroty {
    public partial class FmInfoRZO : Form {
        /// <summary>
        /// Sub-item indexes, whose order must match the order the columns are added in the
        /// constructor.
        /// </summary>
        private enum RZColumnOrder {
            SPECJALNA,
            KONTRAHENT,
            DATA,
            ILOSC,
            UWAGI,
            USER
        }

        /// <summary>
        /// Starts with the header line, so the clipboard text is never empty, even for an empty
        /// list.
        /// </summary>
        private string schowek = ("Specjalna;Kontrahent;Data utworzenia;Ilość;Uwagi;Utworzył" + "\n");
        public FmInfoRZO(string[] lista, string prefiks, string indeks) {

            InitializeComponent();
            tvRZO.Columns.Add("Specjalna", 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvRZO.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.String;
            tvRZO.Columns.Add("Data utworzenia", 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;
            tvRZO.Columns.Add("Ilość", 90, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Double;
            tvRZO.Columns.Add("Uwagi", 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.String;
            tvRZO.Columns.Add("Utworzył", 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;

            lbArtykul.Text = prefiks + " " + indeks;
            foreach (string wiersz in lista) {

                // Expected fields are contractor, date as DateTime ticks, flag bits, remarks, user
                // and quantity. A string with fewer than six fields throws
                // IndexOutOfRangeException.
                string[] daneRZ = wiersz.Split('|');
                string kontrahent = daneRZ[0];
                decimal dataLong = daneRZ[1].ToDecimal();
                int specjalnaInt = daneRZ[2].ToInt();
                string uwagi = daneRZ[3];
                string user = daneRZ[4];
                decimal ilosc = daneRZ[5].ToDecimal();

                // The decimal is truncated to long ticks and formatted with the current culture.
                string data = new DateTime((long)dataLong).ToString();
                
                string oznSpec = "";
                // Bit 32 marks a special entry: 33 & 32 = 32 gives X, while 16 & 32 = 0 leaves the
                // cell blank.
                if ((specjalnaInt & 32) > 0) {
                    oznSpec = "X";
                }
                ContainerListViewItem listViewItem = tvRZO.Items.Add("");
                listViewItem.SubItems[(int)RZColumnOrder.SPECJALNA].Text = oznSpec;
                listViewItem.SubItems[(int)RZColumnOrder.KONTRAHENT].Text = kontrahent;
                listViewItem.SubItems[(int)RZColumnOrder.DATA].Text = data;
                listViewItem.SubItems[(int)RZColumnOrder.ILOSC].Text = ilosc.ToString();
                listViewItem.SubItems[(int)RZColumnOrder.UWAGI].Text = uwagi;
                listViewItem.SubItems[(int)RZColumnOrder.USER].Text = user;

                schowek += oznSpec + ";" + kontrahent + ";" + data + ";" + ilosc + ";" + uwagi + ";" + user + "\n";
            }
        }

        private void btZamknij_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Works because KeyPreview is set, so the form sees Escape before the focused control
        /// does.
        /// </summary>
        private void FmInfoRZO_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                btZamknij_Click(null, null);
            }
        }

        private void btSchowek_Click(object sender, EventArgs e) {
            Clipboard.SetText(schowek);
        }



    }
}
