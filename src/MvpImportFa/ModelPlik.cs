/*
 * Reads a delimited Windows-1250 text file into a model. The first line becomes a list of
 * PoleZPliku, one per column, each holding its upper-case header and the target name it maps to.
 * The remaining lines become rows of a DataTable whose columns follow that list in order. When no
 * header is PREFIKS or INDEKS, two prefix and index columns are appended and filled for each row
 * from the supplier's saved symbol mapping. PolaPliku holds the known target names and the checks
 * made against them.
 */
using SelroTro.Ogolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SelroTro.Zwrotnica;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace SelroTro.DostawyZwroty.MvpImportFa
{
    public class ModelPlik
    {
        /// <summary>
        /// Columns are named by PoleOrg and added in PolaZPliku order, so column i always belongs
        /// to field i.
        /// </summary>
        public DataTable ZawartoscPliku = new DataTable("Zawartosc");
        public const char defTab = '\t';
        public List<PoleZPliku> PolaZPliku = new List<PoleZPliku>();
        public int KontrId;
        public int ImportId;

        public void DodajPoleDoZawartosci(string pole, Type typDanych)
        {
            ZawartoscPliku.Columns.AddRange(new[]{ 
            new DataColumn(pole, typDanych)
            });
        }

        public static List<string> ZwrocPolaMozliweWPliku()
        {
            return PolaPliku.ZwrocPolaMozliweWPliku();
        }

        public static ModelPlik ZaladujKolumnyNaPodstawiePliku(int kontrId, string sciezka, char separator, Dictionary<string, string> polaMapowane)
        {
            // A missing file gives null rather than an empty model.
            if (!File.Exists(sciezka)) return null;

            var model = new ModelPlik();
            model.KontrId = kontrId;
            var zwd = new ZWDostawa();

            using (StreamReader sr = new StreamReader(sciezka, Encoding.GetEncoding("Windows-1250")))
            {
                // An empty file has no header line and gives a model without file columns.
                var linia = sr.ReadLine() ?? "";
                // Quotes in the headers are kept, unlike data values, which have quotes removed.
                string[] pola = linia.Split(separator);
                model.ImportId = 0;

                // Field ids start at 1 and an id minus one is the column position in each data
                // line. Empty headers get no field but still take their id, so later columns keep
                // their position in the line.
                int i = 1;
                bool czyIdentyfikujacePola = false;
                foreach (string pole in pola)
                {
                    if (string.IsNullOrEmpty(pole)) { i++; continue; }

                    var poleorg = pole.ToUpper();
                    string polepb;
                    // A mapping carried over from the previous load wins over a match by name.
                    // Header "cena" with no carried mapping becomes CENA, while "OPIS" becomes "".
                    if (polaMapowane.ContainsKey(poleorg))
                    {
                        polepb = polaMapowane[poleorg];
                    }
                    else
                    {
                        polepb = PolaPliku.ZwrocPole(poleorg);
                    }

                    // Only a header that is exactly PREFIKS or INDEKS after upper-casing counts. A
                    // file with PREFIKS but no INDEKS therefore gets no appended columns and no
                    // INDEKS column.
                    bool identyfikacja = PolaPliku.SprawdzCzyIdentyfikujace(poleorg);
                    // Every field built here is typed as string.
                    var typDanych = Type.GetType("System.String");

                    model.PolaZPliku.Add(new PoleZPliku
                    {
                        Identyfikacja = identyfikacja,
                        PoleId = i,
                        PoleOrg = poleorg,
                        PolePb = polepb,
                        TypDanych = typDanych
                    });
                    i++;

                    if (identyfikacja)
                        czyIdentyfikujacePola = true;
                }

                if (!czyIdentyfikujacePola)
                {
                    // The appended fields continue the ids after the last header, so they take
                    // line values only when a line has more fields than the header.
                    DodajPrefiksIndeksDoPliku(model, i);
                }

                // Table columns are created before any row is added. A repeated header name makes
                // DataTable throw DuplicateNameException.
                WypelnijModelPolaZawartosc(model);

                // Reading goes on while Peek reports a further character.
                while (sr.Peek() > 0)
                {
                    linia = sr.ReadLine();
                    pola = linia.Split(separator);

                    WypelnijModelPolaZawartosc(zwd, model, pola, kontrId);
                }
            }

            return model;
        }

        private static void DodajPrefiksIndeksDoPliku(ModelPlik model,int poleid)
        {
            model.PolaZPliku.Add(new PoleZPliku
            {
                Identyfikacja = true,
                PoleId = poleid,
                PoleOrg = "PREFIKS",
                PolePb = "PREFIKS",
                TypDanych = Type.GetType("System.String"),
                WyborArtykulu = true
            });
            poleid = poleid + 1;
            model.PolaZPliku.Add(new PoleZPliku
            {
                Identyfikacja = true,
                PoleId = poleid,
                PoleOrg = "INDEKS",
                PolePb = "INDEKS",
                TypDanych = Type.GetType("System.String"),
                WyborArtykulu = true
            });
        }

        private static void WypelnijModelPolaZawartosc(ModelPlik modelPlik)
        {
            foreach (var item in modelPlik.PolaZPliku)
            {
                var typ = item.TypDanych;
                modelPlik.DodajPoleDoZawartosci(item.PoleOrg, typ);
            }
        }

        private static void WypelnijModelPolaZawartosc(ZWDostawa zwd, ModelPlik modelPlik, string[] linia, int kontrId)
        {
            var wiersz = modelPlik.ZawartoscPliku.NewRow();
            // The row is added before it is filled, so a short line leaves its missing fields as
            // DBNull.
            modelPlik.ZawartoscPliku.Rows.Add(wiersz);
            foreach (var pole in modelPlik.PolaZPliku)
            {
                var index = pole.PoleId - 1;
                if (linia.Length > index)
                {
                    // Every double quote is removed, not only the ones around the value.
                    var val = linia[index].Replace("\"", "");
                    if (pole.TypDanych == Type.GetType("System.Decimal"))
                    {
                        wiersz[pole.PoleOrg] = val.ToDecimal();
                    }
                    else
                    {
                        wiersz[pole.PoleOrg] = val;
                    }
                }

                // For the symbol field, a saved mapping for this supplier, returned as prefix and
                // index split by a bar, is written into the last two columns when they are the
                // prefix and index columns appended to a file without them.
                if (pole.PoleOrg == "SYMBOL" || pole.PolePb == "SYMBOL")
                {
                    string symbol = wiersz[pole.PoleOrg].ToString();
                    var dane = zwd.ZwrocArtykulNaPodstawieSymbolu(kontrId, symbol);
                    // A null result means no saved mapping exists. The last field has
                    // WyborArtykulu set only when the prefix and index columns were appended.
                    if (dane != null && modelPlik.PolaZPliku[modelPlik.PolaZPliku.Count - 1].WyborArtykulu)
                    {
                        var daneArtykulu = dane.Split('|');
                        var prefiks = daneArtykulu[0];
                        var indeks = daneArtykulu[1];
                        // For a mapping "ABC|123", ABC goes into the second-to-last column and 123
                        // into the last.
                        wiersz[modelPlik.PolaZPliku.Count - 2] = prefiks;
                        wiersz[modelPlik.PolaZPliku.Count - 1] = indeks;
                    }
                }//symbol
            }
        }

        /// <summary>
        /// Known target names for file columns. The empty name means the column is not mapped.
        /// </summary>
        public class PolaPliku
        {
            public const string defPrefiks = "PREFIKS";
            public const string defIndeksPb = "INDEKS";
            public const string defCena = "CENA";
            public const string defIlosc = "ILOŚĆ";
            public const string defNazwa = "NAZWA";
            public const string defCenaReg = "CENAREG";
            public const string defSymbol = "SYMBOL";
            public const string defBrak = "";

            public static List<string> ZwrocPolaMozliweWPliku()
            {
                var PolaMozliweDoImportu = new List<string> { 
                defBrak, 
                defPrefiks, 
                defIndeksPb, 
                defCena, 
                defIlosc, 
                defNazwa,
                defCenaReg,
                defSymbol};

                return PolaMozliweDoImportu;
            }

            public static List<string> ZwrocPolaZPb()
            {
                // The same names without the empty entry, used to choose which columns are
                // exported.
                var PolaMozliweDoImportu = new List<string> { 
                defPrefiks, 
                defIndeksPb, 
                defCena, 
                defIlosc, 
                defNazwa,
                defCenaReg,
                defSymbol};

                return PolaMozliweDoImportu;
            }

            /// <summary>
            /// Only the prefix and index names mark a file as already identifying its articles.
            /// </summary>
            public static bool SprawdzCzyIdentyfikujace(string pole)
            {
                var PolaIden = new List<string> { 
                defPrefiks, 
                defIndeksPb };

                return PolaIden.Contains(pole);
            }

            /// <summary>
            /// True for the price, regular price and quantity names.
            /// </summary>
            public static bool SprawdzCzyPoleDecimal(string pole)
            {
                var polaDec = new List<string> { 
                defCena, 
                defCenaReg,
                defIlosc};

                return polaDec.Contains(pole);
            }

            /// <summary>
            /// Trims the name, then returns it only if it exactly matches a known name. " CENA"
            /// gives "CENA" and "OPIS" gives "".
            /// </summary>
            public static string ZwrocPole(string pole)
            {
                pole = pole.Trim();
                if (ZwrocPolaMozliweWPliku().Contains(pole))
                    return pole;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// PoleId is the 1-based position in a data line. WyborArtykulu marks the appended prefix
        /// and index fields. The DisplayName attributes set the column captions when the list is
        /// bound to a grid.
        /// </summary>
        public class PoleZPliku
        {
            public int PoleId;
            public bool WyborArtykulu;

            [DisplayName("Pole")]
            public string PoleOrg { get; set; }

            [DisplayName("PolePB")]
            public string PolePb { get; set; }
            public bool Identyfikacja { get; set; }

            public Type TypDanych = Type.GetType("System.String");
        }
    }
}
