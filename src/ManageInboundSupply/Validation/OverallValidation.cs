/*
 * Runs the checks the inbound form needs: whether rows with differing quantities are complete,
 * which rows can be edited, the document's confirmation and booking state, and how to read upload
 * and confirmation replies. Row data comes from Utility's list-view reader. Store checks go
 * through ILocalServiceManager and Utility.CheckIfAllPositionsWereInbound.
 */
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.Komponenty.TreeList;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Validation
{
    public class OverallValidation
    {
        private ILocalServiceManager _localServiceManager;
        private Utility _utilityService;

        public OverallValidation(ILocalServiceManager localServiceManager, Utility utilityService)
        {
            _localServiceManager = localServiceManager;
            _utilityService = utilityService;
        }

        /// <summary>
        /// Keeps only rows whose quantities differ before delegating, so rows with equal quantities
        /// never fail the check, and a table with no differences passes.
        /// </summary>
        public bool AreAllInconsistentPositionsHaveCommentAndAction(List<TableInput> positionItems)
        {
            return _utilityService
                .AreAllInconsistentPositionsHaveCommentAndAction(positionItems
                                                                            .Where(w => w.Qty != w.DocQty)
                                                                            .ToList());
        }

        public List<TableInput> GetPosition(ContainerListView clvPosition)
        {
            return _utilityService.GetSimpleListOfTableInput(clvPosition);
        }

        /// <summary>
        /// Only rows with differing quantities are offered for editing. Example: DocQty 6 with Qty
        /// 6 is left out.
        /// </summary>
        public List<TableInput> GetPositionToEdit(ContainerListView clvPosition)
        {
            return GetPosition(clvPosition)
                .Where(a => a.DocQty != a.Qty)
                .ToList();
        }

        /// <summary>
        /// Both checks always run, and the four branches cover every pair of results, so the
        /// closing throw is not reached. Example: a confirmed document with one requested position
        /// missing from the store gives IsConfirmedNotInbound.
        /// </summary>
        public ValidationResult GetValidationStatus(string docNumber, List<int> positions)
        {
            #region Utility logic
            var resultDoc = IsConfirmed(docNumber);
            var resultPositions = AreAllInbound(positions);
            #endregion Utility logic

            if (resultDoc && !resultPositions)
                return ValidationResult.IsConfirmedNotInbound;

            if (resultDoc && resultPositions)
                return ValidationResult.IsConfirmedAndPositionsInbound;

            if (!resultDoc && resultPositions)
                return ValidationResult.NoConfirmPostionsInbound;

            if (!resultDoc && !resultPositions)
                return ValidationResult.NoConfirmedAndNoInbound;

            throw new ArgumentOutOfRangeException("Walidacja nie powiodła się");
        }

        /// <summary>
        /// True means an error text came back. Null or empty gives false, and any other string
        /// gives true.
        /// </summary>
        public bool ValidateUploadMessageResult(string error)
        {
            if (string.IsNullOrEmpty(error))
                return false;

            return error.Length > 0;
        }

        /// <summary>
        /// CompleteConfirmation and AlreadyConfirmed give true, CriticalFailed and ReceiverError
        /// give false, and any other status throws ArgumentOutOfRangeException.
        /// </summary>
        public bool ValidateConfirmMessage(ConfirmResopnse result)
        {
            if (result == ConfirmResopnse.CompleteConfirmation || result == ConfirmResopnse.AlreadyConfirmed)
                return true;

            if (result == ConfirmResopnse.CriticalFailed || result == ConfirmResopnse.ReceiverError)
                return false;

            throw new ArgumentOutOfRangeException("Otrzymano nie rozpoznawalny status: " + result.ToString());
        }

        #region Helpers

        private bool IsConfirmed(string docNumber)
        {
            // A null or empty document number counts as not confirmed without asking the store.
            if (string.IsNullOrEmpty(docNumber))
                return false;

            return _localServiceManager.IsDocumentConfirmed(docNumber);
        }

        private bool AreAllInbound(List<int> positions)
        {
            return _utilityService.CheckIfAllPositionsWereInbound(positions);
        }

        #endregion Helpers
    }
}
