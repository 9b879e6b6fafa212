// Stand-in for the maker's SelroTro.ObiektyDanych document position (a line of a return document).
namespace SelroTro.ObiektyDanych
{
    public class CLPozycja
    {
        public int PozId { get; set; }
        public int DokspId { get; set; }
        public int DokmagId { get; set; }
        public int ArtId { get; set; }
        public int RegId { get; set; }
        public string Prefiks { get; set; }
        public string Indeks { get; set; }
        public int NrStawkVat { get; set; }
        public decimal Cena { get; set; }
        public decimal WartoscVat { get; set; }
        public decimal Ilosc { get; set; }
        public string NumerSp { get; set; }
        public string Docelowo { get; set; }
        public int NrMagazynuPoz { get; set; }
        public string ZmienionaNazwa { get; set; }
        public string Rodzaj_art { get; set; }
    }
}
