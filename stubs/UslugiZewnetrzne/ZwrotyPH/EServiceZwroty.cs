// Stand-in for the returns side of the maker's supplier e-service client (a server that can't be
// had): in-process on the data store, it answers each return position's status from the stored
// positions ("status_eserwis" of "zwroty_ph") and creates protocols ("eserwis_protokoly") with a
// number, per-item statuses and a small PDF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using SelroTro.Dane;
using SelroTro.Ogolne;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts;
using SelroTro.UslugiZewnetrzne.ZwrotyPH.Models;

namespace SelroTro.UslugiZewnetrzne.ZwrotyPH.Models
{
    public class ReturnItemStatus
    {
        public string ReturnItemId { get; set; }
        public string ItemStatusCode { get; set; }
    }

    public class VerifyReturnPHPositionStatusResponse
    {
        public List<ReturnItemStatus> ReturnItemsStatus { get; set; } = new List<ReturnItemStatus>();
    }

    public class CreateProtocolRequest
    {
        public int[] ReturnItemsToBeAddedToProtocol { get; set; }
        public int AmountOfPackages { get; set; }
    }

    public class ReturnStatusMeaning
    {
        public int StatusCode { get; set; }
        public string MessageForEndUser { get; set; }
    }

    public class CreateProtocolDetailedResponse
    {
        /// <summary>1 added to the protocol, 2 refused by the supplier, 3 unknown to the supplier.</summary>
        public static List<ReturnStatusMeaning> StatusesWithMeanings { get; } = new List<ReturnStatusMeaning>
        {
            new ReturnStatusMeaning { StatusCode = 1, MessageForEndUser = "Dodano do protokołu" },
            new ReturnStatusMeaning { StatusCode = 2, MessageForEndUser = "Odrzucono przez dostawcę" },
            new ReturnStatusMeaning { StatusCode = 3, MessageForEndUser = "Nieznana pozycja zwrotu" }
        };

        public int ReturnItemId { get; set; }
        public string AddItemStatus { get; set; }
        public bool WasPositionAccepted() => AddItemStatus == "1";
    }

    public class CreateProtocolResponse
    {
        public int ProtocolId { get; set; }
        public string ProtocolBarcode { get; set; }
        public DateTime ProtocolCreationDate { get; set; }
        public string ProtocolPdf { get; set; }
        public List<CreateProtocolDetailedResponse> CreateProtocolFromItemsResponse { get; set; }
    }
}

namespace SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts
{
    public interface IApiReturnsEService
    {
        VerifyReturnPHPositionStatusResponse VerifyReturnPHPositionStatus(int[] positionIds);
        CreateProtocolResponse CreateProtocol(CreateProtocolRequest request);
    }
}

namespace SelroTro.UslugiZewnetrzne.InboundWebApi.Services
{
    public partial class EService : IApiReturnsEService
    {
        private System.Data.DataRow Pozycja(int mp_id) => Baza.Wiersze("zwroty_ph", "mp_id", mp_id).FirstOrDefault(r => r["kontr_id"].ToInt() == _endpoint.Kontr_id);

        /// <summary>The supplier's status of each known position.</summary>
        public VerifyReturnPHPositionStatusResponse VerifyReturnPHPositionStatus(int[] positionIds) => new VerifyReturnPHPositionStatusResponse
        {
            ReturnItemsStatus = positionIds.Select(id => new { id, p = Pozycja(id) }).Where(x => x.p != null)
                .Select(x => new ReturnItemStatus { ReturnItemId = x.id.ToString(), ItemStatusCode = x.p["status_eserwis"].ToString() }).ToList()
        };

        /// <summary>A protocol of the positions the supplier accepts; refused (status 3) and unknown ones are reported back.</summary>
        public CreateProtocolResponse CreateProtocol(CreateProtocolRequest request)
        {
            int id = Baza.NoweId("eserwis_protokoly", "protocol_id");
            var pozycje = request.ReturnItemsToBeAddedToProtocol.Select(mp => new CreateProtocolDetailedResponse
            {
                ReturnItemId = mp,
                AddItemStatus = Pozycja(mp) == null ? "3" : Pozycja(mp)["status_eserwis"].ToInt() == 3 ? "2" : "1"
            }).ToList();
            var data = DateTime.Now;
            string kod = "PRT" + id.ToString("D6");
            var przyjete = pozycje.Where(p => p.WasPositionAccepted()).Select(p => p.ReturnItemId).ToList();
            Baza.Dodaj("eserwis_protokoly", "protocol_id", id, "kontr_id", _endpoint.Kontr_id, "barcode", kod, "paczki", request.AmountOfPackages,
                "pozycje", string.Join(",", przyjete), "data", data.ToString("s", CultureInfo.InvariantCulture));
            Baza.Zapisz();
            return new CreateProtocolResponse
            {
                ProtocolId = id, ProtocolBarcode = kod, ProtocolCreationDate = data, CreateProtocolFromItemsResponse = pozycje,
                ProtocolPdf = Convert.ToBase64String(Pdf("Protokol zwrotu " + kod + ", paczki: " + request.AmountOfPackages + ", pozycje: " + string.Join(", ", przyjete)))
            };
        }

        /// <summary>A one-page PDF with one line of text.</summary>
        private static byte[] Pdf(string tekst)
        {
            string strumien = "BT /F1 12 Tf 50 800 Td (" + tekst.Replace("(", "[").Replace(")", "]") + ") Tj ET";
            var obiekty = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + strumien.Length + " >>\nstream\n" + strumien + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var przesuniecia = new List<int>();
            for (int i = 0; i < obiekty.Length; i++)
            {
                przesuniecia.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(obiekty[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(obiekty.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var p in przesuniecia) pdf.Append(p.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(obiekty.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
