/*
 * Wraps one ZWDostawa instance and passes each history, position and confirmation call straight to
 * it. It adds no logic of its own, so empty or null input is handled however ZWDostawa handles it.
 */
using System.Collections.Generic;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.Zwrotnica;
using SelroTro.MotoDB.InboundManagement.Models;

namespace SelroTro.DostawyZwroty.ManageInboundSupply
{
    public class LocalServiceManager : ILocalServiceManager
    {
        /// <summary>
        /// Created once in the constructor and shared by every call on this manager.
        /// </summary>
        private readonly ZWDostawa _inbound;

        public LocalServiceManager()
        {
           _inbound = new ZWDostawa();
        }
        /// <summary>
        /// Returns the integer result of SaveInboundHistory unchanged.
        /// </summary>
        public int SaveHistory(InboundSupply doc)
        {
            return _inbound.SaveInboundHistory(doc);
        }

        public void UpdateHistory(InboundSupply doc)
        {
             _inbound.UpdateInboundHistory(doc);
        }

        public List<DocumentPosition> GetInboundedPositions(List<int> positions)
        {
            return _inbound.GetInboundedPositions(positions);
        }

        public bool IsDocumentConfirmed(string documentNumber)
        {
            return _inbound.IsDocumentConfirmed(documentNumber);
        }
        
        /// <summary>
        /// The whole document is passed as the lookup argument, and the result comes back as a
        /// separate InboundSupply.
        /// </summary>
        public InboundSupply GetSinglePositionByPositionID(InboundSupply doc)
        {
            return _inbound.GetSinglePostionByPositionID(doc);
        }

        public List<InboundSupply> LoadInboundSupplies(List<InboundSupply> positions)
        {
            return _inbound.LoadInboundSupplies(positions);
        }      
    }
}
