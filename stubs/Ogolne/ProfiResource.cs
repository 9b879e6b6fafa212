// Stand-in for the maker's SelroTro.Ogolne resource texts: Nazwa is "Nazwa"; the others, whose texts
// are not known here, return their own member name.
namespace SelroTro.Ogolne
{
    public static class ProfiResource
    {
        public static string Nazwa => "Nazwa";
        public static string Anuluj => nameof(Anuluj);
        public static string CenaDetaliczna => nameof(CenaDetaliczna);
        public static string OpisArtykulu => nameof(OpisArtykulu);
        public static string RodzajArtykulu => nameof(RodzajArtykulu);
        public static string WDostawieIstniejeUsluga => nameof(WDostawieIstniejeUsluga);
    }
}
