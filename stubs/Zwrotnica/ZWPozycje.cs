// Stand-in for the maker's SelroTro.Zwrotnica position queries.
using System;
using System.Data;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    public partial class ZWPozycje
    {
        /// <summary>The shortage document's positions with the delivery positions they come from (pozzr_id, poz_id).</summary>
        public DataTable ZaladujZrodlaPozycjiDokumentu(int dok_id) => throw new NotImplementedException();

        /// <summary>The stored positions of the delivery (rows of "pozycje"), in Lp order.</summary>
        /// <summary>The lines of the return documents with what a ZD (correction) document needs of them.</summary>
        public DataTable ZwrocPozycjeDokumentuZwrotuTowrzenieZD(int[] dokmagIds)
        {
            var wynik = new DataTable();
            foreach (var k in new[] { "status", "doksp_id", "dokmag_id", "poz_id", "prefiks", "indeks", "nr_stawki_vat", "cena", "wartosc_vat", "ilosc",
                "numer_zd", "docelowo", "art_id", "nr_magazynu_poz", "zmieniona_nazwa", "rodzaj_art", "reg_id", "nr_fakt_dostawcy" }) wynik.Columns.Add(k);
            var vat = ObiektyDanych.StawkiVat.ZwrocWartoscVat();
            foreach (var z in Baza.Tabela("zwroty_pozycje", "poz_id", "dok_id", "poz_zr_id", "art_id", "ilosc", "faktura", "status").Rows.Cast<DataRow>()
                .Where(z => z.RowState != DataRowState.Deleted && dokmagIds.Contains(z["dok_id"].ToInt())))
            {
                var a = Baza.Wiersz("artykuly", "art_id", z["art_id"]);
                var zrodlo = Baza.Wiersz("pozycje", "poz_id", z["poz_zr_id"]);
                decimal cena = zrodlo["cena_netto"].ToDecimal(), ilosc = z["ilosc"].ToDecimal();
                wynik.Rows.Add(z["status"], zrodlo["dok_id"], z["dok_id"], z["poz_id"], a["prefiks"], a["indeks"], a["nr_stawki_vat"], cena,
                    Math.Round(cena * ilosc * vat[a["nr_stawki_vat"].ToInt()] / 100, 2, MidpointRounding.AwayFromZero), ilosc, "", "", z["art_id"],
                    Baza.Wiersz("dokumenty", "dok_id", z["dok_id"])["nr_magazynu"], "", a["rodzaj"], DBNull.Value, z["faktura"]);
            }
            return wynik;
        }

        public DataTable ZwrocPozycjeDokumentuDostawy(int doksp_id, int a, bool b)
        {
            var wynik = Baza.Tabela("pozycje").Clone();
            foreach (var r in Baza.Wiersze("pozycje", "dok_id", doksp_id).OrderBy(r => r["lp"].ToInt())) wynik.ImportRow(r);
            return wynik;
        }
    }
}
