// Stand-in for the maker's SelroTro.UslugiZewnetrzne.InboundWebApi client of the supplier's
// e-service, a server that can't be had here. It works in-process on the data store: the supplier's
// documents are the deliveries of that supplier (by supplier invoice number); drafts and
// confirmations it receives are kept in the table "eserwis" and it answers from them.
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.Dane;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.Ogolne;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Infrastructure;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts;
using SelroTro.UslugiZewnetrzne.MPWebApiBase.Services.ECommerceRestClient;

namespace SelroTro.UslugiZewnetrzne.InboundWebApi.Infrastructure
{
    public class EndpointData
    {
        internal int Kontr_id { get; set; }
        public string BasicURLAddress { get; internal set; }
    }

    public class EndpointIdentity
    {
        internal string ClientId { get; set; }
    }

    /// <summary>The e-service addresses of a supplier (column "eserwis_url" of "kontrahenci").</summary>
    public class EndpointsInboundManager
    {
        private readonly int _kontrId;
        public EndpointsInboundManager(int kontr_id, int filia) { _kontrId = kontr_id; }

        public EndpointData GetEndpointData()
        {
            Baza.Tabela("kontrahenci", "eserwis_url");
            return new EndpointData { Kontr_id = _kontrId, BasicURLAddress = Baza.Wiersz("kontrahenci", "kontr_id", _kontrId)?["eserwis_url"].ToString() };
        }

        public EndpointIdentity GetEndpointIdentity() => new EndpointIdentity { ClientId = "DostawyZwroty" };
    }
}

namespace SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts
{
    public interface IEService
    {
        DeliveryConfirmDraftResponse UpdateDeliveryInExternalService(InboundSupply doc);
        ConfirmResopnse ConfirmDeliveryInExternalService(ConfirmDocument document);
    }
}

namespace SelroTro.UslugiZewnetrzne.InboundWebApi.Services
{
    public partial class EService : IEService
    {
        private readonly IRestManagementClient _client;
        private readonly EndpointData _endpoint;

        public EService(IRestManagementClient client, EndpointData endpoint) { _client = client; _endpoint = endpoint; }

        private DataRow[] Draft(string numer) =>
            Baza.Wiersze("eserwis", "numer_dok", numer ?? "").Where(r => r["kontr_id"].ToInt() == _endpoint.Kontr_id).ToArray();

        /// <summary>Keeps the counted quantities, comments and actions of a supplier document, replacing an earlier draft.</summary>
        public DeliveryConfirmDraftResponse UpdateDeliveryInExternalService(InboundSupply doc)
        {
            var dostawa = Baza.Wiersze("dokumenty", "nr_fakt_dostawcy", doc.DocumentNumber ?? "")
                .FirstOrDefault(d => d["rodzaj"].ToString() == "SP" && d["kontr_id"].ToInt() == _endpoint.Kontr_id);
            if (dostawa == null)
                return new DeliveryConfirmDraftResponse { ErrorMessage = "Nieznany dokument dostawcy: " + doc.DocumentNumber };
            var pozycje = Baza.Wiersze("pozycje", "dok_id", dostawa["dok_id"]).Select(p => Baza.Wiersz("artykuly", "art_id", p["art_id"]))
                .Select(a => a["prefiks"] + "|" + a["indeks"]).ToList();
            var obca = doc.ItemsToSaves.FirstOrDefault(i => !pozycje.Contains(i.Prefix + "|" + i.Index));
            if (obca != null)
                return new DeliveryConfirmDraftResponse { ErrorMessage = "Pozycja " + obca.Prefix + " " + obca.Index + " nie należy do dokumentu " + doc.DocumentNumber };
            if (Draft(doc.DocumentNumber).Any(r => r["potwierdzony"].ToString() == "T"))
                return new DeliveryConfirmDraftResponse { ErrorMessage = "Dokument " + doc.DocumentNumber + " jest już potwierdzony" };
            foreach (var r in Draft(doc.DocumentNumber)) r.Delete();
            foreach (var i in doc.ItemsToSaves)
                Baza.Dodaj("eserwis", "kontr_id", _endpoint.Kontr_id, "numer_dok", doc.DocumentNumber, "prefiks", i.Prefix, "indeks", i.Index,
                    "ilosc", i.ConfirmedQuantity, "komentarz", i.Comments, "akcja", i.DiffAction, "potwierdzony", "N");
            Baza.Zapisz();
            return new DeliveryConfirmDraftResponse();
        }

        /// <summary>Confirms a document whose draft it holds.</summary>
        public ConfirmResopnse ConfirmDeliveryInExternalService(ConfirmDocument document)
        {
            var draft = Draft(document.DocumentNumber);
            if (draft.Length == 0) return ConfirmResopnse.ReceiverError;
            if (draft.All(r => r["potwierdzony"].ToString() == "T")) return ConfirmResopnse.AlreadyConfirmed;
            foreach (var r in draft) r["potwierdzony"] = "T";
            Baza.Zapisz();
            return ConfirmResopnse.CompleteConfirmation;
        }
    }
}
