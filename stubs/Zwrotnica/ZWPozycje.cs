// Stand-in for the maker's SelroTro.Zwrotnica position queries.
using System;
using System.Data;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    public partial class ZWPozycje
    {
        /// <summary>The shortage document's positions with the delivery positions they come from (pozzr_id, poz_id).</summary>
        public DataTable ZaladujZrodlaPozycjiDokumentu(int dok_id) => throw new NotImplementedException();

        /// <summary>The stored positions of the delivery (rows of "pozycje"), in Lp order.</summary>
        public DataTable ZwrocPozycjeDokumentuDostawy(int doksp_id, int a, bool b)
        {
            var wynik = Baza.Tabela("pozycje").Clone();
            foreach (var r in Baza.Wiersze("pozycje", "dok_id", doksp_id).OrderBy(r => r["lp"].ToInt())) wynik.ImportRow(r);
            return wynik;
        }
    }
}
