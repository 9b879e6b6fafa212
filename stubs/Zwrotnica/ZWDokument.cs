// Stand-in for the maker's SelroTro.Zwrotnica document queries.
using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDokument
    {
        /// <summary>The ERP's edit locks are not kept by the stand-in, so there is nothing to release.</summary>
        public void ZwolnijDokumentDoEdycji(int dok_id, string rodzaj, bool a, int uzyt_id) { }

        public void ZmienStanWydrukuDok(int dok_id, bool a, bool b, int uzyt_id, string nazwaKomputera, string drukFizyczny, string s, int filia) => throw new NotImplementedException();

        public DataTable ZwrocDokumentyPZDoZwrotu(int art_id, int kontr_id, int nrMagazynu, bool regeneracja, bool zwrotMM) => throw new NotImplementedException();
    }
}
