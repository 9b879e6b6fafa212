// Stand-in for the maker's SelroTro.ObiektyDanych.DostawyZwroty: one line of a supplier's correction file.
namespace SelroTro.ObiektyDanych.DostawyZwroty
{
    public class CLDelivererCorrection
    {
        public string Prefix { get; set; }
        public string Index { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal Price { get; set; }
        public decimal QuantityCorrected { get; set; }
        public decimal QuantityAfterCorrection { get; set; }
    }
}
