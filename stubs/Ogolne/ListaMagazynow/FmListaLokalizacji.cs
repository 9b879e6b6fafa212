// Stand-in for the maker's SelroTro.Ogolne.ListaMagazynow location window.
using System;

namespace SelroTro.Ogolne.ListaMagazynow
{
    public class FmListaLokalizacji : System.Windows.Forms.Form
    {
        public static void WypelnijLokalizacjeZwroty(MotoCls.LokalizacjaZwroty[] lokalizacje) => throw new NotImplementedException();
    }
}
