// Stand-in for the maker's SelroTro.Ogolne.KodyKreskowe label drawing: a Code 128 barcode of the
// code (encoded by ZXing.Net) with the article, its name and, when asked, the retail price, on a
// label of the given size in millimetres.
using System.Drawing;
using ZXing;
using ZXing.Common;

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
            /// <summary>The code was the shop's own MP code; it is printed with that prefix.</summary>
            public bool KodMp { get; set; }
            public int Szerokosc { get; set; }
            public int Wysokosc { get; set; }
        }

        /// <summary>Millimetres in points, the unit the label is drawn in.</summary>
        private static float Mm(float mm) => mm * 72f / 25.4f;

        public static void GenerujKodArtykulu(Graphics g, DaneArtykulu dane, bool zCenaDetaliczna)
        {
            // Mono's print Graphics places text in points whatever its page unit, and images in
            // the page unit: in points both land where they are meant.
            g.PageUnit = GraphicsUnit.Point;
            float szer = dane.Szerokosc, wys = dane.Wysokosc;
            string kod = (dane.KodMp ? "MP" : "") + dane.KodKreskowy;
            using (var czcionka = new Font("Arial", 7f))
            using (var duza = new Font("Arial", 10f, FontStyle.Bold))
            {
                g.DrawString(dane.PrefiksIndeks, duza, Brushes.Black, Mm(2), Mm(1));
                g.DrawString(dane.Nazwa, czcionka, Brushes.Black, new RectangleF(Mm(2), Mm(6), Mm(szer - 4), Mm(4)));
                if (!string.IsNullOrEmpty(kod))
                {
                    var writer = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = new EncodingOptions { Width = 400, Height = 100, PureBarcode = true, Margin = 0 } };
                    using (var obraz = writer.Write(kod))
                        g.DrawImage(obraz, new RectangleF(Mm(2), Mm(11), Mm(szer - 4), Mm(wys * 0.45f)));
                    g.DrawString(kod, czcionka, Brushes.Black, Mm(2), Mm(12 + wys * 0.45f));
                }
                if (zCenaDetaliczna)
                    g.DrawString(dane.CenaDetaliczna, duza, Brushes.Black, Mm(2), Mm(wys - 7));
            }
        }
    }
}
