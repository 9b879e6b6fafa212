// Stand-in for the maker's SelroTro.Zwrotnica warehouse operations.
using System;
using SelroTro.MotoCls;

namespace SelroTro.Zwrotnica
{
    public class ZWMagazyn
    {
        public void UsunBrakiDlaPozycjiPrzyjmowanychPodczasSprawdzania(int dokDost_id, int uzyt_id, out LokalizacjaZwroty[] lokalizacje) => throw new NotImplementedException();
    }
}
