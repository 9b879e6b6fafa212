/*
 * Contract for a round trip between a ContainerListView and TableInput rows: build the inputs from
 * the view, check that they are complete, then write comments and actions back using an
 * IDictionary<string,int>.
 */
using SelroTro.Komponenty.TreeList;
using System.Collections.Generic;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Contracts
{
    public interface IFormHelpers
    {
        List<TableInput> PrepareDataForTableManagementWindow(ContainerListView clv);

        bool AreAllDataNeededWereProvided(List<TableInput> inputs);

        void UpdateMainListViewByNewCommentAndAction(List<TableInput> inputs , ContainerListView clv,
            IDictionary<string,int> keyValues);
         
    }
}
