// Stand-in for the maker's SelroTro.FormatkiOgolne change-log window: lists the stored changes of a
// record (table "historia": tabela, id, pole, earlier value, data, uzyt_id) beside each field's
// current value from the given dictionary.
using System.Collections.Generic;
using System.Linq;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.FormatkiOgolne
{
    public class FmHistoria : OknoListy
    {
        public FmHistoria(string tabela, int id, Dictionary<string, string> slownik) : base("Historia zmian", "Data", "Pole", "Wartość poprzednia", "Wartość obecna", "Użytkownik")
        {
            Wybierz.Visible = false;
            var uzytkownicy = Uzytkownicy.ZwrocUzytkownikow();
            Wypelnij(Slownik.Wiersze("historia", "tabela", "id", "pole", "wartosc", "data", "uzyt_id")
                .Where(r => r["tabela"].ToString() == tabela && r["id"].ToInt() == id)
                .Select(r => new object[] { null, r["data"], r["pole"], r["wartosc"], slownik.TryGetValue(r["pole"].ToString(), out var p) ? p : "",
                    uzytkownicy.TryGetValue(r["uzyt_id"].ToInt(), out var u) ? u : "" }).ToArray());
        }
    }
}
