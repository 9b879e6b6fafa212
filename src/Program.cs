using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.DostawyZwroty
{
    /// <summary>
    /// The start: the ERP's shell opened these windows. The first word picks the window, the
    /// rest is what the shell would hand over, taken from the data store.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            UstawKulture();
            Application.EnableVisualStyles();
            CLUzytkownik.Uzytkownik = new CLUzytkownik(Baza.Tabela("uzytkownicy", "uzyt_id").Rows[0]["uzyt_id"].ToInt());
            switch (args.Length > 0 ? args[0] : "")
            {
                case "":
                    Application.Run(new FmDostawaBezSkanMP());
                    break;
                case "dostawa":
                    Application.Run(OknoDostawy(args));
                    break;
                case "protokoly":
                    Application.Run(new FmProtokolyZwrotow(CLKontrahent.ZaladujKontrahenta(args[1].ToInt())));
                    break;
                case "zwrot":
                    Application.Run(new FmImportDostawaZwrot(args[1].ToInt(), new CLDokumentWZZwrotu(args[1].ToInt()), false));
                    break;
                case "zwrotpoz":
                    var fmPozycja = OknoPozycjiZwrotu(args[1].ToInt(), args[2].ToInt());
                    if (fmPozycja.ShowDialog() == DialogResult.OK)
                        Console.WriteLine(fmPozycja.dokDostNumer + " " + fmPozycja.iloscDok + " " + fmPozycja.cenaZakupu);
                    break;
                case "dokumenty":
                    var fmDokumenty = new FmListaDokumentow(Baza.Wiersz("kontrahenci", "kontr_id", args[1])["skrot"].ToString(), DokumentyPZ(args[1].ToInt()));
                    if (fmDokumenty.ShowDialog() == DialogResult.OK)
                        Console.WriteLine(fmDokumenty.ZwrocWybranyDokumentPZ()["numer"]);
                    break;
                case "rzo":
                    Application.Run(new FmInfoRZO(File.ReadAllLines(args[3]), args[1], args[2]));
                    break;
                case "ceny":
                    var fmCeny = new FmAktualizacjaCen();
                    if (fmCeny.ShowDialog() == DialogResult.OK)
                        Console.WriteLine(fmCeny.ZwrocAktualizacjaCenBazowychPZ() + " " + fmCeny.ZwrocAktualizacjeZamowien());
                    break;
            }
        }

        /// <summary>
        /// The Polish culture the module formats and parses its amounts in, whatever the machine's
        /// locale: for this thread and for every new one.
        /// </summary>
        internal static void UstawKulture()
        {
            var pl = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = pl;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = pl;
        }

        /// <summary>
        /// dostawa ID [ART_ID] [komis] [pwm] [sprawdzanie]: the delivery window on document ID, on
        /// the article's position when ART_ID is given.
        /// </summary>
        internal static FmDostawaBezSkanMP OknoDostawy(string[] args)
        {
            int artId;
            bool komis = args.Contains("komis");
            if (args.Length > 2 && int.TryParse(args[2], out artId))
                return new FmDostawaBezSkanMP(args[1].ToInt(), artId, komis);
            return new FmDostawaBezSkanMP(args[1].ToInt(), komis, args.Contains("pwm"), args.Contains("sprawdzanie"));
        }

        /// <summary>
        /// A new return line of the article in the contractor's return document, as the ERP's
        /// return window opens it (in the main warehouse of the selected branch).
        /// </summary>
        internal static FmWlasciwosciPozycji OknoPozycjiZwrotu(int kontr_id, int art_id)
        {
            int magazyn = CLListaFilii.ZwrocSlownikIdFilia()[CLOgolne.AktualnieWybranaFilia].ZwrocMagazynGlowny().NrMagazynu;
            var art = CLArtykul.ZwrocArtykul(art_id, kontr_id, CLOgolne.WalutaDomyslna, true, magazyn);
            return new FmWlasciwosciPozycji(null, null, art, null, 1, CLOgolne.WalutaDomyslna, kontr_id, false, CLDostawyZwroty.RodzajDokumentu.Zwrot,
                false, false, null, false, false, false, false, false, magazyn);
        }

        /// <summary>The contractor's PZ documents with the columns FmListaDokumentow reads.</summary>
        internal static DataTable DokumentyPZ(int kontr_id)
        {
            var t = Baza.Tabela("dokumenty", "dok_id", "rodzaj", "numer", "kontr_id", "nr_fakt_dostawcy", "data_wystawienia", "uzyt_id").Clone();
            foreach (DataRow r in Baza.Wiersze("dokumenty", "kontr_id", kontr_id).Where(r => r["rodzaj"].ToString() == "PZ"))
                t.ImportRow(r);
            return t;
        }
    }
}
