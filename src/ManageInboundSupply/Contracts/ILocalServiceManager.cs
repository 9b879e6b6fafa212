/*
 * Contract for local storage of InboundSupply records: save and update history, look up a single
 * position or inbounded positions by id, check whether a document number is confirmed, and load
 * supplies for a given list.
 */
#region

using System.Collections.Generic;
using SelroTro.MotoDB.InboundManagement.Models;

#endregion

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Contracts
{
    public interface ILocalServiceManager
    {
        /// <returns> Return Inbound Id, Otherwise error occurs </returns>
        int SaveHistory(InboundSupply doc);

        void UpdateHistory(InboundSupply doc);

        InboundSupply GetSinglePositionByPositionID(InboundSupply doc);

        List<DocumentPosition> GetInboundedPositions(List<int> positions);

        bool IsDocumentConfirmed(string documentNumber);
        List<InboundSupply> LoadInboundSupplies(List<InboundSupply> positions);
    }
}
