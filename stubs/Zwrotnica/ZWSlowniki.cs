// Stand-in for the maker's SelroTro.Zwrotnica dictionary writes and rate tables.
using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.Dane;

namespace SelroTro.Zwrotnica
{
    public class ZWSlowniki
    {
        /// <summary>The rates of an NBP table as "currency|rate" entries.</summary>
        public string[] ZwrocKursyWalut(int tabelaKursow_id) =>
            Baza.Wiersze("kursy_nbp", "tabela_id", tabelaKursow_id).Select(r => r["nr_waluty"] + "|" + r["kurs"]).ToArray();

        public void SetDocumentGTUValues(List<int> kodyGTU, int dok_id, string rodzaj, int uzyt_id) => throw new NotImplementedException();

        public void UpdateDokId(int dokDost_id, int dokPz_id) => throw new NotImplementedException();

        public void ZapiszDodatkoweProceduryDokumentZak(int dok_id, List<int> procedury, int uzyt_id) => throw new NotImplementedException();
    }
}
