// Stand-in for the maker's SelroTro.Zwrotnica repository of a contractor's return positions
// ("zwroty_ph") and return protocols ("protokoly_zwrotow") in the data store.
using System;
using System.Globalization;
using System.Linq;
using SelroTro.Dane;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Dto.ZwrotyPH;
using SelroTro.Zwrotnica.Interfaces;

namespace SelroTro.Zwrotnica.Interfaces
{
    public interface IReturnsAndComplaintsPHRepository
    {
        PositionReturnPHDtoWithArticlePropertiesDto[] GetAllPositionReturnsPHWithCorrectStatuses(int[] statuses, int kontr_id);
        ProtocolReturnPHDto[] GetAllReturnProtocols(int kontr_id, bool settled);
        void InsertReturnProtocol(ProtocolReturnPHDto protocol);
        void UpdatePositionReturnsPHProtocol(int[] positionIds, int protocolId);
        void UpdatePositionReturnsPHStatus(PositionReturnPHDto[] positions);
        void DeletePositionReturnsPH(int[] returnItemIds);
    }
}

namespace SelroTro.Zwrotnica
{
    public partial class ZWPozycje : IReturnsAndComplaintsPHRepository
    {
        private static readonly string[] Zwroty = { "position_id", "kontr_id", "mp_id", "art_id", "ilosc", "faktura", "wzd_id", "status", "protocol_id", "regeneracja", "status_eserwis" };

        public PositionReturnPHDtoWithArticlePropertiesDto[] GetAllPositionReturnsPHWithCorrectStatuses(int[] statuses, int kontr_id)
        {
            var opisy = Baza.Tabela("statusy_zwrotow", "kod", "opis").Rows.Cast<System.Data.DataRow>().ToDictionary(r => r["kod"].ToInt(), r => r["opis"].ToString());
            return Baza.Wiersze("zwroty_ph", "kontr_id", kontr_id).Where(r => statuses.Contains(r["status"].ToInt())).Select(r =>
            {
                var a = Baza.Wiersz("artykuly", "art_id", r["art_id"]);
                return new PositionReturnPHDtoWithArticlePropertiesDto
                {
                    PositionId = r["position_id"].ToInt(), PositionReturnIdMP = r["mp_id"].ToInt(), Quantity = r["ilosc"].ToDecimal(), Status = r["status"].ToInt(),
                    WzdId = r["wzd_id"].ToInt(), InvoiceName = r["faktura"].ToString(), ArticlePrefix = a["prefiks"].ToString(), ArticleIndex = a["indeks"].ToString(),
                    ArticleName = a["nazwa"].ToString(), IsRegeneration = r["regeneracja"].ToString() == "T",
                    ProtocolId = r["protocol_id"].ToString() == "" ? (int?)null : r["protocol_id"].ToInt(),
                    StatusMessage = opisy.TryGetValue(r["status"].ToInt(), out var o) ? o : ""
                };
            }).ToArray();
        }

        public ProtocolReturnPHDto[] GetAllReturnProtocols(int kontr_id, bool settled) =>
            Baza.Wiersze("protokoly_zwrotow", "kontr_id", kontr_id).Where(r => (r["rozliczony"].ToString() == "T") == settled)
                .Select(r => new ProtocolReturnPHDto
                {
                    ProtocolId = r["protocol_id"].ToInt(), Barcode = r["barcode"].ToString(), ContractorId = kontr_id,
                    CreationDate = DateTime.Parse(r["data"].ToString(), CultureInfo.InvariantCulture)
                }).ToArray();

        public void InsertReturnProtocol(ProtocolReturnPHDto protocol)
        {
            Baza.Tabela("protokoly_zwrotow", "rozliczony");
            Baza.Dodaj("protokoly_zwrotow", "protocol_id", protocol.ProtocolId, "kontr_id", protocol.ContractorId, "barcode", protocol.Barcode,
                "data", protocol.CreationDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "pdf", protocol.DocumentPdf, "rozliczony", "N");
            Baza.Zapisz();
        }

        public void UpdatePositionReturnsPHProtocol(int[] positionIds, int protocolId)
        {
            foreach (var id in positionIds) Baza.Wiersz("zwroty_ph", "position_id", id)["protocol_id"] = protocolId;
            Baza.Zapisz();
        }

        public void UpdatePositionReturnsPHStatus(PositionReturnPHDto[] positions)
        {
            foreach (var p in positions) Baza.Wiersz("zwroty_ph", "position_id", p.PositionId)["status"] = p.Status;
            Baza.Zapisz();
        }

        /// <summary>Deletes the positions with these e-service ids.</summary>
        public void DeletePositionReturnsPH(int[] returnItemIds)
        {
            foreach (var id in returnItemIds) Baza.Wiersz("zwroty_ph", "mp_id", id)?.Delete();
            Baza.Zapisz();
        }
    }
}
