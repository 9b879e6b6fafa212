// Stand-in for the maker's SelroTro.Zwrotnica position queries.
using System;
using System.Data;
using SelroTro.Dane;

namespace SelroTro.Zwrotnica
{
    public class ZWPozycje
    {
        /// <summary>The shortage document's positions with the delivery positions they come from (pozzr_id, poz_id).</summary>
        public DataTable ZaladujZrodlaPozycjiDokumentu(int dok_id) => throw new NotImplementedException();

        public DataTable ZwrocPozycjeDokumentuDostawy(int doksp_id, int a, bool b) => throw new NotImplementedException();
    }
}
