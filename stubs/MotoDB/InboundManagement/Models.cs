// Stand-in for the maker's SelroTro.MotoDB.InboundManagement.Models (inbound-supply history models).
namespace SelroTro.MotoDB.InboundManagement.Models
{
    /// <summary>What is to happen with a delivery line whose counted quantity differs from the document.</summary>
    public enum DiffAction { None, STD }
}
