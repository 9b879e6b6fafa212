// Stand-in for the maker's SelroTro.ObiektyDanych delivery document (a delivery, kind "SP") and its
// positions: rows of the data store's tables "dokumenty" and "pozycje". Positions are written as
// they are added, edited and deleted; header values set on the document reach the data store with
// Edytuj() or a PZ.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    public class CLPodsumowanieDokumentu
    {
        public decimal NettoWal { get; internal set; }
        public decimal NettoPLN { get; internal set; }
        public decimal VatPLN { get; internal set; }
        public decimal BruttoPLN { get; internal set; }
        public decimal Ilosc { get; internal set; }
        public int LiczbaPozycji { get; internal set; }
    }

    public class CLDokumentDostawy
    {
        internal static readonly string[] Kolumny = { "dok_id", "rodzaj", "numer", "kontr_id", "kontr_skrot", "nr_fakt_dostawcy", "numer_ksef",
            "data_wystawienia", "data_transakcji", "termin_platnosci", "sposob_platnosci", "nr_waluty", "kurs", "tabela_kursow_id", "tabela_kursow",
            "uwagi", "drukowanie_uwag", "stawka_vat_exp", "wartosc_fak_dost", "filia_id", "nr_magazynu", "status", "elektroniczny", "uzyt_id",
            "dost_specjalna", "przyjmowanie_w_trakcie", "dok_braki_id", "numer_braki", "dok_pz_id", "importowa", "pz_reklamowa",
            "spr_mag", "spr_data_mag", "spr_uzyt_mag", "spr_pm", "spr_data_pm", "spr_uzyt_pm", "magazyn_docelowy" };

        private readonly DataRow _w;
        /// <summary>Header values set since the document was last saved.</summary>
        private readonly Dictionary<string, string> _zmiany = new Dictionary<string, string>();

        /// <summary>Loads the delivery with its positions.</summary>
        public CLDokumentDostawy(int dokDost_id)
        {
            Baza.Tabela("dokumenty", Kolumny);
            _w = Baza.Wiersz("dokumenty", "dok_id", dokDost_id);
            Lista_Pozycji = new Dictionary<int, CLPozycjaDostawy>();
            foreach (DataRow r in Baza.Wiersze("pozycje", "dok_id", dokDost_id).OrderBy(r => r["lp"].ToInt()))
            {
                var poz = new CLPozycjaDostawy(r, Nr_magazynu, Kurs);
                poz.Dokument = this;
                Lista_Pozycji[poz.Poz_id] = poz;
            }
        }

        /// <summary>A new, empty delivery of the branch, numbered SP/n/year.</summary>
        public static CLDokumentDostawy Utworz(int filia, int nrMagazynu, int uzyt_id)
        {
            var t = Baza.Tabela("dokumenty", Kolumny);
            int id = Baza.NoweId("dokumenty", "dok_id");
            int nr = Baza.Wiersze("dokumenty", "rodzaj", "SP").Count() + 1;
            var w = t.NewRow();
            w["dok_id"] = id; w["rodzaj"] = "SP"; w["numer"] = "SP/" + nr + "/" + DateTime.Now.Year;
            w["data_wystawienia"] = Data(DateTime.Now); w["filia_id"] = filia; w["nr_magazynu"] = nrMagazynu;
            w["nr_waluty"] = CLOgolne.WalutaDomyslna; w["kurs"] = "1"; w["status"] = "N"; w["uzyt_id"] = uzyt_id;
            w["kontr_id"] = 0; w["elektroniczny"] = "N"; w["drukowanie_uwag"] = "N";
            t.Rows.Add(w);
            Baza.Zapisz();
            return new CLDokumentDostawy(id);
        }

        internal static string Data(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        private DateTime Data(string kolumna) => Tekst(kolumna) == "" ? DateTime.MinValue : DateTime.Parse(Tekst(kolumna), CultureInfo.InvariantCulture);
        private string Tekst(string kolumna) => _zmiany.TryGetValue(kolumna, out var w) ? w : _w[kolumna].ToString();
        private bool Tak(string kolumna) => Tekst(kolumna) == "T";
        private char Znak(string kolumna) => Tekst(kolumna).FirstOrDefault();
        private void Ustaw(string kolumna, object wartosc) =>
            _zmiany[kolumna] = wartosc is DateTime d ? Data(d) : wartosc is bool b ? (b ? "T" : "N") : Convert.ToString(wartosc, CultureInfo.InvariantCulture);

        /// <summary>Writes the header values set since the last save (only the named columns when given) to the data row.</summary>
        private void Zatwierdz(params string[] kolumny)
        {
            foreach (var k in _zmiany.Keys.Where(k => kolumny.Length == 0 || kolumny.Contains(k)).ToList())
            {
                _w[k] = _zmiany[k];
                _zmiany.Remove(k);
            }
        }

        public int DokDost_id => _w["dok_id"].ToInt();
        public string Numer => Tekst("numer");
        public int FiliaId => _w["filia_id"].ToInt();
        public DateTime Data_wystawienia => Data("data_wystawienia");
        public char Status => Znak("status");
        public char Elektroniczny => Znak("elektroniczny");
        public bool DostSpecjalna => Tak("dost_specjalna");
        public int DokBraki_id => _w["dok_braki_id"].ToInt();
        public string Numer_Braki => Tekst("numer_braki");
        public int DokPz_id => _w["dok_pz_id"].ToInt();
        public bool DostSprawdzonaCalkowicie => SprawdzonaMag == "M";
        public string SprawdzonaMag => Tekst("spr_mag");
        public DateTime SprawdzonaDataMag => Data("spr_data_mag");
        public string SprawdzonaUzytMag => Uzytkownik(Tekst("spr_uzyt_mag"));
        public string SprawdzonaPm => Tekst("spr_pm");
        public DateTime SprawdzonaDataPm => Data("spr_data_pm");
        public string SprawdzonaUzytPm => Uzytkownik(Tekst("spr_uzyt_pm"));

        private static string Uzytkownik(string id) => id == "" ? "" : Uzytkownicy.ZwrocUzytkownikow().TryGetValue(id.ToInt(), out var n) ? n : "";

        public int Kontr_id { get => Tekst("kontr_id").ToInt(); set => Ustaw("kontr_id", value); }
        public string Kontr_skrot { set => Ustaw("kontr_skrot", value); }
        public string Numer_FaktDost { get => Tekst("nr_fakt_dostawcy"); set => Ustaw("nr_fakt_dostawcy", value); }
        public string NumerKsef { get => Tekst("numer_ksef"); set => Ustaw("numer_ksef", value); }
        public DateTime Data_transakcji { get => Data("data_transakcji"); set => Ustaw("data_transakcji", value); }
        public DateTime Termin_Platnosci { get => Data("termin_platnosci"); set => Ustaw("termin_platnosci", value); }
        public int SposobPlatnosci_Numer { get => Tekst("sposob_platnosci").ToInt(); set => Ustaw("sposob_platnosci", value); }
        public int Nr_Waluty { get => Tekst("nr_waluty").ToInt(); set => Ustaw("nr_waluty", value); }
        public decimal Kurs { get => Tekst("kurs") == "" ? 1 : Tekst("kurs").ToDecimal(); set => Ustaw("kurs", value); }
        public string TabKursow_Numer { get => Tekst("tabela_kursow"); set => Ustaw("tabela_kursow", value); }
        public int TabKursow_id { set => Ustaw("tabela_kursow_id", value); }
        public string Uwagi { get => Tekst("uwagi"); set => Ustaw("uwagi", value); }
        public char Drukowanie_Uwag { get => Znak("drukowanie_uwag"); set => Ustaw("drukowanie_uwag", value.ToString()); }
        public bool StawkaVatExp { get => Tak("stawka_vat_exp"); set => Ustaw("stawka_vat_exp", value); }
        public decimal Wartosc_FakDost { get => Tekst("wartosc_fak_dost").ToDecimal(); set => Ustaw("wartosc_fak_dost", value); }
        public int Nr_magazynu { get => Tekst("nr_magazynu").ToInt(); set => Ustaw("nr_magazynu", value); }
        public bool PrzyjmowanieWTrakcieDostawy { get => Tak("przyjmowanie_w_trakcie"); set => Ustaw("przyjmowanie_w_trakcie", value); }
        public bool Importowa_PZ { set => Ustaw("importowa", value); }
        public bool Pz_Reklamowa { set => Ustaw("pz_reklamowa", value); }
        public bool Aktualizacja_cenBazowych { internal get; set; }
        public bool Aktualizacja_cenZak { internal get; set; }
        public bool Aktualizacja_zamowien { internal get; set; }

        public Dictionary<int, CLPozycjaDostawy> Lista_Pozycji { get; set; }
        /// <summary>Totals of the positions as they are now.</summary>
        public CLPodsumowanieDokumentu Podsumowanie
        {
            get
            {
                var pozycje = Lista_Pozycji.Values.ToList();
                return new CLPodsumowanieDokumentu
                {
                    NettoWal = pozycje.Sum(p => p.WartoscNetto),
                    NettoPLN = pozycje.Sum(p => p.WartoscNettoPLN),
                    VatPLN = pozycje.Sum(p => p.WartoscVat),
                    BruttoPLN = pozycje.Sum(p => p.WartoscBruttoPLN),
                    Ilosc = pozycje.Sum(p => p.IloscWDostawie),
                    LiczbaPozycji = pozycje.Count
                };
            }
        }

        /// <summary>Saves the header.</summary>
        public bool Edytuj()
        {
            Zatwierdz();
            ZapiszHistorie("DOKUMENT_SP", DokDost_id, _w, PolaHistorii.ToDictionary(p => p, p => p));
            Baza.Zapisz();
            return true;
        }

        /// <summary>Saves the header of a delivery whose shortages are being edited.</summary>
        public bool EdytujBraki() => Edytuj();

        /// <summary>Deletes the delivery with its positions; a delivery already deleted stays so.</summary>
        public bool Usun()
        {
            if (_w.RowState == DataRowState.Detached) return true;
            foreach (var r in Baza.Wiersze("pozycje", "dok_id", DokDost_id)) r.Delete();
            _w.Delete();
            Baza.Zapisz();
            return true;
        }

        /// <summary>Adds a position (and its regeneration position), storing those that are new.</summary>
        public bool DodajPozycje(CLPozycjaDostawy poz, CLPozycjaDostawy pozReg, bool czyDostwaAutom)
        {
            if (pozReg != null)
            {
                Zapisz(pozReg);
                poz.Regeneracja_id = pozReg.Poz_id;
            }
            Zapisz(poz);
            Baza.Zapisz();
            return true;
        }

        private void Zapisz(CLPozycjaDostawy poz)
        {
            poz.Dokument = this;
            if (poz.Poz_id == 0)
            {
                poz.Poz_id = Baza.NoweId("pozycje", "poz_id");
                poz.Lp = Lista_Pozycji.Values.Select(p => p.Lp).DefaultIfEmpty(0).Max() + 1;
                Baza.Tabela("pozycje", CLPozycjaDostawy.Kolumny);
                Baza.Dodaj("pozycje", "poz_id", poz.Poz_id, "dok_id", DokDost_id);
            }
            poz.Zapisz();
            Lista_Pozycji[poz.Poz_id] = poz;
        }

        /// <summary>Stores an edited position: 0 saved, -1 when it is not a position of this delivery.</summary>
        public int EdytujPozycje(CLPozycjaDostawy poz, CLPozycjaDostawy pozReg = null, string numerPZ = "", bool spisaneStraty = false)
        {
            if (!Lista_Pozycji.ContainsKey(poz.Poz_id)) return -1;
            if (numerPZ != "") poz.NumerPZ = numerPZ;
            poz.Zapisz();
            if (pozReg != null && Lista_Pozycji.ContainsKey(pozReg.Poz_id)) pozReg.Zapisz();
            Baza.Zapisz();
            return 0;
        }

        /// <summary>Deletes a position and its regeneration position; one already on a PZ stays. With wszystkie the caller clears the list itself.</summary>
        public bool UsunPozycje(CLPozycjaDostawy poz, CLPozycjaDostawy pozReg, bool wszystkie)
        {
            if (poz == null || poz.NumerPZ != "") return false;
            foreach (var p in new[] { poz, pozReg }.Where(p => p != null))
            {
                Baza.Wiersz("pozycje", "poz_id", p.Poz_id)?.Delete();
                if (!wszystkie) Lista_Pozycji.Remove(p.Poz_id);
            }
            Baza.Zapisz();
            return true;
        }

        /// <summary>The position as stored now.</summary>
        public CLPozycjaDostawy OdswiezPozycje(CLPozycjaDostawy poz)
        {
            var nowa = new CLPozycjaDostawy(Baza.Wiersz("pozycje", "poz_id", poz.Poz_id), Nr_magazynu, Kurs) { Dokument = this };
            Lista_Pozycji[nowa.Poz_id] = nowa;
            return nowa;
        }

        /// <summary>Tells whether a position or a regeneration position has no price (the totals follow the positions by themselves).</summary>
        public void PrzeliczDokument(out bool zerowaCena, out bool zerowaCenaReg)
        {
            var pozycje = Lista_Pozycji.Values.ToList();
            bool Reg(CLPozycjaDostawy p) => pozycje.Any(x => x.Regeneracja_id == p.Poz_id);
            zerowaCena = pozycje.Any(p => !Reg(p) && p.CenaNetto == 0);
            zerowaCenaReg = pozycje.Any(p => Reg(p) && p.CenaNetto == 0);
        }

        /// <summary>Export deliveries take the 0% rate; otherwise each article's own rate.</summary>
        public void AktualizujStawkiVatPozycji(bool stawkaExport)
        {
            int zero = StawkiVat.ZwrocNrStawkiVat("0", "0");
            foreach (var p in Lista_Pozycji.Values)
            {
                p.Stawka_vat_nr = stawkaExport ? zero : p.Artykul.NrStawkiVat;
                p.Zapisz();
            }
            Baza.Zapisz();
        }

        private static readonly string[] PolaHistorii = { "nr_fakt_dostawcy", "data_transakcji", "termin_platnosci", "sposob_platnosci", "nr_waluty", "kurs", "uwagi", "wartosc_fak_dost" };

        /// <summary>The header fields of the change log with their current values.</summary>
        public Dictionary<string, string> ZwrocSlownikPoleWartosc() => PolaHistorii.ToDictionary(p => p, p => Tekst(p));

        /// <summary>Writes the earlier value of each field that changed since the last save to the change log ("historia").</summary>
        internal static void ZapiszHistorie(string tabela, int id, DataRow w, IEnumerable<KeyValuePair<string, string>> pola)
        {
            if (w.RowState != DataRowState.Modified) return;
            foreach (var pole in pola.Where(p => Rozne(w[p.Value, DataRowVersion.Original].ToString(), w[p.Value].ToString())).ToList())
                Baza.Dodaj("historia", "tabela", tabela, "id", id, "pole", pole.Key, "wartosc", w[pole.Value, DataRowVersion.Original],
                    "data", Data(DateTime.Now), "uzyt_id", CLUzytkownik.Uzytkownik?.Uzyt_id ?? 0);
        }

        private const NumberStyles Liczba = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
        /// <summary>Two stored values differ: as numbers when both are numbers ("12.50" is "12.5"), otherwise as texts.</summary>
        private static bool Rozne(string a, string b) =>
            decimal.TryParse(a, Liczba, CultureInfo.InvariantCulture, out var x) && decimal.TryParse(b, Liczba, CultureInfo.InvariantCulture, out var y)
                ? x != y : a != b;

        /// <summary>True while a position has a delivered quantity and no PZ yet.</summary>
        public bool SprawdzCzyJestPZDoWystawienia() => Lista_Pozycji.Values.Any(p => p.NumerPZ == "" && p.IloscWDostawie > 0);

        /// <summary>Gross PLN value of the delivered quantities still waiting for a PZ: of those marked for a partial PZ, when any are.</summary>
        public decimal PrzeliczPozycjeDoPZ()
        {
            var doPZ = Lista_Pozycji.Values.Where(p => p.NumerPZ == "" && p.IloscWDostawie > 0).ToList();
            if (doPZ.Any(p => p.ZaznaczoneDoPZ)) doPZ = doPZ.Where(p => p.ZaznaczoneDoPZ).ToList();
            return doPZ.Sum(p => p.Wartosc(p.IloscWDostawie, true));
        }

        public void UstawDostawaSpecjalna()
        {
            Ustaw("dost_specjalna", true);
            Zatwierdz("dost_specjalna");
            Baza.Zapisz();
        }

        /// <summary>Marks the delivery as checked: "M" by the warehouse, otherwise ("S") by the purchase department.</summary>
        public bool UstawDostawaSprawdzona(string rodzaj, string uwagi)
        {
            string k = rodzaj == "M" ? "mag" : "pm";
            Ustaw("spr_" + k, rodzaj);
            Ustaw("spr_data_" + k, DateTime.Now);
            Ustaw("spr_uzyt_" + k, CLUzytkownik.Uzytkownik.Uzyt_id);
            Zatwierdz("spr_" + k, "spr_data_" + k, "spr_uzyt_" + k);
            Baza.Zapisz();
            return true;
        }

        /// <summary>Removes the check marker; undoing an "S" check also sets every delivered quantity to 0.</summary>
        public bool UsunZnacznikSprawdzonejDostawy(string znacznik)
        {
            string k = znacznik == "M" ? "mag" : "pm";
            Ustaw("spr_" + k, "");
            Ustaw("spr_data_" + k, "");
            Ustaw("spr_uzyt_" + k, "");
            Zatwierdz("spr_" + k, "spr_data_" + k, "spr_uzyt_" + k);
            if (znacznik == "S")
                foreach (var p in Baza.Wiersze("pozycje", "dok_id", DokDost_id)) p["ilosc_dost"] = "0";
            Baza.Zapisz();
            return true;
        }

        /// <summary>The cash check of a final PZ paid in cash: the branch's cash desk must hold the gross total.</summary>
        public CLKasaKomunikat CanCreate()
        {
            CLSposobPlatnosci sposob;
            if (!SposobPlatnosci.ZwrocSposobPlatnosci().TryGetValue(SposobPlatnosci_Numer, out sposob) || sposob.Gotowka != 'T')
                return new CLKasaKomunikat(true, "");
            return CLKasa.SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(FiliaId, Podsumowanie.BruttoPLN);
        }

        /// <summary>The warehouse a PwM document receives into.</summary>
        public int? MagazynDocelowy => Tekst("magazyn_docelowy") == "" ? (int?)null : _w["magazyn_docelowy"].ToInt();

        /// <summary>
        /// Makes a PZ of the delivered quantities not yet received: the positions marked for it, or
        /// all of them for a final PZ, which also closes the delivery (status 'W') unless receiving
        /// goes on during checking (dostawaWTrakciePrzyjecia, status 'C'). 'o' made, 'd' a final PZ
        /// with nothing left to receive, 'c' nothing marked.
        /// </summary>
        public char UtworzCzesciowePZ(bool zakonczPz, string uwagi, char drukowanieUwag, bool komis, bool dostawaWTrakciePrzyjecia)
        {
            var doPZ = Lista_Pozycji.Values.Where(p => p.NumerPZ == "" && p.IloscWDostawie > 0 && (zakonczPz || p.ZaznaczoneDoPZ)).ToList();
            if (doPZ.Count > 0)
                UtworzPZ(doPZ, Nr_magazynu, uwagi, drukowanieUwag);
            else if (!zakonczPz)
                return 'c';
            Ustaw("status", zakonczPz && !dostawaWTrakciePrzyjecia ? "W" : "C");
            if (zakonczPz) Ustaw("przyjmowanie_w_trakcie", dostawaWTrakciePrzyjecia);
            Zatwierdz();
            Baza.Zapisz();
            return doPZ.Count > 0 ? 'o' : 'd';
        }

        /// <summary>Receives every delivered position of a PwM document into the target warehouse and closes it.</summary>
        public void UtworzPZzPwm(int magazynDocelowy)
        {
            var doPZ = Lista_Pozycji.Values.Where(p => p.NumerPZ == "" && p.IloscWDostawie > 0).ToList();
            if (doPZ.Count > 0) UtworzPZ(doPZ, magazynDocelowy, Uwagi, Drukowanie_Uwag);
            Ustaw("status", "W");
            Zatwierdz();
            Baza.Zapisz();
        }

        private void UtworzPZ(List<CLPozycjaDostawy> pozycje, int nrMagazynu, string uwagi, char drukowanieUwag)
        {
            int id = Baza.NoweId("dokumenty", "dok_id");
            string numer = "PZ/" + (Baza.Wiersze("dokumenty", "rodzaj", "PZ").Count() + 1) + "/" + DateTime.Now.Year;
            Baza.Dodaj("dokumenty", "dok_id", id, "rodzaj", "PZ", "numer", numer, "kontr_id", Kontr_id, "nr_fakt_dostawcy", Numer_FaktDost,
                "numer_ksef", NumerKsef, "data_wystawienia", Data(DateTime.Now), "uzyt_id", CLUzytkownik.Uzytkownik.Uzyt_id, "nr_magazynu", nrMagazynu,
                "uwagi", uwagi, "drukowanie_uwag", drukowanieUwag, "filia_id", FiliaId, "dok_dost_id", DokDost_id);
            foreach (var p in pozycje)
            {
                p.NumerPZ = numer;
                p.Zapisz();
                var stan = Baza.Wiersze("magazyny_art", "art_id", p.Artykul.Art_id).FirstOrDefault(m => m["nr_magazynu"].ToInt() == nrMagazynu)
                    ?? Baza.Dodaj("magazyny_art", "art_id", p.Artykul.Art_id, "nr_magazynu", nrMagazynu, "lokalizacja", "", "stan", 0, "stan_rez", 0, "stan_wz", 0, "cena_zakupu", 0);
                decimal cenaPLN = Math.Round(p.CenaNetto * Kurs, 2, MidpointRounding.AwayFromZero);
                stan["stan"] = Convert.ToString(stan["stan"].ToDecimal() + p.IloscWDostawie, CultureInfo.InvariantCulture);
                if (Aktualizacja_cenZak) stan["cena_zakupu"] = Convert.ToString(cenaPLN, CultureInfo.InvariantCulture);
                if (Aktualizacja_cenBazowych) Baza.Wiersz("artykuly", "art_id", p.Artykul.Art_id)["cena_bazowa"] = Convert.ToString(cenaPLN, CultureInfo.InvariantCulture);
            }
            Ustaw("dok_pz_id", id);
        }
    }

    public class CLPozycjaDostawy
    {
        internal static readonly string[] Kolumny = { "poz_id", "dok_id", "lp", "art_id", "ilosc_dok", "ilosc_dost", "cena_netto", "nr_stawki_vat",
            "numer_pz", "cena_zbytu", "cena_bazowa", "cena_od_bazowej", "regeneracja_id" };

        public CLPozycjaDostawy(CLArtykul art, decimal iloscDok, decimal iloscDost, decimal cena, int nrStawkiVat, string numerPZ = "", decimal cenaZbytu = 0, decimal cenaBazowa = 0, bool cenaOdBazowej = false)
        {
            Artykul = art; IloscZDokumentu = iloscDok; IloscWDostawie = iloscDost; CenaNetto = cena; Stawka_vat_nr = nrStawkiVat;
            NumerPZ = numerPZ ?? ""; UstalonaCenaZbytu = cenaZbytu; UstalonaCenaBazowa = cenaBazowa; ObliczanieOdCenyBazowej = cenaOdBazowej;
        }

        /// <summary>A stored position (a row of "pozycje").</summary>
        public CLPozycjaDostawy(DataRow row, int nrMagazynu, decimal kurs)
            : this(CLArtykul.ZwrocArtykul(row["art_id"].ToInt(), 0, CLOgolne.WalutaDomyslna, false, nrMagazynu),
                row["ilosc_dok"].ToDecimal(), row["ilosc_dost"].ToDecimal(), row["cena_netto"].ToDecimal(), row["nr_stawki_vat"].ToInt(),
                row["numer_pz"].ToString(), row["cena_zbytu"].ToDecimal(), row["cena_bazowa"].ToDecimal(), row["cena_od_bazowej"].ToString() == "T")
        {
            Poz_id = row["poz_id"].ToInt();
            Lp = row["lp"].ToInt();
            Regeneracja_id = row["regeneracja_id"].ToInt();
            _kurs = kurs;
        }

        private readonly decimal _kurs = 1;
        internal CLDokumentDostawy Dokument { get; set; }

        public int Poz_id { get; internal set; }
        public int Lp { get; internal set; }
        public int Regeneracja_id { get; internal set; }
        public CLArtykul Artykul { get; set; }
        public decimal IloscZDokumentu { get; set; }
        public decimal IloscWDostawie { get; set; }
        public decimal CenaNetto { get; set; }
        public int Stawka_vat_nr { get; internal set; }
        public string NumerPZ { get; internal set; }
        public decimal UstalonaCenaZbytu { get; set; }
        public decimal UstalonaCenaBazowa { get; set; }
        public bool ObliczanieOdCenyBazowej { get; set; }
        public bool ZaznaczoneDoPZ { internal get; set; }

        public decimal IloscNaStanie => Artykul.Magazyny[Artykul.NrMagazynu].StanCalkowity;
        public decimal Art_stan_minimalny => Baza.Wiersz("artykuly", "art_id", Artykul.Art_id)?["stan_minimalny"].ToDecimal() ?? 0;
        public string KodKreskowy => Baza.Wiersz("kody_kreskowe", "art_id", Artykul.Art_id)?["kod"].ToString() ?? "";

        private decimal Kurs => Dokument?.Kurs ?? _kurs;

        /// <summary>Value of a quantity at the net price: net in the document currency, or gross in PLN.</summary>
        internal decimal Wartosc(decimal ilosc, bool bruttoPLN)
        {
            decimal netto = Math.Round(ilosc * CenaNetto, 2, MidpointRounding.AwayFromZero);
            if (!bruttoPLN) return netto;
            decimal pln = Math.Round(netto * Kurs, 2, MidpointRounding.AwayFromZero);
            return pln + Math.Round(pln * StawkaVat / 100, 2, MidpointRounding.AwayFromZero);
        }

        private decimal StawkaVat => StawkiVat.ZwrocWartoscVat().TryGetValue(Stawka_vat_nr, out var v) ? v : 0;

        public decimal WartoscNetto => Wartosc(IloscZDokumentu, false);
        public decimal WartoscNettoPLN => Math.Round(WartoscNetto * Kurs, 2, MidpointRounding.AwayFromZero);
        public decimal WartoscVat => Math.Round(WartoscNettoPLN * StawkaVat / 100, 2, MidpointRounding.AwayFromZero);
        public decimal WartoscBruttoPLN => WartoscNettoPLN + WartoscVat;

        /// <summary>PREFIKS;INDEKS;ordered;delivered;net price</summary>
        public string ZwrocStringDoListy() =>
            string.Join(";", Artykul.Prefiks, Artykul.Indeks, IloscZDokumentu.ToString(CultureInfo.InvariantCulture),
                IloscWDostawie.ToString(CultureInfo.InvariantCulture), CenaNetto.ToString(CultureInfo.InvariantCulture));

        internal void Zapisz()
        {
            var w = Baza.Wiersz("pozycje", "poz_id", Poz_id);
            Func<decimal, string> T = Baza.Liczba;
            w["lp"] = Lp; w["art_id"] = Artykul.Art_id; w["ilosc_dok"] = T(IloscZDokumentu); w["ilosc_dost"] = T(IloscWDostawie);
            w["cena_netto"] = T(CenaNetto); w["nr_stawki_vat"] = Stawka_vat_nr; w["numer_pz"] = NumerPZ; w["cena_zbytu"] = T(UstalonaCenaZbytu);
            w["cena_bazowa"] = T(UstalonaCenaBazowa); w["cena_od_bazowej"] = ObliczanieOdCenyBazowej ? "T" : "N"; w["regeneracja_id"] = Regeneracja_id;
            CLDokumentDostawy.ZapiszHistorie("POZYCJA", Poz_id, w, new Dictionary<string, string>
                { { "ilosc", "ilosc_dok" }, { "ilosc_w_dostawie", "ilosc_dost" }, { "cena", "cena_netto" }, { "nr_stawki_vat", "nr_stawki_vat" } });
        }
    }
}
