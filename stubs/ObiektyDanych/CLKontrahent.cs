// Stand-in for the maker's SelroTro.ObiektyDanych contractors: rows of the data store's table
// "kontrahenci"; the online-supplier settings are its column "dostawca_online" (T active, N inactive, empty none).
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public class CLDostawcaOnLine
    {
        internal CLDostawcaOnLine(bool aktywny) { Aktywny = aktywny; }
        public bool Aktywny { get; }
    }

    public class CLKontrahent
    {
        public static CLKontrahent ZaladujKontrahenta(int kontr_id)
        {
            var w = Baza.Wiersz("kontrahenci", "kontr_id", kontr_id);
            if (w == null) return null;
            Baza.Tabela("kontrahenci", "fiks", "nr_waluty", "nr_sposobu_platnosci", "rodzaj_kraj", "rodzaj_terminu_platnosci",
                "miesiac_platnosci", "dzien_platnosci", "termin_platnosci", "skonto", "faktura_elektroniczna", "dostawca_online");
            string online = w["dostawca_online"].ToString();
            return new CLKontrahent
            {
                Kontr_id = kontr_id,
                Skrot = w["skrot"].ToString(),
                Fiks = w["fiks"].ToString(),
                Nr_waluty = w["nr_waluty"].ToString() == "" ? CLOgolne.WalutaDomyslna : w["nr_waluty"].ToInt(),
                Nr_sposobu_platnosci = w["nr_sposobu_platnosci"].ToInt(),
                Rodzaj_kraj = w["rodzaj_kraj"].ToString(),
                Rodzaj_terminu_platnosci = w["rodzaj_terminu_platnosci"].ToString() == "" ? "D" : w["rodzaj_terminu_platnosci"].ToString(),
                Miesiac_platnosci = w["miesiac_platnosci"].ToDecimal(),
                Dzien_platnosci = w["dzien_platnosci"].ToDecimal(),
                Termin_platnosci = w["termin_platnosci"].ToInt(),
                Skonto = w["skonto"].ToDecimal(),
                Faktura_elektroniczna = w["faktura_elektroniczna"].ToString() == "" ? "N" : w["faktura_elektroniczna"].ToString(),
                DostawcaOnLine = online == "" ? null : new CLDostawcaOnLine(online == "T")
            };
        }

        public int Kontr_id { get; private set; }
        public string Skrot { get; private set; }
        public string Fiks { get; private set; }
        public int Nr_waluty { get; private set; }
        public int Nr_sposobu_platnosci { get; private set; }
        /// <summary>'K' for a domestic contractor.</summary>
        public string Rodzaj_kraj { get; private set; }
        /// <summary>'D' days from the date, 'M' a day of a later month.</summary>
        public string Rodzaj_terminu_platnosci { get; private set; }
        public decimal Miesiac_platnosci { get; private set; }
        public decimal Dzien_platnosci { get; private set; }
        public int Termin_platnosci { get; private set; }
        public decimal Skonto { get; private set; }
        public string Faktura_elektroniczna { get; private set; }
        public CLDostawcaOnLine DostawcaOnLine { get; private set; }
    }
}
