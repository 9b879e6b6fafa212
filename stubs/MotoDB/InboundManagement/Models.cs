// Stand-in for the maker's SelroTro.MotoDB.InboundManagement (inbound-supply history models and service).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.MotoDB.InboundManagement
{
    public interface IInboundService { }

    /// <summary>The history itself is kept by ZWDostawa; the service has nothing of its own to do here.</summary>
    public class InboundService : IInboundService { }
}

namespace SelroTro.MotoDB.InboundManagement.Models
{
    /// <summary>What is to happen with a delivery line whose counted quantity differs from the document.</summary>
    public enum DiffAction { None, STD, DOSLANIE, KOREKTA, ZWROT }

    public static class DiffActionLabel
    {
        private static readonly Dictionary<DiffAction, string> Etykiety = new Dictionary<DiffAction, string>
        {
            { DiffAction.None, "" }, { DiffAction.STD, "STD" }, { DiffAction.DOSLANIE, "Dosłanie towaru" },
            { DiffAction.KOREKTA, "Korekta faktury" }, { DiffAction.ZWROT, "Zwrot do dostawcy" }
        };

        public static string DiffActionPL(DiffAction action) => Etykiety[action];

        /// <summary>The action shown under this label; None for any other text.</summary>
        public static DiffAction GetDiffAction(this string label) => Etykiety.FirstOrDefault(e => e.Value == label).Key;
    }

    /// <summary>A delivery's comments, actions and quantities as stored in the inbound history.</summary>
    public class InboundSupply
    {
        public int Id { get; set; }
        public string DocumentNumber { get; set; }
        public int UserId { get; set; }
        public bool Confirmed { get; set; }
        public List<DraftItemsToSave> ItemsToSaves { get; set; } = new List<DraftItemsToSave>();

        public class DraftItemsToSave
        {
            public int PositionId { get; set; }
            public string Prefix { get; set; }
            public string Index { get; set; }
            public string Comments { get; set; }
            public DiffAction DiffAction { get; set; }
            public double ConfirmedQuantity { get; set; }
        }
    }

    public class DocumentPosition
    {
        public int Id { get; set; }
        public string DocNumber { get; set; }
    }
}
