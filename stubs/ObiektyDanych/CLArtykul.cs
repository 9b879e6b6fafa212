// Stand-in for the maker's SelroTro.ObiektyDanych articles: rows of the data store's tables
// "artykuly", "magazyny_art" (stock per warehouse) and "kody_kreskowe".
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public class CLArtykul
    {
        internal static readonly string[] Kolumny = { "art_id", "prefiks", "indeks", "nazwa", "opis", "rodzaj", "nr_stawki_vat", "cena_bazowa", "cena_zbytu", "waluta_zbytu", "regeneracja_id", "id_zastepnika", "aktywny", "rotacja", "nr_jm" };

        public CLArtykul() { }

        public CLArtykul(int art_id) : this(Baza.Wiersz("artykuly", "art_id", art_id), CLOgolne.WalutaDomyslna, 0) { }

        private CLArtykul(DataRow w, int waluta, int nrMagazynu)
        {
            Art_id = w["art_id"].ToInt();
            Prefiks = w["prefiks"].ToString();
            Indeks = w["indeks"].ToString();
            Nazwa = w["nazwa"].ToString();
            Opis = w["opis"].ToString();
            Rodzaj = w["rodzaj"].ToString().FirstOrDefault();
            NrStawkiVat = w["nr_stawki_vat"].ToInt();
            CenaBazowa = w["cena_bazowa"].ToDecimal();
            PodstawowaCenaZbytu = w["cena_zbytu"].ToDecimal();
            WalutaZbytu = w["waluta_zbytu"].ToInt();
            Regeneracja_id = w["regeneracja_id"].ToInt();
            IdZastepnika = w["id_zastepnika"].ToInt();
            Aktywny = w["aktywny"].ToString() != "N";
            Rotacja = w["rotacja"].ToDecimal();
            nrJM = w["nr_jm"].ToInt();
            NrWalutyCenyDetalicznej = waluta;
            Magazyny = new Zwrotnica.ZWArtykul().ZaladujDaneMagazynowe(Art_id)
                .Select(d => new CLDaneMagazynowe(d.Split('|'))).ToDictionary(d => d.NrMagazynu);
            NrMagazynu = nrMagazynu != 0 ? nrMagazynu : Magazyny.Keys.DefaultIfEmpty(1).First();
            if (!Magazyny.ContainsKey(NrMagazynu)) Magazyny[NrMagazynu] = new CLDaneMagazynowe(NrMagazynu);
        }

        public int Art_id { get; private set; }
        public string Prefiks { get; private set; }
        public string Indeks { get; private set; }
        public string PrefiksIndeks => Prefiks + Indeks;
        public string Nazwa { get; set; }
        public string Opis { get; private set; }
        public char Rodzaj { get; private set; }
        public int NrStawkiVat { get; private set; }
        public decimal CenaBazowa { get; private set; }
        public decimal PodstawowaCenaZbytu { get; set; }
        public int WalutaZbytu { get; private set; }
        public int Regeneracja_id { get; private set; }
        public int IdZastepnika { get; private set; }
        public bool Aktywny { get; private set; }
        public decimal Rotacja { get; private set; }
        public int nrJM { get; private set; }
        public int NrMagazynu { get; set; }
        public int NrWalutyCenyDetalicznej { get; set; }
        public Dictionary<int, CLDaneMagazynowe> Magazyny { get; set; }

        /// <summary>The sale price with the currency of the price, e.g. "12,50 PLN".</summary>
        public string CenaDetalicznaTekst =>
            PodstawowaCenaZbytu.ToString("0.00") + " " + (Waluty.ZwrocNazwyWalut().TryGetValue(WalutaZbytu, out var w) ? w : "");

        public static CLArtykul ZwrocArtykul(int art_id, int kontr_id, int waluta, bool czyAktywne, int mrn)
        {
            var w = Baza.Wiersz("artykuly", "art_id", art_id);
            return Zwroc(w, waluta, mrn);
        }

        public static CLArtykul ZwrocArtykul(string prefiksIndeks, int kontr_id, int waluta, bool czyAktywne, int mrn)
        {
            var w = Baza.Tabela("artykuly", Kolumny).Rows.Cast<DataRow>()
                .FirstOrDefault(r => r["prefiks"].ToString() + r["indeks"] == prefiksIndeks);
            return Zwroc(w, waluta, mrn);
        }

        public static CLArtykul ZwrocArtykulRegenerowany(int art_id, int kontr_id, int waluta, int mrn)
        {
            var w = Baza.Tabela("artykuly", Kolumny).Rows.Cast<DataRow>().FirstOrDefault(r => r["regeneracja_id"].ToInt() == art_id);
            return Zwroc(w, waluta, mrn);
        }

        /// <summary>The article whatever its state (the callers check Aktywny); null when there is none.</summary>
        private static CLArtykul Zwroc(DataRow w, int waluta, int mrn) => w == null ? null : new CLArtykul(w, waluta, mrn);

        /// <summary>Takes over the current data of the article as freshly loaded.</summary>
        public void AktualizujArtykul(CLArtykul art)
        {
            Nazwa = art.Nazwa; Opis = art.Opis; Rodzaj = art.Rodzaj; NrStawkiVat = art.NrStawkiVat;
            CenaBazowa = art.CenaBazowa; PodstawowaCenaZbytu = art.PodstawowaCenaZbytu; WalutaZbytu = art.WalutaZbytu;
            Regeneracja_id = art.Regeneracja_id; Aktywny = art.Aktywny; Rotacja = art.Rotacja; Magazyny = art.Magazyny;
        }

        /// <summary>Links a barcode to the article; false when the code already belongs to an article.</summary>
        public bool DodajKodKreskowy(string kod)
        {
            if (Baza.Wiersz("kody_kreskowe", "kod", kod) != null) return false;
            Baza.Dodaj("kody_kreskowe", "kod", kod, "art_id", Art_id);
            Baza.Zapisz();
            return true;
        }
    }

    public class CLDaneMagazynowe
    {
        public CLDaneMagazynowe(int nrMagazynu) { NrMagazynu = nrMagazynu; Lokalizacja = ""; }

        /// <summary>One record of ZWArtykul.ZaladujDaneMagazynowe: warehouse|location|stock|reserved|issued|last purchase price.</summary>
        public CLDaneMagazynowe(string[] dane)
        {
            NrMagazynu = dane[0].ToInt();
            Lokalizacja = dane[1];
            StanCalkowity = dane[2].ToDecimal();
            StanRezerwacji = dane[3].ToDecimal();
            StanWZ = dane[4].ToDecimal();
            CenaZakupuOstatnia = dane[5].ToDecimal();
        }

        public int NrMagazynu { get; }
        public string Lokalizacja { get; }
        public decimal StanCalkowity { get; }
        public decimal StanRezerwacji { get; }
        public decimal StanWZ { get; }
        public decimal CenaZakupuOstatnia { get; }
    }
}

namespace SelroTro.ObiektyDanych
{
    /// <summary>A line of a return document (the ERP's return window hands it to FmWlasciwosciPozycji).</summary>
    public class CLPozycjaZwrotu
    {
        public CLArtykul Artykul { get; set; }
        public int Stawka_vat_nr { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal Ilosc { get; set; }
        public int Poz_id { get; set; }
        public int PozZr_id { get; set; }
        public int DokDost_id { get; set; }
        public string DokDost_numer { get; set; }
        public DateTime DokDost_data { get; set; }
        public string Faktura { get; set; }
    }
}
