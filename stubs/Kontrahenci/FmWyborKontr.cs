// Stand-in for the maker's SelroTro.Kontrahenci contractor picker over the data store.
using System.Linq;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Kontrahenci
{
    public class FmWyborKontr : OknoListy
    {
        public FmWyborKontr(int tryb) : base("Kontrahenci", "Skrót", "Nazwa")
        {
            Wypelnij(Slownik.Wiersze("kontrahenci", "kontr_id", "skrot", "nazwa")
                .Select(r => new object[] { r["kontr_id"].ToInt(), r["skrot"], r["nazwa"] }).ToArray());
        }

        public CLKontrahent ZwrocWybranegoKontrahenta() => Wybrany == null ? null : CLKontrahent.ZaladujKontrahenta((int)Wybrany);
    }
}
