// Stand-in for the maker's SelroTro.Artykuly article card used to create an article.
using System;

namespace SelroTro.Artykuly
{
    public class FmDodajEdytujArtykul : System.Windows.Forms.Form
    {
        public FmDodajEdytujArtykul(ObiektyDanych.CLArtykul art, int a, int magazyn, int filia) => throw new NotImplementedException();
        public void UstawDane(string prefiks, string indeks, string nazwa) => throw new NotImplementedException();
    }
}
