// Stand-in for the maker's SelroTro.Ogolne general settings and helpers. Settings come from the
// data store's table "ustawienia" (klucz, wartosc); a missing key takes the default written here.
using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.Dane;

namespace SelroTro.Ogolne
{
    public enum MarzaNarzut { MarzaProc, Narzut }

    public enum SposobPodsumowaniaTyp { PoPozycjach, PoDokumencie }

    public static class CLOgolne
    {
        internal static string Ustawienie(string klucz, string domyslna)
        {
            var w = Baza.Wiersz("ustawienia", "klucz", klucz);
            return w == null ? domyslna : w["wartosc"].ToString();
        }

        private static bool Tak(string klucz, bool domyslna) => Ustawienie(klucz, domyslna ? "T" : "N") == "T";

        public static int AktualnieWybranaFilia => Ustawienie("AktualnieWybranaFilia", "1").ToInt();
        public static int WalutaDomyslna => Ustawienie("WalutaDomyslna", "1").ToInt();
        public static bool ArtykulyWKoszyku => Tak("ArtykulyWKoszyku", false);
        public static string Drukarka_Zebra => Ustawienie("Drukarka_Zebra", "");
        public static bool DrukujFizyczniePZ => Tak("DrukujFizyczniePZ", false);
        public static bool EdycjaDostawyElektronicznej => Tak("EdycjaDostawyElektronicznej", true);
        public static bool KontrolaDostaw_Skan => Tak("KontrolaDostaw_Skan", false);
        public static bool KontrolaRegeneracji => Tak("KontrolaRegeneracji", false);
        public static decimal MarzaDomyslna => Ustawienie("MarzaDomyslna", "30").ToDecimal();
        public static MarzaNarzut MarzaNarzut => Ustawienie("MarzaNarzut", "MarzaProc") == "Narzut" ? MarzaNarzut.Narzut : MarzaNarzut.MarzaProc;
        public static string NazwaKomputera => Environment.MachineName;
        public static bool PokazSkanInfoPzD => Tak("PokazSkanInfoPzD", false);
        public static bool PrzeliczDetalDostawa => Tak("PrzeliczDetalDostawa", false);
        public static SposobPodsumowaniaTyp SposobPodsumowania => (SposobPodsumowaniaTyp)Ustawienie("SposobPodsumowania", "0").ToInt();
        public static int ZaokraglanieDetal => Ustawienie("ZaokraglanieDetal", "2").ToInt();

        /// <summary>Warehouses served by hand terminals (their delivered quantity comes from scanning).</summary>
        public static Dictionary<int, bool> ObslugaTerminaliMagazyn =>
            Baza.Tabela("magazyny", "nr_magazynu", "terminale").Rows.Cast<System.Data.DataRow>()
                .ToDictionary(r => r["nr_magazynu"].ToInt(), r => r["terminale"].ToString() == "T");

        /// <summary>The text shown for a return line's target code; the stand-in shows the code itself.</summary>
        public static string ZwrocDocelowoTekst(string docelowo, CLKomunikaty teksty) => docelowo;

        /// <summary>
        /// Checks the GS1 (mod 10) check digit of a barcode, the last digit; leading letters (the
        /// shop's own MP and PBR prefixes) are not part of the digits checked.
        /// </summary>
        public static bool PrzeliczSumeKontrolna(string kod)
        {
            string cyfry = new string(kod.SkipWhile(char.IsLetter).ToArray());
            if (cyfry.Length < 2 || !cyfry.All(char.IsDigit)) return false;
            int suma = 0;
            for (int i = cyfry.Length - 2, waga = 3; i >= 0; i--, waga = 4 - waga)
                suma += (cyfry[i] - '0') * waga;
            return (10 - suma % 10) % 10 == cyfry[cyfry.Length - 1] - '0';
        }

        /// <summary>
        /// Due date from a contractor's terms: 'D' adds the number of days, 'M' takes the given day
        /// of the month that many months on.
        /// </summary>
        public static DateTime WyznaczDatePlatnosci(DateTime data, char rodzajTerminu, int miesiac, int dzien, int termin)
        {
            if (rodzajTerminu == 'M')
            {
                var m = data.Date.AddMonths(miesiac);
                return new DateTime(m.Year, m.Month, Math.Max(1, Math.Min(dzien, DateTime.DaysInMonth(m.Year, m.Month))));
            }
            return data.Date.AddDays(termin);
        }
    }
}
