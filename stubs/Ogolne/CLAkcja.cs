// Stand-in for the maker's SelroTro.Ogolne rights check: answers from the signed-in user's rights in the data store.
using System.Linq;
using SelroTro.ObiektyDanych;

namespace SelroTro.Ogolne
{
    public static class CLAkcja
    {
        public static bool SprawdzPrawo(string prawo) => CLUzytkownik.Uzytkownik != null && CLUzytkownik.Uzytkownik.Prawa.Contains(prawo);
    }
}
