// Stand-in for the maker's SelroTro.Zwrotnica article queries, over the data store's tables
// "artykuly", "magazyny_art" and "kody_kreskowe".
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    public class ZWArtykul
    {
        /// <summary>
        /// One record per warehouse of the data store: warehouse|location|stock|reserved|issued|last
        /// purchase price (zeros where the article has no stock row).
        /// </summary>
        public string[] ZaladujDaneMagazynowe(int art_id)
        {
            Baza.Tabela("magazyny_art", "art_id", "nr_magazynu", "lokalizacja", "stan", "stan_rez", "stan_wz", "cena_zakupu");
            var stany = Baza.Wiersze("magazyny_art", "art_id", art_id);
            return Slownik.Wiersze("magazyny", "nr_magazynu").Select(m =>
                stany.FirstOrDefault(r => r["nr_magazynu"].ToInt() == m["nr_magazynu"].ToInt()) is DataRow r
                    ? string.Join("|", r["nr_magazynu"], r["lokalizacja"], r["stan"], r["stan_rez"], r["stan_wz"], r["cena_zakupu"])
                    : m["nr_magazynu"] + "||0|0|0|0")
                .ToArray();
        }

        public DataRow ZwrocWierszArtykulu(string prefiks, string indeks) =>
            Baza.Tabela("artykuly", CLArtykul.Kolumny).Rows.Cast<DataRow>()
                .FirstOrDefault(r => r.RowState != DataRowState.Deleted && r["prefiks"].ToString() == prefiks && r["indeks"].ToString() == indeks);

        /// <summary>0 when there is no such article.</summary>
        public int ZwrocArtId(string prefiks, string indeks) => ZwrocWierszArtykulu(prefiks, indeks)?["art_id"].ToInt() ?? 0;

        public int ZwrocArtykulIdMBIZ(string prefiks, string indeks) => ZwrocArtId(prefiks, indeks);

        /// <summary>"prefiks|indeks" of the article with this barcode, "|" when none has it.</summary>
        public string ZwrocPrefiksIndeksKodKreskowy(string kod)
        {
            var k = Baza.Wiersz("kody_kreskowe", "kod", kod);
            var a = k == null ? null : Baza.Wiersz("artykuly", "art_id", k["art_id"]);
            return a == null ? "|" : a["prefiks"] + "|" + a["indeks"];
        }
    }
}
