/*
 * Builds and fills the positions list view. SetDefaultValueContainerListView adds eight columns,
 * sets their widths and sort types, and then calls UstawKolumny. FillTable clears the rows and
 * adds one row per TableInput. Columns and subitems are addressed by the integer value of
 * KolumnyDostawyZwroty, so the order of the Add calls in CreateColumns must follow the enum. Each
 * row's Tag holds the CLPozycjaDostawy with the same Lp, which Utility later reads from the
 * selected row.
 */
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System.Collections.Generic;
using System.Linq;
using static SelroTro.DostawyZwroty.ManageInboundSupply.Models.ColumnsName;

namespace SelroTro.DostawyZwroty.ManageInboundSupply
{
    internal class TableManage : ITableManage
    {
        private readonly IFormHelpers _utility;
        /// <summary>
        /// Supplies the localized header texts by message number.
        /// </summary>
        private CLKomunikaty _teksty;

        public TableManage(IFormHelpers utility)
        {
            _teksty = new CLKomunikaty();
            _utility = utility;
        }

        /// <summary>
        /// CreateColumns must run before SetColumnsType, because the latter indexes columns that
        /// must already exist.
        /// </summary>
        public void SetDefaultValueContainerListView(ContainerListView clv)
        {
            CreateColumns(clv);
            SetColumnsType(clv);

            clv.UstawKolumny();
        }

        private void CreateColumns(ContainerListView clv)
        {
            var c = clv.Columns;

            #region Create columns

            // One Add per enum value from Lp to Akcja, in enum order. Nazwa's header comes from a
            // resource instead of CLKomunikaty.
            c.Add(_teksty.ZwrocTekst(655), 50, System.Drawing.ContentAlignment.BottomLeft);
            c.Add(ProfiResource.Nazwa, 200, System.Drawing.ContentAlignment.MiddleLeft);
            c.Add(_teksty.ZwrocTekst(140), 80, System.Drawing.ContentAlignment.MiddleLeft);
            c.Add(_teksty.ZwrocTekst(141), 100, System.Drawing.ContentAlignment.MiddleLeft);
            c.Add(_teksty.ZwrocTekst(610), 80, System.Drawing.ContentAlignment.MiddleCenter);
            c.Add(_teksty.ZwrocTekst(611), 100, System.Drawing.ContentAlignment.MiddleCenter);
            c.Add(_teksty.ZwrocTekst(498), 100, System.Drawing.ContentAlignment.MiddleCenter);
            c.Add(_teksty.ZwrocTekst(650), 100, System.Drawing.ContentAlignment.MiddleCenter);

            #endregion Create columns
        }

        private void SetColumnsType(ContainerListView clv)
        {
            var c = clv.Columns;

            #region Settings

            // Equal minimum and maximum widths pin the Lp column at the 50 it was created with.
            c[(int)KolumnyDostawyZwroty.Lp].MinimumWidth = 50;
            c[(int)KolumnyDostawyZwroty.Lp].MaximumWidth = 50;

            // Lp sorts as an integer and the quantities as numbers, so "10" sorts after "9" rather
            // than before it.
            c[(int)KolumnyDostawyZwroty.Lp].SortDataType = Komponenty.TreeList.SortDataType.Integer;
            c[(int)KolumnyDostawyZwroty.Prefiks].SortDataType = Komponenty.TreeList.SortDataType.String;
            c[(int)KolumnyDostawyZwroty.Indeks].SortDataType = Komponenty.TreeList.SortDataType.String;
            c[(int)KolumnyDostawyZwroty.Nazwa].SortDataType = Komponenty.TreeList.SortDataType.String;
            c[(int)KolumnyDostawyZwroty.IloscDok].SortDataType = Komponenty.TreeList.SortDataType.Number;
            c[(int)KolumnyDostawyZwroty.IloscDost].SortDataType = Komponenty.TreeList.SortDataType.Number;
            c[(int)KolumnyDostawyZwroty.Komentarz].SortDataType = Komponenty.TreeList.SortDataType.String;
            c[(int)KolumnyDostawyZwroty.Akcja].SortDataType = Komponenty.TreeList.SortDataType.String;

            #endregion Settings
        }

        public void FillTable(List<TableInput> data, ContainerListView clv, List<CLPozycjaDostawy> positionList)
        {
            // Clearing first makes FillTable a full replace, not an append.
            clv.Items.Clear();
            foreach (TableInput item in data)
            {
                // SingleOrDefault leaves the Tag null when no position has this Lp, and throws
                // when two positions share it.
                var position = positionList.Where(w => w.Lp == item.OrdinalNumber).SingleOrDefault();
                AddRow(clv, item, position);
            }
        }

        private ContainerListViewItem AddRow(ContainerListView clv, TableInput data, CLPozycjaDostawy position)
        {
            ContainerListViewItem li = clv.Items.Add("");
            li.Tag = position;
            // Utility reads this id back as TableInput.PositonId.
            li.Id = data.Id; // not visible in GUI
            li.SubItems[(int)KolumnyDostawyZwroty.Lp].Text = data.OrdinalNumber.ToString();
            li.SubItems[(int)KolumnyDostawyZwroty.Nazwa].Text = data.Name;
            li.SubItems[(int)KolumnyDostawyZwroty.Prefiks].Text = data.Prefix;
            li.SubItems[(int)KolumnyDostawyZwroty.Indeks].Text = data.Index;
            // Quantities are written with the current culture, and Utility parses them back with
            // double.TryParse, which also uses the current culture.
            li.SubItems[(int)KolumnyDostawyZwroty.IloscDok].Text = data.DocQty.ToString();
            li.SubItems[(int)KolumnyDostawyZwroty.IloscDost].Text = data.Qty.ToString();
            li.SubItems[(int)KolumnyDostawyZwroty.Komentarz].Text = data.Comments;
            // The action is shown as its label text, and ConvertDataIntoManageableList turns that
            // text back into a DiffAction with GetDiffAction.
            li.SubItems[(int)KolumnyDostawyZwroty.Akcja].Text = MotoDB.InboundManagement.Models.DiffActionLabel.DiffActionPL(data.Action);

            return li;
        }
    }
}
