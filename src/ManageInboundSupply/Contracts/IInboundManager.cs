/*
 * Contract for inbound work with an external service: send a draft built from a ContainerListView
 * and document number, confirm a ConfirmDocument, and check a list of position ids.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System.Collections.Generic;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Contracts
{
    public interface IInboundManager
    {
      DeliveryConfirmDraftResponse NotifyExternalServiceAboutInbound(ContainerListView clv, string docNumber);

      ConfirmResopnse ConfirmInboundInExternalService(ConfirmDocument document);

      bool CheckIfAllPositionsWereInbound(List<int> positions);
    }
}
