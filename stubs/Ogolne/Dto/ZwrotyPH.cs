// Stand-in for the maker's SelroTro.Ogolne.Dto.ZwrotyPH: return positions and return protocols of a contractor.
using System;

namespace SelroTro.Ogolne.Dto.ZwrotyPH
{
    public class PositionReturnPHDto
    {
        /// <summary>Reported (1) and accepted by the supplier (2); a refused position (3) may be deleted.</summary>
        public static int[] STATUSES_WHERE_POSITIONS_CANNOT_BE_DELETED { get; } = { 1, 2 };

        public int PositionId { get; set; }
        public int PositionReturnIdMP { get; set; }
        public decimal Quantity { get; set; }
        public int Status { get; set; }
        public int WzdId { get; set; }
        public string InvoiceName { get; set; }
    }

    public class PositionReturnPHDtoWithArticlePropertiesDto : PositionReturnPHDto
    {
        public string ArticlePrefix { get; set; }
        public string ArticleIndex { get; set; }
        public string ArticleName { get; set; }
        public bool IsRegeneration { get; set; }
        public int? ProtocolId { get; set; }
        public string StatusMessage { get; set; }
    }

    public class ProtocolReturnPHDto
    {
        public int ProtocolId { get; set; }
        public string Barcode { get; set; }
        public DateTime CreationDate { get; set; }
        public string DocumentPdf { get; set; }
        public int ContractorId { get; set; }
    }
}
