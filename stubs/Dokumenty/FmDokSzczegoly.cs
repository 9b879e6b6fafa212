// Stand-in for the maker's SelroTro.Dokumenty document-details dialog.
using System;
using System.Collections.Generic;

namespace SelroTro.Dokumenty
{
    public class FmDokSzczegoly : System.Windows.Forms.Form
    {
        public FmDokSzczegoly(string waluta, decimal kurs, string tabela, int kontr_id, string nrFakDost, decimal pozycjeDoPZ, DateTime dataWyst, DateTime terminPlatnosci, int sposobPlatnosci, bool a, bool pzReklamowa, string numerKsef) => throw new NotImplementedException();
        public bool ZwrocAktualizacjaCenBazowychPZ() => throw new NotImplementedException();
        public bool ZwrocAktualizacjaZamowienPZ() => throw new NotImplementedException();
        public List<int> ZwrocDodatkoweProceduryVATPz() => throw new NotImplementedException();
        public bool ZwrocDostawaImportowa() => throw new NotImplementedException();
        public char ZwrocDrukowanieUwag(string rodzaj) => throw new NotImplementedException();
        public string ZwrocNrFakDostawcy() => throw new NotImplementedException();
        public string ZwrocNumerKsefPZ() => throw new NotImplementedException();
        public int ZwrocNumerMagazynuPZ() => throw new NotImplementedException();
        public int ZwrocSposobPlatnosci(string rodzaj) => throw new NotImplementedException();
        public DateTime ZwrocTerminPlatnosci(string rodzaj) => throw new NotImplementedException();
        public string ZwrocUwagi(string rodzaj) => throw new NotImplementedException();
        public List<int> ZwrocWybraneKodyGTU() => throw new NotImplementedException();
    }
}
