// Stand-in for the maker's SelroTro.WydrukEtykiet label window.
using System;

namespace SelroTro.WydrukEtykiet
{
    public class FmWydrukEtykiet : System.Windows.Forms.Form
    {
        public FmWydrukEtykiet(object o) => throw new NotImplementedException();
        public void WybranyArtykul(ObiektyDanych.CLArtykul art) => throw new NotImplementedException();
    }
}
