// Stand-in for the maker's SelroTro.Zwrotnica document queries.
using System;
using System.Data;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    public class ZWDokument
    {
        /// <summary>The ERP's edit locks are not kept by the stand-in, so there is nothing to release.</summary>
        public void ZwolnijDokumentDoEdycji(int dok_id, string rodzaj, bool a, int uzyt_id) { }

        /// <summary>Records that the document was issued for printing: by whom, where, and "Z" when it is to be printed on paper.</summary>
        public void ZmienStanWydrukuDok(int dok_id, bool a, bool b, int uzyt_id, string nazwaKomputera, string drukFizyczny, string s, int filia)
        {
            var w = Baza.Wiersz("dokumenty", "dok_id", dok_id);
            Baza.Tabela("dokumenty", "wydruk_uzyt_id", "wydruk_komputer", "wydruk_fizyczny");
            w["wydruk_uzyt_id"] = uzyt_id; w["wydruk_komputer"] = nazwaKomputera; w["wydruk_fizyczny"] = drukFizyczny;
            Baza.Zapisz();
        }

        /// <summary>
        /// The contractor's received delivery lines of the article, oldest first, with what of
        /// them can still be returned (ilosc_na_stanie: received less already returned).
        /// </summary>
        public DataTable ZwrocDokumentyPZDoZwrotu(int art_id, int kontr_id, int nrMagazynu, bool regeneracja, bool zwrotMM)
        {
            var wynik = new DataTable();
            foreach (var k in new[] { "poz_id", "dokmag_id", "numer", "nr_fakt_dostawcy", "data_wprowadzenia" })
                wynik.Columns.Add(k);
            wynik.Columns.Add("cena", typeof(decimal));
            wynik.Columns.Add("kurs", typeof(decimal));
            foreach (var k in new[] { "kontr_id", "reg_id", "id_tabeli_kursu" })
                wynik.Columns.Add(k);
            wynik.Columns.Add("ilosc", typeof(decimal));
            wynik.Columns.Add("ilosc_na_stanie", typeof(decimal));
            wynik.Columns.Add("skan", typeof(int));
            var wiersze = Baza.Wiersze("pozycje", "art_id", art_id).Where(p => p["numer_pz"].ToString() != "")
                .Select(p => new { p, dost = Baza.Wiersz("dokumenty", "dok_id", p["dok_id"]), pz = Baza.Wiersz("dokumenty", "numer", p["numer_pz"]) })
                .Where(x => x.dost["kontr_id"].ToInt() == kontr_id && x.pz != null && (nrMagazynu == 0 || x.pz["nr_magazynu"].ToString() == "" || x.pz["nr_magazynu"].ToInt() == nrMagazynu))
                .OrderBy(x => x.pz["data_wystawienia"].ToString());
            foreach (var x in wiersze)
            {
                decimal ilosc = x.p["ilosc_dost"].ToDecimal();
                decimal zwrocone = Baza.Wiersze("zwroty_pozycje", "poz_zr_id", x.p["poz_id"]).Sum(z => z["ilosc"].ToDecimal());
                wynik.Rows.Add(x.p["poz_id"], x.pz["dok_id"], x.pz["numer"], x.dost["nr_fakt_dostawcy"], x.pz["data_wystawienia"], x.p["cena_netto"].ToDecimal(),
                    x.dost["kurs"].ToString() == "" ? 1m : x.dost["kurs"].ToDecimal(), kontr_id, DBNull.Value, x.dost["tabela_kursow_id"], ilosc, ilosc - zwrocone, 0);
            }
            return wynik;
        }
    }
}
