/*
 * Moves position data between the list view, TableInput rows and the InboundSupply objects used by
 * the local service. Rows are read by mapping header texts to display indexes
 * (GetPositionsDictionary) and then finding each column by its enum Description
 * (ConvertDataIntoManageableList). ReturnInboundSupplyObject builds a payload for a whole
 * document. ConvertTableInputIntoInboundSupply builds one for a single position. The other methods
 * check that rows whose quantities differ carry a comment and an action, and that the requested
 * positions are booked in the local store.
 */
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.DostawyZwroty.ManageInboundSupply.Helpers;
using SelroTro.DostawyZwroty.ManageInboundSupply.Models;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.InboundManagement;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace SelroTro.DostawyZwroty.ManageInboundSupply
{
    public class Utility
    {
        private readonly ILocalServiceManager _localService;
        /// <summary>
        /// The UserId in ReturnInboundSupplyObject comes from this instance.
        /// ConvertTableInputIntoInboundSupply reads CLUzytkownik.Uzytkownik instead.
        /// </summary>
        private readonly CLUzytkownik _user;

        public Utility(IInboundService service, ILocalServiceManager localService)
        {
            _localService = localService;
            _user = new CLUzytkownik();
        }

        /// <summary>
        /// Every column except NumerPz is read through the dictionary indexer, so a header text
        /// missing from the dictionary throws KeyNotFoundException. Lp goes through Convert.ToInt32
        /// and throws on text that is not a number. Quantities that fail to parse become 0. The
        /// Action text is turned back into a DiffAction with GetDiffAction.
        /// </summary>
        public List<TableInput> ConvertDataIntoManageableList(ContainerListView clv, IDictionary<string, int> dictionary)
        {
            var list = new List<TableInput>();

            foreach (ContainerListViewItem item in clv.Items)
            {
                // The same for every row: whether a NumerPz header exists decides whether
                // DocumentNumber is read or left empty.
                var doc = ColumnsName.KolumnyDostawyZwroty.NumerPz.GetAttributeOfType<DescriptionAttribute>().Description;
                var isPresent = dictionary.TryGetValue(doc, out int columnId);

                /*
                   0 => Lp.,
                   1 => Nazwa,
                   2 => Prefiks,
                   3 => Indeks,
                   4 => Ilość na dok,
                   5 => Ilość w dost,
                   6 => Komentarz,
                   7 => Akcja docelowa pozycja LZ,
                   8 => Numer PZ,
                 */
                list.Add(new TableInput
                {
                    OrdinalNumber = Convert.ToInt32(item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.Lp.GetAttributeOfType<DescriptionAttribute>().Description]].Text),
                    Name = item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.Nazwa.GetAttributeOfType<DescriptionAttribute>().Description]].Text,
                    Prefix = item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.Prefiks.GetAttributeOfType<DescriptionAttribute>().Description]].Text,
                    Index = item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.Indeks.GetAttributeOfType<DescriptionAttribute>().Description]].Text,

                    DocQty = ConvertToDouble(item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.IloscDok.GetAttributeOfType<DescriptionAttribute>().Description]].Text),
                    Qty = ConvertToDouble(item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.IloscDost.GetAttributeOfType<DescriptionAttribute>().Description]].Text),
                    Comments = item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.Komentarz.GetAttributeOfType<DescriptionAttribute>().Description]].Text,
                    DocumentNumber = isPresent ? item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.NumerPz.GetAttributeOfType<DescriptionAttribute>().Description]].Text : "",
                    Action = item.SubItems[dictionary[ColumnsName.KolumnyDostawyZwroty.Akcja.GetAttributeOfType<DescriptionAttribute>().Description]].Text.GetDiffAction(),
                    PositonId = item.Id
                });
            }
            return list;
        }

        /// <summary>
        /// Rows with exactly equal quantities are forced to STD. A row whose quantities differ but
        /// whose action is still STD shows a warning and stops the build with null. Example: DocQty
        /// 5 with Qty 5 becomes STD. DocQty 5 with Qty 3 and action STD gives the warning and null.
        /// Otherwise every row becomes one DraftItemsToSave with its delivered quantity as
        /// ConfirmedQuantity.
        /// </summary>
        public InboundSupply ReturnInboundSupplyObject(ContainerListView clv, string dokNumber)
        {
            var positions = GetInboundedPositionsFromDB(clv);

            if (positions == null)
            {
                return null;
            }

            foreach (var item in positions)
            {
                // This is an exact double comparison, so 2.0 against 2.0000001 counts as a
                // difference.
                if (item.Qty == item.DocQty)
                {
                    item.Action = DiffAction.STD;
                    continue;
                }

                if (item.Action == DiffAction.STD)
                {
                    Helpers.OnScreenMessages.WarningAboutCommentAndActionLack();
                    return null;
                }
            }

            var items = new List<InboundSupply.DraftItemsToSave>();

            var inboundSupply = new InboundSupply
            {
                DocumentNumber = dokNumber,
                UserId = _user.Uzyt_id
            };

            positions.ForEach(f =>
            {
                items.Add(new InboundSupply.DraftItemsToSave
                {
                    Index = f.Index,
                    Prefix = f.Prefix,
                    ConfirmedQuantity = f.Qty,
                    Comments = f.Comments,
                    DiffAction = f.Action
                });
            });

            inboundSupply.ItemsToSaves = items.ToList();

            return inboundSupply;
        }

        /// <summary>
        /// Asks the store for the given ids and compares the result with them in ComparePositions.
        /// </summary>
        public bool CheckIfAllPositionsWereInbound(List<int> positions)
        {
            var onStock = _localService.GetInboundedPositions(positions);
            return ComparePositions(positions, onStock);
        }

        /// <summary>
        /// Checks every row it is given, so callers pass only rows whose quantities differ, as
        /// OverallValidation does. Either an empty comment or the STD action fails the check, and
        /// an empty list passes.
        /// </summary>
        public bool AreAllInconsistentPositionsHaveCommentAndAction(List<TableInput> positions)
        {
            foreach (var position in positions)
            {
                if (position.Comments.Length == 0)
                {
                    return false;
                }
                if (position.Action == DiffAction.STD)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Example: DocQty 4, Qty 2, a comment and action STD is kept. The same row with a non-STD
        /// action is dropped. Rows with equal quantities are never kept.
        /// </summary>
        public List<TableInput> ReturnInvalidPositions(List<TableInput> positions)
        {
            return positions
                .Where(w => w.Qty != w.DocQty)
                .Where(o => o.Comments.Length == 0 || o.Action == DiffAction.STD)
                .ToList();
        }

        /// <summary>
        /// Wraps one row as a one-item InboundSupply. DatabaseHelper uses this shape both for the
        /// lookup and for the save or update.
        /// </summary>
        public InboundSupply ConvertTableInputIntoInboundSupply(TableInput originalInput)
        {
            return new InboundSupply
            {
                Id = originalInput.Id,
                DocumentNumber = originalInput.DocumentNumber,
                Confirmed = originalInput.Confirmed,
                UserId = CLUzytkownik.Uzytkownik.Uzyt_id,
                ItemsToSaves = new List<InboundSupply.DraftItemsToSave>
                {
                    new InboundSupply.DraftItemsToSave
                    {
                        PositionId = originalInput.PositonId,
                        Comments = originalInput.Comments,
                        DiffAction = originalInput.Action,
                        ConfirmedQuantity = originalInput.Qty,
                        Index = originalInput.Index,
                        Prefix = originalInput.Prefix
                    }
                }
            };
        }

        /// <summary>
        /// Reads all rows, then picks the one whose OrdinalNumber equals the Lp of the first
        /// selected row's Tag. This throws when nothing is selected, when the Tag is not a
        /// CLPozycjaDostawy, or when no row matches. DocumentNumber is then taken from the Tag's
        /// NumerPZ.
        /// </summary>
        public TableInput GetSelectedPositionAsTableInput(ContainerListView clv)
        {
            var columnDict = GetPositionsDictionary(clv);
            var tables = ConvertDataIntoManageableList(clv, columnDict);

            var id = (clv.SelectedItems[0].Tag as CLPozycjaDostawy).Lp;
            var tab = tables.FirstOrDefault(f => f.OrdinalNumber == id);
            tab.DocumentNumber = (clv.SelectedItems[0].Tag as CLPozycjaDostawy).NumerPZ;
            return tab;
        }

        public List<TableInput> GetAllPositionsAsTableInputList(ContainerListView clv)
        {
            var columnDict = GetPositionsDictionary(clv);
            return ConvertDataIntoManageableList(clv, columnDict);
        }

        /// <summary>
        /// Keys are header texts and values are DisplayIndex, so subitems are looked up by each
        /// column's current display position. Two columns with the same header text make Add throw.
        /// </summary>
        public IDictionary<string, int> GetPositionsDictionary(ContainerListView clvPositions)
        {
            var dict = new Dictionary<string, int>();

            foreach (ContainerListViewColumnHeader header in clvPositions.Columns)
            {
                dict.Add(header.Text, header.DisplayIndex);
            }

            return dict;
        }

        /// <summary>
        /// Returns true only when both lists are non-empty, their counts are equal and each
        /// requested id appears in onStock. Example: ids [3, 7] against stock ids [7, 3] gives
        /// true. Against [3] it gives false.
        /// </summary>
        private bool ComparePositions(List<int> positions, List<DocumentPosition> onStock)
        {
            if (positions.Count == 0 || onStock.Count == 0)
            {
                return false;
            }

            if (positions.Count != onStock.Count)
            {
                return false;
            }

            for (int index = 0; index < positions.Count; index++)
            {
                if (!onStock.Exists(e => e.Id == positions[index]))
                {
                    return false;
                }
            }

            return true;
        }

        public List<TableInput> GetSimpleListOfTableInput(ContainerListView clv)
        {
            var dict = GetPositionsDictionary(clv);
            var list = ConvertDataIntoManageableList(clv, dict);

            return list;
        }

        /// <summary>
        /// An empty table throws ArgumentNullException instead of returning, so callers get rows or
        /// an exception. The rows returned are the ones read from the view.
        /// </summary>
        private List<TableInput> GetInboundedPositionsFromDB(ContainerListView clv)
        {
            var list = GetSimpleListOfTableInput(clv);
            if (list == null || list.Count == 0)
            {
                throw new ArgumentNullException("lista przyjętych z formularza dostawy jest pusta");
            }

            _localService.GetInboundedPositions(list.Select(s => s.PositonId).ToList());

            return list;
        }

        /// <summary>
        /// Keeps, in the order of positions, the first original row for each stored position id. It
        /// throws ArgumentException when none match. The DocNumber of the first stored position is
        /// copied into every kept row.
        /// </summary>
        private List<TableInput> PairPositions(List<DocumentPosition> positions, List<TableInput> original)
        {
            List<TableInput> list = new List<TableInput>();
            foreach (var item in positions)
            {
                if (original.Exists(e => e.PositonId == item.Id))
                {
                    list.Add(original.FirstOrDefault(f => f.PositonId == item.Id));
                }
            }

            if (list.Count == 0)
            {
                throw new ArgumentException("Żadna pozycja z dokumentu nie została jeszcze przyjęta");
            }

            AddDocumentNumber(list, positions[0]);

            return list;
        }

        private void AddDocumentNumber(List<TableInput> tables, DocumentPosition number)
        {
            if (number != null && tables.Count > 0)
                tables.ForEach(f => f.DocumentNumber = number.DocNumber);
        }

        #region Helpers

        /// <summary>
        /// When parsing fails, TryParse leaves the out value at zero, so bad or empty text becomes
        /// 0.
        /// </summary>
        private int ConvertToInt(string text)
        {
            _ = int.TryParse(text, out int result);
            return result;
        }

        private double ConvertToDouble(string text)
        {
            _ = double.TryParse(text, out double result);
            return result;
        }

        #endregion Helpers
    }
}
