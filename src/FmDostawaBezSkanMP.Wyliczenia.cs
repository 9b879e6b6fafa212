/*
 * Declares four private nested enumerations for the form with no logic; none of the members has an
 * explicit value, so each one is numbered by its position in declaration order, starting at 0.
 */
using System.Windows.Forms;

namespace SelroTro.DostawyZwroty
{
    public partial class FmDostawaBezSkanMP : Form
    {
        /// <summary>
        /// The members run from 0 to 20 in order, so inserting or moving one shifts every later
        /// value; Rotacja, for example, is 20.
        /// </summary>
        private enum KolumnyDostawyZwroty
        {
            Lp,
            Nazwa,
            Prefiks,
            Indeks,
            IloscDok,
            IloscDost,
            Netto,
            Wartosc,
            WartoscPLN,
            VatPLN,
            BruttoPLN,
            NumerPZ,
            Marza,
            Odchylenie,
            Lokalizacja,
            OpisArtykulu,
            RodzajTowaru,
            Komentarz,
            Akcja,
            StanMinimalny,
            Rotacja,
        }

        private enum PolaImportu
        {
            PREFIKS,
            INDEKS,
            ILOŚĆ,
            CENA,
            NAZWA,
            CENAREG,
            NRMOTONET,
            SYMBOL
        }

        private enum Tryb
        {
            NOWA
            , PODGLAD
            , EDYCJA_PELNA
            , EDYCJA_BRAKOW
            , EDYCJA_PWM
            , PRZYJECIE_PODCZAS_SPRAWDZANIA

        }
        private enum TrybSkanowania
        {
            /// <summary>
            /// NieAktywne is 0, which makes it default(TrybSkanowania), the value any unassigned
            /// field of this type holds.
            /// </summary>
            NieAktywne
            , DodajArtykulDostawy
            , SprawdzArtykulDostawy
            , AktualizujPozycjeDostawy

        }
    }
}
