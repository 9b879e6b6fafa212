// Stand-in for the maker's SelroTro.Ogolne window-layout store: position and size per form name in
// the data store's table "okna".
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Dane;

namespace SelroTro.Ogolne
{
    public static class CLUstawieniaOkna
    {
        public static void PrzywrocOkno(Form okno)
        {
            var w = Baza.Wiersz("okna", "nazwa", okno.Name);
            if (w == null) return;
            okno.StartPosition = FormStartPosition.Manual;
            okno.Bounds = new Rectangle(w["x"].ToInt(), w["y"].ToInt(), w["szer"].ToInt(), w["wys"].ToInt());
        }

        public static void ZapiszOkno(Form okno)
        {
            var w = Baza.Wiersz("okna", "nazwa", okno.Name) ?? Baza.Dodaj("okna", "nazwa", okno.Name, "x", 0, "y", 0, "szer", 0, "wys", 0);
            var b = okno.WindowState == FormWindowState.Normal ? okno.Bounds : okno.RestoreBounds;
            w["x"] = b.X; w["y"] = b.Y; w["szer"] = b.Width; w["wys"] = b.Height;
            Baza.Zapisz();
        }
    }
}
