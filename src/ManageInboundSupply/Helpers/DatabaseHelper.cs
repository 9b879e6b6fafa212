/*
 * Saves rows to the local history store. Each TableInput is turned into an InboundSupply holding
 * one item and looked up by position. It is then inserted when the lookup returns no items, and
 * updated otherwise. The bulk overloads loop over the rows with the Utility given to the
 * constructor, and one of them first stamps every row's Confirmed flag.
 * ReturnPositionsWhichNeedToBeUpdated reads the list view through the same Utility. It keeps the
 * rows whose quantities differ and that lack a comment or an action.
 */
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System.Collections.Generic;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Helpers
{
    public class DatabaseHelper
    {
        private ILocalServiceManager _localServiceManager;
        private Utility _utilityService;

        public DatabaseHelper(ILocalServiceManager localServiceManager, Utility utilityService)
        {
            _localServiceManager = localServiceManager;
            _utilityService = utilityService;
        }

        /// <summary>
        /// The conversion uses the utility argument, not the injected field, and runs once for the
        /// lookup and once more for the save or update.
        /// </summary>
        public void PerformDatabaseAction(Utility utility, TableInput userInput)
        {
            //lista pozycji z DB dla wybranej
            var result = _localServiceManager.GetSinglePositionByPositionID(utility.ConvertTableInputIntoInboundSupply(userInput));

            // An empty ItemsToSaves means nothing is stored yet for this position. The id returned
            // by SaveHistory is written back into userInput.Id.
            if (result.ItemsToSaves.Count == 0)
            {
                userInput.Id = _localServiceManager.SaveHistory(utility.ConvertTableInputIntoInboundSupply(userInput));
            }
            else
            {
                _localServiceManager.UpdateHistory(utility.ConvertTableInputIntoInboundSupply(userInput));
            }
        }

        public void PerformActionOnDBForAllPositions(List<TableInput> positions)
        {
            for (int position = 0; position < positions.Count; position++)
            {
                PerformDatabaseAction(_utilityService, positions[position]);
            }
        }

        public void PerformActionOnDBForAllPositions(List<TableInput> positions, bool isCompleted)
        {
            // Every row's Confirmed is set before any save, so each converted InboundSupply
            // carries isCompleted. The caller's objects are changed as well.
            positions.ForEach(f => f.Confirmed = isCompleted);
            for (int position = 0; position < positions.Count; position++)
            {
                PerformDatabaseAction(_utilityService, positions[position]);
            }
        }

        public List<TableInput> ReturnPositionsWhichNeedToBeUpdated(Komponenty.TreeList.ContainerListView clv)
        {
            var table = _utilityService.GetSimpleListOfTableInput(clv);
            return _utilityService.ReturnInvalidPositions(table);
        }
    }
}
