/*
 * Passes inbound-delivery requests to an external service after checking their input. Turning a
 * container list into an InboundSupply and checking positions are left to a Utility. That Utility
 * is built from a new database InboundService and the injected local service manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.DostawyZwroty.ManageInboundSupply.Exceptions;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.InboundManagement.Models;

namespace SelroTro.DostawyZwroty.ManageInboundSupply
{
    public class InboundManager : IInboundManager
    {
        private readonly IEService _service;
        private Utility _utility;

        public InboundManager(IEService service, ILocalServiceManager localServiceManager)
        {
            // The Utility is created here, not injected, so it always works over a new
            // InboundService together with the local manager given to this constructor.
            _utility = new Utility(new MotoDB.InboundManagement.InboundService(),localServiceManager);
            _service = service;
        }

        public DeliveryConfirmDraftResponse NotifyExternalServiceAboutInbound(ContainerListView clv, string docNumber)
        {
            // A null list reports a count of 0 and an empty one reports its real count, so the
            // exception shows which case failed.
            if (clv == null || clv.Items.Count == 0)
                throw new NotifyExternalServiceException(clv == null ? 0 : clv.Items.Count);
                
            InboundSupply doc = _utility.ReturnInboundSupplyObject(clv, docNumber);

            // When the Utility builds no document, nothing is sent and the caller gets null
            // instead of a response.
            return doc == null ? null : _service.UpdateDeliveryInExternalService(doc);
        }

        public ConfirmResopnse ConfirmInboundInExternalService(ConfirmDocument document)
        {
            if (String.IsNullOrEmpty(document.DocumentNumber))
                throw new ConfirmExternalServiceException();
            
            // Only the document number is checked here; everything else in the document goes to
            // the service unchanged.
            return _service.ConfirmDeliveryInExternalService(document); 
        }
        
        public bool CheckIfAllPositionsWereInbound(List<int> positions)
        {
            return _utility.CheckIfAllPositionsWereInbound(positions);
        }
    }
}
