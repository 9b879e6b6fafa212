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

        /// <summary>The GTU codes of a document (table "dokument_gtu").</summary>
        public void SetDocumentGTUValues(List<int> kodyGTU, int dok_id, string rodzaj, int uzyt_id) => Zapisz("dokument_gtu", dok_id, kodyGTU);

        /// <summary>Links the delivery to the PZ that closed it.</summary>
        public void UpdateDokId(int dokDost_id, int dokPz_id)
        {
            Baza.Wiersz("dokumenty", "dok_id", dokDost_id)["dok_pz_id"] = dokPz_id;
            Baza.Zapisz();
        }

        /// <summary>The extra VAT procedures of a purchase document (table "dokument_procedury").</summary>
        public void ZapiszDodatkoweProceduryDokumentZak(int dok_id, List<int> procedury, int uzyt_id) => Zapisz("dokument_procedury", dok_id, procedury);

        private static void Zapisz(string tabela, int dok_id, List<int> kody)
        {
            foreach (var r in Baza.Wiersze(tabela, "dok_id", dok_id)) r.Delete();
            foreach (var k in kody) Baza.Dodaj(tabela, "dok_id", dok_id, "kod", k);
            Baza.Zapisz();
        }
    }
}
