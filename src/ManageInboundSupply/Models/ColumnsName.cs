/*
 * Lists the columns of the deliveries/returns view. Each value's integer is used by TableManage as
 * a column and subitem index. Utility uses its Description as the key into a dictionary of header
 * texts.
 */
using System.ComponentModel;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Models
{
    public class ColumnsName
    {
        public enum KolumnyDostawyZwroty
        {
            [Description("Lp.")]
            Lp,

            [Description("Nazwa")]
            Nazwa,

            [Description("Prefiks")]
            Prefiks,

            [Description("Indeks")]
            Indeks,

            [Description("Ilość na dok.")]
            IloscDok,

            [Description("Ilość w dost.")]
            IloscDost,

            [Description("Komentarz")]
            Komentarz,

            [Description("Akcja docelowa pozycji LZ")]
            Akcja,

            /// <summary>
            /// TableManage adds no column for NumerPz, so Utility reads it with TryGetValue and
            /// falls back to an empty number.
            /// </summary>
            [Description("Numer PZ")]
            NumerPz
        }
    }
}
