/*
 * Moves data between the main ContainerListView and a list of TableInput records. Rows are read
 * into records, and only records whose delivered quantity differs from the document quantity are
 * kept. A check confirms that each kept record has a comment and a non-default action. The
 * comments and actions are then written back onto the list view rows with the same ordinal number.
 * Reading picks cells by the enum member's numeric value. Writing looks up each column index in a
 * dictionary keyed by the enum member's Description, so both mappings must agree.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using static SelroTro.DostawyZwroty.ManageInboundSupply.Models.ColumnsName;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Helpers
{
	public class FormHelpers : IFormHelpers
	{
		public List<TableInput> PrepareDataForTableManagementWindow(ContainerListView clv)
		{
			var inputs = new List<TableInput>();
			foreach (ContainerListViewItem item in clv.Items)
			{
				inputs.Add(new TableInput
				{
					OrdinalNumber = ConvertToInt(item.SubItems[(int)KolumnyDostawyZwroty.Lp].Text),
					Name = item.SubItems[(int)KolumnyDostawyZwroty.Nazwa].Text,
					Prefix = item.SubItems[(int)KolumnyDostawyZwroty.Prefiks].Text,
					Index = item.SubItems[(int)KolumnyDostawyZwroty.Indeks].Text,
					DocQty = ConvertToDouble(item.SubItems[(int)KolumnyDostawyZwroty.IloscDok].Text),
					Qty = ConvertToDouble(item.SubItems[(int)KolumnyDostawyZwroty.IloscDost].Text)
				});
			}
			// Keeps only discrepancy rows: DocQty 5 and Qty 3 is kept, while 5 and 5 is dropped.
			// Text that fails to parse becomes 0, so a row where both quantities fail to parse is
			// dropped too.
			return inputs.Where(w => w.Qty != w.DocQty).ToList();
		}

		public bool AreAllDataNeededWereProvided(List<TableInput> inputs)
		{
			// For an empty list, All returns true for both checks, so the method returns true.
			var allCommented = inputs.Select(s => s.Comments).All(a => !string.IsNullOrEmpty(a));
			var allWithAction = inputs.Select(s => s.Action).All(a => a != default(DiffAction));
			if (allCommented & allWithAction)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// TryParse leaves 0 on failure and parses with the current culture, so decimal separators
		/// follow the machine's settings.
		/// </summary>
		private double ConvertToDouble(string text)
		{
			double result;
			double.TryParse(text, out result);
			return result;
		}

		private int ConvertToInt(string text)
		{
			int result;
			int.TryParse(text, out result);
			return result;
		}

		public void UpdateMainListViewByNewCommentAndAction(List<TableInput> inputs, ContainerListView clv, IDictionary<string, int> dictionary)
		{
			foreach (ContainerListViewItem item in clv.Items)
			{
				int lp;
				// A column Description missing from the dictionary throws KeyNotFoundException. An
				// Lp cell that does not parse gives 0, which matches only a record whose
				// OrdinalNumber is 0.
				int.TryParse(item.SubItems[dictionary[EnumHelper.GetAttributeOfType<DescriptionAttribute>(Models.ColumnsName.KolumnyDostawyZwroty.Lp).Description]].Text, out lp);
				// If several records share an ordinal number, the first one wins.
				var input = inputs.FirstOrDefault(f => f.OrdinalNumber == lp);
				if (input != null)
				{
					item.SubItems[dictionary[EnumHelper.GetAttributeOfType<DescriptionAttribute>(Models.ColumnsName.KolumnyDostawyZwroty.Komentarz).Description]].Text = input.Comments;
					item.SubItems[dictionary[EnumHelper.GetAttributeOfType<DescriptionAttribute>(Models.ColumnsName.KolumnyDostawyZwroty.Akcja).Description]].Text = DiffActionLabel.DiffActionPL(input.Action);
				}
			}
		}
	}
}
