// Stand-in for the maker's SelroTro.Artykuly article window: lists the articles of the data store
// with their stock in the chosen warehouse and returns the chosen one.
using System.Linq;
using SelroTro.Dane;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Artykuly
{
    public class FmArtykuly : OknoListy
    {
        private int _magazyn;

        public FmArtykuly() : base("Artykuły", "Prefiks", "Indeks", "Nazwa", "Stan", "Cena")
        {
            Zaladuj();
        }

        /// <summary>Active articles with their stock in the chosen warehouse (all warehouses when none is chosen).</summary>
        private void Zaladuj()
        {
            Wypelnij(Slownik.Wiersze("artykuly", CLArtykul.Kolumny).Where(r => r["aktywny"].ToString() != "N")
                .Select(r => new object[] { r["art_id"].ToInt(), r["prefiks"], r["indeks"], r["nazwa"],
                    Baza.Wiersze("magazyny_art", "art_id", r["art_id"]).Where(m => _magazyn == 0 || m["nr_magazynu"].ToInt() == _magazyn).Sum(m => m["stan"].ToDecimal()),
                    r["cena_zbytu"] }).ToArray());
        }

        public FmArtykuly(object o) : this() { }

        public bool Wybor_Enter { get; set; }

        /// <summary>Text the list starts filtered by (prefix and index of an article).</summary>
        public string ArtNaPoczatek { set => Filtr.Text = value; }

        public void UstawMagazynFilie(int filia, int magazyn) { _magazyn = magazyn; Zaladuj(); }

        public CLArtykul ZwrocWybranyArtykul() =>
            Wybrany == null ? null : CLArtykul.ZwrocArtykul((int)Wybrany, 0, CLOgolne.WalutaDomyslna, false, _magazyn);
    }
}
