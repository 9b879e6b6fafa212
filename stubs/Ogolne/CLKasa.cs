// Stand-in for the maker's SelroTro.Ogolne cash desk: the balance of each branch's cash desk is in
// the data store's table "kasa"; cash payouts (KW) are recorded in "kasa_kw".
using System;
using SelroTro.Dane;

namespace SelroTro.Ogolne
{
    public class CLKasaKomunikat
    {
        public CLKasaKomunikat(bool status, string komunikat) { Status = status; Komunikat = komunikat; }
        /// <summary>True when the operation may go ahead.</summary>
        public bool Status { get; }
        public string Komunikat { get; }
    }

    public class CLKasa
    {
        internal static decimal Stan(int filia) => Baza.Wiersz("kasa", "filia_id", filia)?["stan"].ToDecimal() ?? 0;

        /// <summary>Refuses a payout larger than the cash desk holds.</summary>
        public static CLKasaKomunikat SprawdzCzyKwNieSpowodujeStanuUjemnegoKasy(int filia, decimal doWyplaty)
        {
            decimal stan = Stan(filia);
            return stan >= doWyplaty ? new CLKasaKomunikat(true, "")
                : new CLKasaKomunikat(false, "Stan kasy (" + stan.ToString("0.00") + ") jest mniejszy niż kwota do wypłaty (" + doWyplaty.ToString("0.00") + ").");
        }

        /// <summary>Records a cash payout for the delivery and takes it from the branch's cash desk.</summary>
        public static void WystawDokumentKW(int dokDost_id, string numerFaktury, decimal kwota, int uzyt_id, int kontr_id, bool a, bool b)
        {
            int filia = CLOgolne.AktualnieWybranaFilia;
            var kasa = Baza.Wiersz("kasa", "filia_id", filia) ?? Baza.Dodaj("kasa", "filia_id", filia, "stan", 0);
            kasa["stan"] = (kasa["stan"].ToDecimal() - kwota).ToString(System.Globalization.CultureInfo.InvariantCulture);
            Baza.Dodaj("kasa_kw", "id", Baza.NoweId("kasa_kw", "id"), "dok_id", dokDost_id, "numer_faktury", numerFaktury, "kwota", kwota,
                "uzyt_id", uzyt_id, "kontr_id", kontr_id, "data", DateTime.Now.ToString("s"));
            Baza.Zapisz();
        }
    }
}
