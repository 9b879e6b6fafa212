// Stand-in for the maker's SelroTro.Zwrotnica sale documents. The module reaches these only from
// the ZD buttons that it keeps hidden and empty, so nothing here runs.
using System;

namespace SelroTro.Zwrotnica
{
    public class ZWSprzedaz
    {
        public int UtworzDokumentSpPrzygot(char rodzaj, int kontr_id, int waluta, decimal kurs, int a, int b, int sposobPlatnosci, DateTime terminPlatnosci, char fakturaElektroniczna, string uwagi, char drukowanieUwag, string nrFakDostawcy, DateTime dataTransakcji, int uzyt_id, int c, int sposobPodsumowania, int filia, string numerPrzewozowy) => throw new NotImplementedException();

        public void PodepnijPozycjeDoSp(int[] poz_ids, int[] wzd_ids, int doksp_id, string rodzaj, int sposobPodsumowania, bool wszystkiePozycje, int Uzyt_id) => throw new NotImplementedException();
    }
}
