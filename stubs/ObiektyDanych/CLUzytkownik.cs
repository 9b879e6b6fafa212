// Stand-in for the maker's SelroTro.ObiektyDanych user objects; users come from the data store's
// table "uzytkownicy". The ERP's sign-in is not rebuilt: the start sets Uzytkownik.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.Dane;

namespace SelroTro.ObiektyDanych
{
    public class CLUzytkownik
    {
        public static CLUzytkownik Uzytkownik { get; set; }

        public CLUzytkownik() { }

        public CLUzytkownik(int uzyt_id)
        {
            var w = Baza.Wiersz("uzytkownicy", "uzyt_id", uzyt_id);
            Uzyt_id = uzyt_id;
            NazwiskoImie = w["nazwisko_imie"].ToString();
            Admin = w["admin"].ToString() == "T";
            DaneDostepoweSA = w.Table.Columns.Contains("dane_dostepowe_sa") ? w["dane_dostepowe_sa"].ToString() : "";
            Prawa = w["prawa"].ToString().Split(';');
        }

        public int Uzyt_id { get; }
        public string NazwiskoImie { get; }
        public bool Admin { get; }
        public string DaneDostepoweSA { get; }
        internal string[] Prawa { get; } = new string[0];
    }

    public static class Uzytkownicy
    {
        public static Dictionary<int, string> ZwrocUzytkownikow()
        {
            return Baza.Tabela("uzytkownicy", "uzyt_id", "nazwisko_imie").Rows.Cast<DataRow>()
                .ToDictionary(r => int.Parse(r["uzyt_id"].ToString()), r => r["nazwisko_imie"].ToString());
        }
    }
}
