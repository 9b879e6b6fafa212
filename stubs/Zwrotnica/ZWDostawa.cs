// Stand-in for the maker's SelroTro.Zwrotnica delivery queries and writes, over the data store:
// deliveries ("dokumenty", "pozycje") and the inbound history of the supplier e-service ("historia_przyjec").
using System;
using System.Collections.Generic;
using System.Data;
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

        /// <summary>Other deliveries of the same supplier with this invoice number: numer_dost, data_dost, numer_pz, uzytkownik.</summary>
        public DataTable SprawdzNumerFakturyDostawcy(string numer, int doksp_id)
        {
            var wynik = new DataTable();
            foreach (var k in new[] { "numer_dost", "data_dost", "numer_pz", "uzytkownik" }) wynik.Columns.Add(k);
            Baza.Tabela("dokumenty", CLDokumentDostawy.Kolumny);
            int kontr = Baza.Wiersz("dokumenty", "dok_id", doksp_id)?["kontr_id"].ToInt() ?? 0;
            var uzytkownicy = Uzytkownicy.ZwrocUzytkownikow();
            foreach (var d in Baza.Wiersze("dokumenty", "nr_fakt_dostawcy", numer)
                .Where(d => d["rodzaj"].ToString() == "SP" && d["dok_id"].ToInt() != doksp_id && (kontr == 0 || d["kontr_id"].ToInt() == kontr)))
            {
                string pz = string.Join(", ", Baza.Wiersze("pozycje", "dok_id", d["dok_id"]).Select(p => p["numer_pz"].ToString()).Where(n => n != "").Distinct());
                wynik.Rows.Add(d["numer"], d["data_wystawienia"], pz, uzytkownicy.TryGetValue(d["uzyt_id"].ToInt(), out var u) ? u : "");
            }
            return wynik;
        }

        #region inbound history
        private static DataTable TabelaHistorii => Baza.Tabela("historia_przyjec", Historia);

        private static InboundSupply.DraftItemsToSave Pozycja(DataRow r) => new InboundSupply.DraftItemsToSave
        {
            PositionId = r["poz_id"].ToInt(), Prefix = r["prefiks"].ToString(), Index = r["indeks"].ToString(), Comments = r["komentarz"].ToString(),
            DiffAction = r["akcja"].ToString().GetDiffAction(), ConfirmedQuantity = (double)r["ilosc"].ToDecimal()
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

        public void UstawMarzeDlaDOstawy(decimal marza, int doksp_id) => throw new NotImplementedException();
        public DataTable ZwrocBrakiWDostawie(int doksp_id) => throw new NotImplementedException();
        public DataTable ZwrocPlusyWDostawie(int doksp_id) => throw new NotImplementedException();
        public DataTable ZwrocPlusyWDostawieInne(int doksp_id) => throw new NotImplementedException();
        public void ZapiszMapowaniePojedyncze(int kontr_id, int art_id, string symbol) => throw new NotImplementedException();
        public string ZwrocArtykulNaPodstawieSymbolu(int kontr_id, string symbol) => throw new NotImplementedException();
        public void ZakonczPrzyjmowanieWTrakcieDostawy(int dokDost_id) => throw new NotImplementedException();
        public void SkasujPozycjeBraki_WZD(int dokBraki_id, int dokDost_id, int pozZr_id, int sposobPodsumowania, int uzyt_id, bool a, string s, out MotoCls.LokalizacjaZwroty[] lokalizacje) => throw new NotImplementedException();
        public string[] SkanujPozycjeDostawy(string prefiks, string indeks, string kodKreskowy, decimal ilosc, int doksp_id, int uzyt_id, bool a = false, bool b = false) => throw new NotImplementedException();
        public void ZapiszSkanowaniePozycji(int poz_id, decimal ilosc, char typ, int uzyt_id) => throw new NotImplementedException();
        public DataTable AktualizujListeZeskanowanychPozycjiDostawy(int art_id, int doksp_id) => throw new NotImplementedException();
    }
}
