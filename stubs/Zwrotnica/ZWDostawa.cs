// Stand-in for the maker's SelroTro.Zwrotnica delivery queries and writes, over the data store:
// deliveries ("dokumenty", "pozycje") and the inbound history of the supplier e-service ("historia_przyjec").
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.Dane;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Abstractions.BasePrice;

namespace SelroTro.Zwrotnica
{
    public class ZWDostawa : IBasePriceQueryRepository
    {
        private static readonly string[] Historia = { "id", "numer_dok", "uzyt_id", "potwierdzony", "poz_id", "prefiks", "indeks", "komentarz", "akcja", "ilosc" };

        /// <summary>Other deliveries of the same supplier with this invoice number: numer_dost, data_dost, numer_pz, data_pz (null before a PZ), uzytkownik.</summary>
        public DataTable SprawdzNumerFakturyDostawcy(string numer, int doksp_id)
        {
            var wynik = new DataTable();
            foreach (var k in new[] { "numer_dost", "data_dost", "numer_pz", "data_pz", "uzytkownik" }) wynik.Columns.Add(k);
            Baza.Tabela("dokumenty", CLDokumentDostawy.Kolumny);
            int kontr = Baza.Wiersz("dokumenty", "dok_id", doksp_id)?["kontr_id"].ToInt() ?? 0;
            var uzytkownicy = Uzytkownicy.ZwrocUzytkownikow();
            foreach (var d in Baza.Wiersze("dokumenty", "nr_fakt_dostawcy", numer)
                .Where(d => d["rodzaj"].ToString() == "SP" && d["dok_id"].ToInt() != doksp_id && (kontr == 0 || d["kontr_id"].ToInt() == kontr)))
            {
                string pz = string.Join(", ", Baza.Wiersze("pozycje", "dok_id", d["dok_id"]).Select(p => p["numer_pz"].ToString()).Where(n => n != "").Distinct());
                wynik.Rows.Add(d["numer"], d["data_wystawienia"], pz, Baza.Wiersz("dokumenty", "dok_id", d["dok_pz_id"])?["data_wystawienia"], uzytkownicy.TryGetValue(d["uzyt_id"].ToInt(), out var u) ? u : "");
            }
            return wynik;
        }

        #region inbound history
        private static DataTable TabelaHistorii => Baza.Tabela("historia_przyjec", Historia);

        private static InboundSupply.DraftItemsToSave Pozycja(DataRow r) => new InboundSupply.DraftItemsToSave
        {
            PositionId = r["poz_id"].ToInt(), Prefix = r["prefiks"].ToString(), Index = r["indeks"].ToString(), Comments = r["komentarz"].ToString(),
            DiffAction = (DiffAction)Enum.Parse(typeof(DiffAction), r["akcja"].ToString()), ConfirmedQuantity = (double)r["ilosc"].ToDecimal()
        };

        private static void Wpisz(DataRow r, InboundSupply doc, InboundSupply.DraftItemsToSave p)
        {
            r["numer_dok"] = doc.DocumentNumber; r["uzyt_id"] = doc.UserId; r["potwierdzony"] = doc.Confirmed ? "T" : "N";
            r["poz_id"] = p.PositionId; r["prefiks"] = p.Prefix; r["indeks"] = p.Index; r["komentarz"] = p.Comments;
            r["akcja"] = p.DiffAction.ToString(); r["ilosc"] = p.ConfirmedQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Stores the lines of the document; returns the id of the record.</summary>
        public int SaveInboundHistory(InboundSupply doc)
        {
            int id = Baza.NoweId("historia_przyjec", "id");
            foreach (var p in doc.ItemsToSaves)
            {
                var r = TabelaHistorii.NewRow();
                r["id"] = id;
                Wpisz(r, doc, p);
                TabelaHistorii.Rows.Add(r);
            }
            Baza.Zapisz();
            return id;
        }

        /// <summary>Overwrites the stored record of each line.</summary>
        public void UpdateInboundHistory(InboundSupply doc)
        {
            foreach (var p in doc.ItemsToSaves)
                foreach (var r in Baza.Wiersze("historia_przyjec", "poz_id", p.PositionId))
                    Wpisz(r, doc, p);
            Baza.Zapisz();
        }

        /// <summary>The stored record of the document's first line (no items when there is none).</summary>
        public InboundSupply GetSinglePostionByPositionID(InboundSupply doc)
        {
            var r = Baza.Wiersz("historia_przyjec", "poz_id", doc.ItemsToSaves[0].PositionId);
            var wynik = new InboundSupply { DocumentNumber = doc.DocumentNumber };
            if (r != null)
            {
                wynik.Id = r["id"].ToInt(); wynik.DocumentNumber = r["numer_dok"].ToString(); wynik.Confirmed = r["potwierdzony"].ToString() == "T";
                wynik.ItemsToSaves.Add(Pozycja(r));
            }
            return wynik;
        }

        /// <summary>Those of the positions that have a stored record.</summary>
        public List<DocumentPosition> GetInboundedPositions(List<int> positions) =>
            positions.Select(p => Baza.Wiersz("historia_przyjec", "poz_id", p)).Where(r => r != null)
                .Select(r => new DocumentPosition { Id = r["poz_id"].ToInt(), DocNumber = r["numer_dok"].ToString() }).ToList();

        public bool IsDocumentConfirmed(string documentNumber) =>
            Baza.Wiersze("historia_przyjec", "numer_dok", documentNumber).Any(r => r["potwierdzony"].ToString() == "T");

        /// <summary>Each position with its stored comment and action where there is one.</summary>
        public List<InboundSupply> LoadInboundSupplies(List<InboundSupply> positions) =>
            positions.Select(s => s.ItemsToSaves.Count == 0 || Baza.Wiersz("historia_przyjec", "poz_id", s.ItemsToSaves[0].PositionId) == null
                ? s : GetSinglePostionByPositionID(s)).ToList();
        #endregion

        /// <summary>Sets every position's sale price so that it earns the margin (in percent of the sale price) on its purchase price in PLN.</summary>
        public void UstawMarzeDlaDOstawy(decimal marza, int doksp_id)
        {
            decimal kurs = new CLDokumentDostawy(doksp_id).Kurs;
            foreach (var p in Baza.Wiersze("pozycje", "dok_id", doksp_id))
                p["cena_zbytu"] = Baza.Liczba(marza >= 100 ? 0 : Math.Round(p["cena_netto"].ToDecimal() * kurs / (1 - marza / 100), 2, MidpointRounding.AwayFromZero));
            Baza.Zapisz();
        }

        /// <summary>
        /// The delivery's positions that pass the test of ordered against delivered quantity, with
        /// prefiks, indeks, ilosc (ordered), ilosc_w_dostawie, tirpaleta, stan_mag2, NR_FAKT_DOSTAWCY and numer (PZ).
        /// </summary>
        private static DataTable Roznice(int doksp_id, Func<decimal, decimal, bool> warunek)
        {
            var wynik = new DataTable();
            foreach (var k in new[] { "prefiks", "indeks", "ilosc", "ilosc_w_dostawie", "tirpaleta", "stan_mag2", "NR_FAKT_DOSTAWCY", "numer" })
                wynik.Columns.Add(k, k.StartsWith("ilosc") || k == "stan_mag2" ? typeof(decimal) : typeof(string));
            string faktura = Baza.Wiersz("dokumenty", "dok_id", doksp_id)?["nr_fakt_dostawcy"].ToString() ?? "";
            foreach (var p in Baza.Wiersze("pozycje", "dok_id", doksp_id).OrderBy(p => p["lp"].ToInt()))
            {
                decimal ilosc = p["ilosc_dok"].ToDecimal(), dost = p["ilosc_dost"].ToDecimal();
                if (!warunek(ilosc, dost)) continue;
                var a = Baza.Wiersz("artykuly", "art_id", p["art_id"]);
                var mag2 = Baza.Wiersze("magazyny_art", "art_id", p["art_id"]).FirstOrDefault(m => m["nr_magazynu"].ToInt() == 2);
                wynik.Rows.Add(a["prefiks"], a["indeks"], ilosc, dost, "", mag2?["stan"].ToDecimal() ?? 0, faktura, p["numer_pz"]);
            }
            return wynik;
        }

        public DataTable ZwrocBrakiWDostawie(int doksp_id) => Roznice(doksp_id, (ilosc, dost) => dost < ilosc);

        public DataTable ZwrocPlusyWDostawie(int doksp_id) => Roznice(doksp_id, (ilosc, dost) => ilosc > 0 && dost > ilosc);

        /// <summary>Delivered articles that are not on the supplier's document at all: opis, ilosc.</summary>
        public DataTable ZwrocPlusyWDostawieInne(int doksp_id)
        {
            var wynik = new DataTable();
            wynik.Columns.Add("opis");
            wynik.Columns.Add("ilosc", typeof(decimal));
            foreach (DataRow r in Roznice(doksp_id, (ilosc, dost) => ilosc == 0 && dost > 0).Rows)
                wynik.Rows.Add(r["prefiks"] + " " + r["indeks"], r["ilosc_w_dostawie"]);
            return wynik;
        }

        #region supplier symbols
        /// <summary>Maps the supplier's symbols to articles, replacing earlier mappings of the same symbols.</summary>
        public void ZapiszMapowania(int kontr_id, MotoDB.Dtos.DostawcaArtMapDto[] mapowania)
        {
            foreach (var m in mapowania) Mapuj(kontr_id, m.ArtId, m.Symbol);
            Baza.Zapisz();
        }

        public void ZapiszMapowaniePojedyncze(int kontr_id, int art_id, string symbol)
        {
            Mapuj(kontr_id, art_id, symbol);
            Baza.Zapisz();
        }

        private static void Mapuj(int kontr_id, int art_id, string symbol)
        {
            var w = Baza.Wiersze("mapowania", "symbol", symbol).FirstOrDefault(r => r["kontr_id"].ToInt() == kontr_id)
                ?? Baza.Dodaj("mapowania", "kontr_id", kontr_id, "symbol", symbol, "art_id", art_id);
            w["art_id"] = art_id;
        }

        /// <summary>"prefiks|indeks" of the article mapped to the supplier's symbol, null when there is none.</summary>
        public string ZwrocArtykulNaPodstawieSymbolu(int kontr_id, string symbol)
        {
            var m = Baza.Wiersze("mapowania", "symbol", symbol).FirstOrDefault(r => r["kontr_id"].ToInt() == kontr_id);
            var a = m == null ? null : Baza.Wiersz("artykuly", "art_id", m["art_id"]);
            return a == null ? null : a["prefiks"] + "|" + a["indeks"];
        }
        #endregion

        /// <summary>Ends receiving during checking of the delivery.</summary>
        /// <summary>
        /// Adds the returned quantity of the article to the return document, taken from the
        /// contractor's deliveries oldest first (only the invoice's, when one is given). Answers
        /// "O|prefiks|indeks|ilosc|faktura" for each delivery used, "B|D|..." when the article was
        /// not delivered and "B|S|..." when less than the quantity can be returned.
        /// </summary>
        public string[] ImportujArtykulDoZwrotu(string prefiks, string indeks, decimal ilosc, string faDost, int kontr_id, int nrMagazynu, int dok_id, int uzyt_id, bool zwrotMM)
        {
            string reszta = prefiks + "|" + indeks + "|" + Baza.Liczba(ilosc);
            int art_id = new ZWArtykul().ZwrocArtId(prefiks, indeks);
            var dostawy = new ZWDokument().ZwrocDokumentyPZDoZwrotu(art_id, kontr_id, nrMagazynu, false, zwrotMM).Rows.Cast<DataRow>()
                .Where(d => string.IsNullOrEmpty(faDost) || d["nr_fakt_dostawcy"].ToString() == faDost).ToList();
            if (dostawy.Count == 0) return new[] { "B|D|" + reszta };
            if (dostawy.Sum(d => (decimal)d["ilosc_na_stanie"]) < ilosc) return new[] { "B|S|" + reszta };
            var wynik = new List<string>();
            foreach (var d in dostawy.Where(d => (decimal)d["ilosc_na_stanie"] > 0))
            {
                decimal ile = Math.Min(ilosc, (decimal)d["ilosc_na_stanie"]);
                Baza.Dodaj("zwroty_pozycje", "poz_id", Baza.NoweId("zwroty_pozycje", "poz_id"), "dok_id", dok_id, "poz_zr_id", d["poz_id"], "art_id", art_id, "ilosc", ile, "faktura", d["nr_fakt_dostawcy"], "uzyt_id", uzyt_id);
                wynik.Add("O|" + prefiks + "|" + indeks + "|" + Baza.Liczba(ile) + "|" + d["nr_fakt_dostawcy"]);
                if ((ilosc -= ile) == 0) break;
            }
            Baza.Zapisz();
            return wynik.ToArray();
        }

        public void ZakonczPrzyjmowanieWTrakcieDostawy(int dokDost_id)
        {
            Baza.Wiersz("dokumenty", "dok_id", dokDost_id)["przyjmowanie_w_trakcie"] = "N";
            Baza.Zapisz();
        }
        public void SkasujPozycjeBraki_WZD(int dokBraki_id, int dokDost_id, int pozZr_id, int sposobPodsumowania, int uzyt_id, bool a, string s, out MotoCls.LokalizacjaZwroty[] lokalizacje) => throw new NotImplementedException();
        #region scans
        /// <summary>
        /// Records a scan of the article (by prefix and index, or by barcode) on its delivery
        /// position and adds the quantity to the delivered one. Answers {art_id, poz_id};
        /// {"-2", "0"} for an unknown barcode and {art_id, "-1"} when the article is not on the delivery.
        /// </summary>
        public string[] SkanujPozycjeDostawy(string prefiks, string indeks, string kodKreskowy, decimal ilosc, int doksp_id, int uzyt_id, bool a = false, bool b = false)
        {
            var pi = prefiks != "" || indeks != "" ? new[] { prefiks, indeks } : new ZWArtykul().ZwrocPrefiksIndeksKodKreskowy(kodKreskowy).Split('|');
            int art_id = new ZWArtykul().ZwrocArtId(pi[0], pi[1]);
            if (art_id == 0) return new[] { "-2", "0" };
            var poz = Baza.Wiersze("pozycje", "dok_id", doksp_id).FirstOrDefault(p => p["art_id"].ToInt() == art_id && p["numer_pz"].ToString() == "");
            if (poz == null) return new[] { art_id.ToString(), "-1" };
            poz["ilosc_dost"] = Baza.Liczba(poz["ilosc_dost"].ToDecimal() + ilosc);
            ZapiszSkanowaniePozycji(poz["poz_id"].ToInt(), ilosc, kodKreskowy == "" ? 'R' : 'K', uzyt_id);
            return new[] { art_id.ToString(), poz["poz_id"].ToString() };
        }

        /// <summary>Records a scan of a position ('K' by barcode, 'R' picked by hand).</summary>
        public void ZapiszSkanowaniePozycji(int poz_id, decimal ilosc, char typ, int uzyt_id)
        {
            Baza.Dodaj("skany", "poz_id", poz_id, "ilosc", ilosc, "typ", typ, "uzyt_id", uzyt_id, "data", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            Baza.Zapisz();
        }

        /// <summary>The delivered quantity of each not yet received position of the article: poz_id, ilosc_w_dostawie.</summary>
        public DataTable AktualizujListeZeskanowanychPozycjiDostawy(int art_id, int doksp_id)
        {
            var wynik = new DataTable();
            wynik.Columns.Add("poz_id");
            wynik.Columns.Add("ilosc_w_dostawie", typeof(decimal));
            foreach (var p in Baza.Wiersze("pozycje", "dok_id", doksp_id).Where(p => p["art_id"].ToInt() == art_id && p["numer_pz"].ToString() == ""))
                wynik.Rows.Add(p["poz_id"], p["ilosc_dost"].ToDecimal());
            return wynik;
        }

        /// <summary>The scans of a position: data, ilosc, typ, uzytkownik.</summary>
        public DataTable ZwrocSkanyPozycji(int poz_id)
        {
            var wynik = new DataTable();
            foreach (var k in new[] { "data", "ilosc", "typ", "uzytkownik" }) wynik.Columns.Add(k);
            var uzytkownicy = Uzytkownicy.ZwrocUzytkownikow();
            foreach (var r in Baza.Wiersze("skany", "poz_id", poz_id))
                wynik.Rows.Add(r["data"], r["ilosc"], r["typ"], uzytkownicy.TryGetValue(r["uzyt_id"].ToInt(), out var u) ? u : "");
            return wynik;
        }
        #endregion
    }
}
