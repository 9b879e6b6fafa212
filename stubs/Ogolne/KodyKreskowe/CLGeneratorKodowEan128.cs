// Stand-in for the maker's SelroTro.Ogolne.KodyKreskowe label drawing.
using System;
using System.Drawing;

namespace SelroTro.Ogolne.KodyKreskowe
{
    public class CLGeneratorKodowEan128
    {
        public class DaneArtykulu
        {
            public string KodKreskowy { get; set; }
            public string PrefiksIndeks { get; set; }
            public string Nazwa { get; set; }
            public string CenaDetaliczna { get; set; }
            public string Waluta { get; set; }
            public bool KodMp { get; set; }
            public int Szerokosc { get; set; }
            public int Wysokosc { get; set; }
        }

        public static void GenerujKodArtykulu(Graphics g, DaneArtykulu dane, bool zCenaDetaliczna) => throw new NotImplementedException();
    }
}
