// Stand-in for the maker's SelroTro.UslugiZewnetrzne.InboundWebApi.Models (the supplier e-service's models).
using SelroTro.MotoDB.InboundManagement.Models;

namespace SelroTro.UslugiZewnetrzne.InboundWebApi.Models
{
    /// <summary>One delivery line as the e-service windows edit it.</summary>
    public class TableInput
    {
        public int Id { get; set; }
        public int PositonId { get; set; }
        public int OrdinalNumber { get; set; }
        public string Name { get; set; }
        public string Prefix { get; set; }
        public string Index { get; set; }
        public double DocQty { get; set; }
        public double Qty { get; set; }
        public string Comments { get; set; }
        public DiffAction Action { get; set; }
        public string DocumentNumber { get; set; }
        public bool Confirmed { get; set; }
    }

    public class ConfirmDocument
    {
        public string DocumentNumber { get; set; }
    }

    public enum ConfirmResopnse { CompleteConfirmation, AlreadyConfirmed, CriticalFailed, ReceiverError }

    public class DeliveryConfirmDraftResponse
    {
        /// <summary>Empty when the draft was accepted.</summary>
        public string ErrorMessage { get; set; } = "";
    }
}
