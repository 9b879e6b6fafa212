// Stand-in for the maker's SelroTro.ObiektyDanych dictionaries: currencies and rates, payment
// methods, VAT rates, prefixes, branches and warehouses, units, read from the data store.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public static class Slownik
    {
        public static IEnumerable<DataRow> Wiersze(string tabela, params string[] kolumny) =>
            Baza.Tabela(tabela, kolumny).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted);

        public static Dictionary<int, T> Wg<T>(string tabela, string klucz, Func<DataRow, T> wartosc, params string[] kolumny) =>
            Wiersze(tabela, new[] { klucz }.Concat(kolumny).ToArray()).ToDictionary(r => r[klucz].ToInt(), wartosc);
    }

    public static class Waluty
    {
        public static Dictionary<int, string> ZwrocNazwyWalut() => Slownik.Wg("waluty", "nr", r => r["nazwa"].ToString(), "nazwa");
    }

    public static class KursDetaliczny
    {
        public static Dictionary<decimal, decimal> ZwrocKursyDetaliczne() =>
            Slownik.Wiersze("waluty", "nr", "kurs_detaliczny").ToDictionary(r => (decimal)r["nr"].ToInt(), r => r["kurs_detaliczny"].ToDecimal());
    }

    public static class KursExportowy
    {
        public static Dictionary<int, decimal> ZwrocKursyExportowe() => Slownik.Wg("waluty", "nr", r => r["kurs_exportowy"].ToDecimal(), "kurs_exportowy");
    }

    /// <summary>The NBP rate table in force on a date: the newest table published before that day.</summary>
    public class KursNBP
    {
        public KursNBP(DateTime data)
        {
            var tabela = Slownik.Wiersze("tabele_nbp", "tabela_id", "numer", "data")
                .Where(r => DateTime.Parse(r["data"].ToString()) < data.Date)
                .OrderByDescending(r => DateTime.Parse(r["data"].ToString())).FirstOrDefault();
            SlownikKursyNBP = Waluty.ZwrocNazwyWalut().Keys.ToDictionary(k => k, k => k == CLOgolne.WalutaDomyslna ? 1m : 0m);
            if (tabela == null) { TabelaNumer = ""; return; }
            TabelaId = tabela["tabela_id"].ToInt();
            TabelaNumer = tabela["numer"].ToString();
            foreach (var r in Baza.Wiersze("kursy_nbp", "tabela_id", TabelaId))
                SlownikKursyNBP[r["nr_waluty"].ToInt()] = r["kurs"].ToDecimal();
        }

        public Dictionary<int, decimal> SlownikKursyNBP { get; }
        public int TabelaId { get; }
        public string TabelaNumer { get; }
    }

    public class CLSposobPlatnosci
    {
        internal CLSposobPlatnosci(DataRow r) { Nazwa = r["nazwa"].ToString(); Gotowka = r["gotowka"].ToString().FirstOrDefault(); }
        internal string Nazwa { get; }
        /// <summary>'T' for cash.</summary>
        public char Gotowka { get; }
    }

    public static class SposobPlatnosci
    {
        public static Dictionary<int, CLSposobPlatnosci> ZwrocSposobPlatnosci() => Slownik.Wg("sposoby_platnosci", "nr", r => new CLSposobPlatnosci(r), "nazwa", "gotowka");
        public static Dictionary<int, string> ZwrocNazwySposobyPlatnosci() => ZwrocSposobPlatnosci().ToDictionary(p => p.Key, p => p.Value.Nazwa);
    }

    public static class StawkiVat
    {
        public static Dictionary<int, string> ZwrocOznaczeniaVat() => Slownik.Wg("stawki_vat", "nr", r => r["oznaczenie"].ToString(), "oznaczenie");
        public static Dictionary<int, decimal> ZwrocWartoscVat() => Slownik.Wg("stawki_vat", "nr", r => r["wartosc"].ToDecimal(), "wartosc");

        /// <summary>The number of the rate with this designation and value; 0 when there is none.</summary>
        public static int ZwrocNrStawkiVat(string oznaczenie, string wartosc) =>
            Slownik.Wiersze("stawki_vat", "nr", "oznaczenie", "wartosc")
                .Where(r => r["oznaczenie"].ToString() == oznaczenie && r["wartosc"].ToDecimal() == wartosc.ToDecimal())
                .Select(r => r["nr"].ToInt()).FirstOrDefault();
    }

    public static class JednostkiMiary
    {
        public static Dictionary<int, string> ZwrocJednMiar() => Slownik.Wg("jednostki", "nr", r => r["nazwa"].ToString(), "nazwa");
    }

    public class CLPrefiks
    {
        private readonly int _id;
        private readonly string _prefiks;
        private readonly decimal _przelicznik;

        public CLPrefiks(int id, string prefiks, int a, decimal marza, decimal b, decimal c, bool d, bool e, string f, string g, string h)
        {
            _id = id; _prefiks = prefiks; Marza = marza; _przelicznik = 1;
        }

        internal CLPrefiks(DataRow r) : this(r["id"].ToInt(), r["prefiks"].ToString(), 1, r["marza"].ToDecimal(), 0, 0, true, true, "", "", "")
        {
            _przelicznik = r["przelicznik"].ToString() == "" ? 1 : r["przelicznik"].ToDecimal();
        }

        public decimal Marza { get; }
        internal decimal Przelicznik => _przelicznik;

        /// <summary>Stores a new prefix; 'o' when saved, 'b' when the prefix already exists.</summary>
        public char ZapiszPrefiks(CLUzytkownik uzytkownik)
        {
            if (Baza.Wiersz("prefiksy", "prefiks", _prefiks) != null) return 'b';
            Baza.Dodaj("prefiksy", "id", _id > 0 ? _id : Baza.NoweId("prefiksy", "id"), "prefiks", _prefiks, "marza", Marza, "przelicznik", 1);
            Baza.Zapisz();
            return 'o';
        }
    }

    public static class Prefiksy
    {
        public static Dictionary<string, CLPrefiks> ZwrocPrefiksy() =>
            Slownik.Wiersze("prefiksy", "id", "prefiks", "marza", "przelicznik").ToDictionary(r => r["prefiks"].ToString(), r => new CLPrefiks(r));

        public static Dictionary<string, CLPrefiks> OdswiezPrefiksy() => ZwrocPrefiksy();
    }

    public static class PrzelicznikiPrefiks
    {
        public static Dictionary<string, decimal> ZwrocPrzelicznikPrefiks() => Prefiksy.ZwrocPrefiksy().ToDictionary(p => p.Key, p => p.Value.Przelicznik);
    }

    public class CLMagazyn
    {
        internal CLMagazyn(int nr) { NrMagazynu = nr; }
        public int NrMagazynu { get; }
    }

    public class CLFilia
    {
        private readonly int _magazynGlowny;
        internal CLFilia(DataRow r) { _magazynGlowny = r["magazyn_glowny"].ToInt(); }
        public CLMagazyn ZwrocMagazynGlowny() => new CLMagazyn(_magazynGlowny);
    }

    public static class CLListaFilii
    {
        public static Dictionary<int, CLFilia> ZwrocSlownikIdFilia(bool ogolne = true) => Slownik.Wg("filie", "filia_id", r => new CLFilia(r), "magazyn_glowny");
    }

    public static class MagazynyDlaFilii
    {
        public static Dictionary<int, string> ZwrocMagazynyNazwa(int filia) =>
            Slownik.Wiersze("magazyny", "nr_magazynu", "filia_id", "nazwa").Where(r => r["filia_id"].ToInt() == filia)
                .ToDictionary(r => r["nr_magazynu"].ToInt(), r => r["nazwa"].ToString());
    }

    public class CLDostawyZwroty
    {
        public enum RodzajDokumentu { Dostawa, Zwrot, ZwrotMiedzymagazynowy }

        public enum TrybZwrotu { Zwrot, Korekta }
    }

    public class CLKontraktacja { }

    public class DaneDostepoweSA
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }
}
