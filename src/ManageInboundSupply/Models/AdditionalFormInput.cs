/*
 * Holds one row of an extra form: the row's id, name, prefix, index, document and delivered
 * quantities, a comment and the DiffAction chosen for it.
 */
using SelroTro.MotoDB.InboundManagement.Models;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Models
{
    public class AdditionalFormInput
    {
        public int Id { get; set; }

        public string Name { get; set; }
        public string Prefix { get; set; }
        public string Index { get; set; }

        public double DocQty { get; set; }

        public double Qty { get; set; }

        public string Comment { get; set; }

        public DiffAction Action { get; set; }
    }
}
