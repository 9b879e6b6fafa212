// Stand-in for the maker's SelroTro.ObiektyDanych return document (kind "WZD") of a contractor, a
// row of the data store's table "dokumenty"; its lines are in "zwroty_pozycje".
using System;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public class CLDokumentWZZwrotu
    {
        /// <summary>A new return document of the contractor in the selected branch.</summary>
        public CLDokumentWZZwrotu(int kontr_id)
        {
            Baza.Tabela("dokumenty", CLDokumentDostawy.Kolumny);
            DokWZD_id = Baza.NoweId("dokumenty", "dok_id");
            Baza.Dodaj("dokumenty", "dok_id", DokWZD_id, "rodzaj", "WZD", "numer", "WZD/" + (Baza.Wiersze("dokumenty", "rodzaj", "WZD").Length + 1) + "/" + DateTime.Now.Year,
                "kontr_id", kontr_id, "data_wystawienia", CLDokumentDostawy.Data(DateTime.Now), "filia_id", CLOgolne.AktualnieWybranaFilia, "uzyt_id", CLUzytkownik.Uzytkownik.Uzyt_id);
            Baza.Zapisz();
        }

        public int DokWZD_id { get; }

        public void ZmienMagazynNaNowymWzD(int nrMagazynu)
        {
            Baza.Wiersz("dokumenty", "dok_id", DokWZD_id)["nr_magazynu"] = nrMagazynu;
            Baza.Zapisz();
        }
    }
}
