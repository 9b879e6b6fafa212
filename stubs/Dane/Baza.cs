// Stand-in for the ERP's database: one XML DataSet (dane.xml beside the exe), loaded once.
// Every stand-in reads and writes its tables here; Zapisz() writes the file back.
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace SelroTro.Dane
{
    public static class Baza
    {
        private static DataSet _dane;

        public static string Plik => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dane.xml");

        public static DataSet Dane
        {
            get
            {
                if (_dane == null)
                {
                    _dane = new DataSet("dane");
                    if (File.Exists(Plik)) _dane.ReadXml(Plik);
                    _dane.AcceptChanges();
                }
                return _dane;
            }
        }

        /// <summary>The table, created with any of the named columns it lacks (all values are kept as text).</summary>
        public static DataTable Tabela(string nazwa, params string[] kolumny)
        {
            DataTable t = Dane.Tables[nazwa] ?? Dane.Tables.Add(nazwa);
            foreach (string k in kolumny.Where(k => !t.Columns.Contains(k))) t.Columns.Add(k);
            return t;
        }

        /// <summary>Adds a row given as column/value pairs ("kolumna", wartosc, ...).</summary>
        public static DataRow Dodaj(string tabela, params object[] pary)
        {
            var kolumny = Enumerable.Range(0, pary.Length / 2).Select(i => (string)pary[2 * i]).ToArray();
            DataTable t = Tabela(tabela, kolumny);
            DataRow w = t.NewRow();
            for (int i = 0; i < kolumny.Length; i++)
                w[kolumny[i]] = Convert.ToString(pary[2 * i + 1], System.Globalization.CultureInfo.InvariantCulture);
            t.Rows.Add(w);
            return w;
        }

        public static DataRow[] Wiersze(string tabela, string kolumna, object wartosc)
        {
            DataTable t = Tabela(tabela, kolumna);
            string w = Convert.ToString(wartosc, System.Globalization.CultureInfo.InvariantCulture);
            return t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r[kolumna].ToString() == w).ToArray();
        }

        public static DataRow Wiersz(string tabela, string kolumna, object wartosc) => Wiersze(tabela, kolumna, wartosc).FirstOrDefault();

        /// <summary>A number as the store keeps it: invariant, without trailing zeros (2.50 as "2.5").</summary>
        public static string Liczba(decimal d) => (d / 1.000000000000000000000000000000000m).ToString(System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Next number of an id column, as an identity column gives it: above every id the table has held
        /// (the highest given is kept per table in "identyfikatory").</summary>
        public static int NoweId(string tabela, string kolumna)
        {
            DataTable t = Tabela(tabela, kolumna);
            DataRow dany = Wiersz("identyfikatory", "tabela", tabela) ?? Dodaj("identyfikatory", "tabela", tabela, "ostatnie_id", 0);
            int id = t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r[kolumna]).Append(dany["ostatnie_id"])
                .Select(w => { int i; int.TryParse(w.ToString(), out i); return i; }).Max() + 1;
            dany["ostatnie_id"] = id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return id;
        }

        public static void Zapisz()
        {
            Dane.AcceptChanges();
            Dane.WriteXml(Plik);
        }
    }
}
