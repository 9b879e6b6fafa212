// Stand-in for the maker's SelroTro.Ogolne export helper: asks where to save and writes the file.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    public enum TypDanychExport { Excel, CSV }

    public class CLExport
    {
        /// <summary>Path of a new .csv file named after the document; null when the user cancels.</summary>
        public string Export_SciezkaCSV(string nazwa, bool pytaj)
        {
            string domyslna = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), nazwa + ".csv");
            if (!pytaj) return domyslna;
            using (var d = new SaveFileDialog { FileName = nazwa + ".csv", Filter = "CSV (*.csv)|*.csv" })
                return d.ShowDialog() == DialogResult.OK ? d.FileName : null;
        }

        /// <summary>Writes every table of the data sets, one after another, as tab-separated text (which spreadsheets open) with a title line each.</summary>
        public void ExportExcel(DataSet[] dane, string nazwa, bool otworz, string rozszerzenie)
        {
            string plik = Export_SciezkaCSV(nazwa, true);
            if (string.IsNullOrEmpty(plik)) return;
            if (!string.IsNullOrEmpty(rozszerzenie)) plik = Path.ChangeExtension(plik, rozszerzenie.TrimStart('.'));
            var sb = new StringBuilder();
            foreach (DataTable t in dane.SelectMany(d => d.Tables.Cast<DataTable>()))
            {
                sb.AppendLine(t.TableName);
                sb.AppendLine(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in t.Rows) sb.AppendLine(string.Join("\t", r.ItemArray));
                sb.AppendLine();
            }
            File.WriteAllText(plik, sb.ToString(), Encoding.UTF8);
        }
    }
}
