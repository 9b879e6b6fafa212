// Stand-in for the maker's SelroTro.Zwrotnica document queries.
using System;
using System.Data;
using SelroTro.Dane;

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

        public DataTable ZwrocDokumentyPZDoZwrotu(int art_id, int kontr_id, int nrMagazynu, bool regeneracja, bool zwrotMM) => throw new NotImplementedException();
    }
}
