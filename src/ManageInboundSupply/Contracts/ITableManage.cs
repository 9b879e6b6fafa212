/*
 * Contract for a ContainerListView table: reset it to default settings, or fill it from TableInput
 * rows alongside a CLPozycjaDostawy list.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System.Collections.Generic;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Contracts
{
    public interface ITableManage
    {
        void SetDefaultValueContainerListView(ContainerListView clv);
       void FillTable(List<TableInput> data, ContainerListView clv
                ,List<CLPozycjaDostawy> positionList);
    }

    
}
