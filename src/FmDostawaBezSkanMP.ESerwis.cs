using SelroTro.DostawyZwroty.ManageInboundSupply;
using SelroTro.DostawyZwroty.ManageInboundSupply.Contracts;
using SelroTro.DostawyZwroty.ManageInboundSupply.Helpers;
using SelroTro.DostawyZwroty.ManageInboundSupply.Validation;
using SelroTro.Komponenty.TreeList;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.DostawyZwroty;
using SelroTro.DostawyZwroty.Helpers;
using SelroTro.Artykuly;
using SelroTro.Dokumenty;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.UslugiZewnetrzne;
using SelroTro.WydrukEtykiet;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;
using SelroTro.MotoDB.InboundManagement.Models;

namespace SelroTro.DostawyZwroty
{
    public partial class FmDostawaBezSkanMP : System.Windows.Forms.Form
    {
		#region UpdateInboundButtons

		/// <summary>
		/// Refreshes the two inbound buttons from the validation status of the delivery. It takes
		/// the PZ number from the first row's CLPozycjaDostawy tag and the position ids of every
		/// row, then enables at most one of the two buttons.
		/// </summary>
		private void UpdateInboundButtons()
		{
			// An empty list leaves both buttons as they were. It also keeps the Items[0] access
			// below from running on an empty list.
			if (clvPozycje.Items.Count == 0)
				return;

			var tableInput = _utilityService.GetSimpleListOfTableInput(clvPozycje);

			CLPozycjaDostawy pzPozycja = clvPozycje.Items[0].Tag as CLPozycjaDostawy;

			string pz = pzPozycja.NumerPZ;

			var positions = tableInput.Select(s => s.PositonId).ToList();

			ValidationResult result = _validation.GetValidationStatus(pz, positions);

			// The status maps to the buttons as follows: NoConfirmPostionsInbound enables only
			// confirmation, NoConfirmedAndNoInbound enables only sending quantities, and
			// IsConfirmedAndPositionsInbound enables neither. Any other status falls through to
			// the else branch, which acts like the first case.
			if (result == ValidationResult.NoConfirmPostionsInbound)
			{
				tsBtPotwierdzDostawe.Enabled = true;
				tsBtPrzeslijIlosci.Enabled = false;
			}
			else if(result == ValidationResult.NoConfirmedAndNoInbound)
			{
				tsBtPotwierdzDostawe.Enabled = false;
				tsBtPrzeslijIlosci.Enabled = true;
			}
			else if (result == ValidationResult.IsConfirmedAndPositionsInbound)
			{
				tsBtPotwierdzDostawe.Enabled = false;
				tsBtPrzeslijIlosci.Enabled = false;
			}
			else
			{
				tsBtPotwierdzDostawe.Enabled = true;
				tsBtPrzeslijIlosci.Enabled = false;
			}
		}
		#endregion


		#region DodajKomentarzIZalecenie

		/// <summary>
		/// Does nothing unless ActivateOnlineInbound returns true. It turns the selected row into a
		/// TableInput and lets the user edit it in a modal dialog. It then saves the result through
		/// the database helper and writes the comment and action back into the row.
		/// </summary>
		private void cmiDodajKomentarzIAkcje_Click(object sender, EventArgs e)
		{
			if (!ActivateOnlineInbound())
				return;

			if (clvPozycje.SelectedItems.Any())
			{
				var input = _utilityService.GetSelectedPositionAsTableInput(clvPozycje);
				// A row without its own document number falls back to the delivery document's
				// number.
				if (string.IsNullOrEmpty(input.DocumentNumber))
					input.DocumentNumber = _dokumentDostawy.Numer;

                FmEditTablePosition fm = new FmEditTablePosition(input);
                fm.ShowDialog();

                // Nothing is stored or shown when the dialog was canceled.
                if (fm.Canceled)
                    return;
                input = fm.ReturnObject();

                _dbHelper.PerformDatabaseAction(_utilityService, input);                 
				UpdateCommentAndActionOnScreen(input);
			}
			else
			{
				OnScreenMessages.ShowInformationMessageAboutSelectedItems();
			}
		}
		/// <summary>
		/// Writes to the first selected row, so a selection must still exist. The click handler
		/// checks that before calling this. The action is shown through
		/// DiffActionLabel.DiffActionPL rather than as the raw value.
		/// </summary>
		private void UpdateCommentAndActionOnScreen(TableInput input)
		{
			ContainerListViewItem i = clvPozycje.SelectedItems[0];
			i.SubItems[(int)KolumnyDostawyZwroty.Komentarz].Text = input.Comments;
			i.SubItems[(int)KolumnyDostawyZwroty.Akcja].Text = DiffActionLabel.DiffActionPL(input.Action);
		}
		#endregion


		#region Brakuje

		private void tsBListaBrakow_Click(object sender, EventArgs e)
		{
			FillMissingComments();
		}

		#endregion

		#region BtFunctions

		/// <summary>
		/// Sends the list's quantities together with the supplier invoice number. A null response
		/// stops here without refreshing the buttons. All positions are written to the database
		/// only when ValidateUploadMessageResult returns false for the response's error message.
		/// The buttons are refreshed afterwards.
		/// </summary>
		private void tsBtPrzeslijIlosci_Click(object sender, EventArgs e)
		{
			if (!ActivateOnlineInbound())
				return;

			var response = _inboundManager.NotifyExternalServiceAboutInbound(clvPozycje, _dokumentDostawy.Numer_FaktDost);

			if (response == null)
				return;

			if (!_validation.ValidateUploadMessageResult(response.ErrorMessage))
			{
				_dbHelper.PerformActionOnDBForAllPositions(_utilityService.GetAllPositionsAsTableInputList(clvPozycje));
			}

			UpdateInboundButtons();
		}


		/// <summary>
		/// Confirmation takes two calls: the same quantity notification as the send button, then a
		/// ConfirmDocument for the invoice number. Only after both succeed are all positions saved
		/// with the extra flag set to true and the button disabled. Every failure path returns
		/// early and leaves the button enabled.
		/// </summary>
		private void tsBtPotwierdzDostawe_Click(object sender, EventArgs e)
		{
			if (!ActivateOnlineInbound())
				return;

			var deliveryConfirmDraftResponse= _inboundManager.NotifyExternalServiceAboutInbound(clvPozycje, _dokumentDostawy.Numer_FaktDost);
			
			if (deliveryConfirmDraftResponse == null)
				return;

			// A null ErrorMessage gives a null length, and null > 1 is false, so the flow
			// continues. A one-character message also continues.
			if (deliveryConfirmDraftResponse.ErrorMessage?.Length > 1)
			{
				OnScreenMessages.ShowConfirmMessageFail();
				return;
			}

			var confirmInboundResult = _inboundManager.ConfirmInboundInExternalService(new ConfirmDocument
			{
				DocumentNumber = _dokumentDostawy.Numer_FaktDost
			});

			if (_validation.ValidateConfirmMessage(confirmInboundResult))
			{
				_dbHelper.PerformActionOnDBForAllPositions(_utilityService.GetAllPositionsAsTableInputList(clvPozycje), true);
			}
			else
			{
				OnScreenMessages.ShowConfirmMessageFail();
				return;
			}

			tsBtPotwierdzDostawe.Enabled = false;
		}

		#endregion

		#region Przyjecie w sprawdzeniu

		private void btnConfirmArticleDuringChecking_Click(object sender, EventArgs e)
		{
			PrzyjeciePodczasSprawdzania();
		}

		/// <summary>
		/// Asks the user first, and answering No changes nothing. Both modes and the document flag
		/// are set before UtworzPZ(true, true) runs. A result of 'o' refreshes the delivery data
		/// and permissions. Any other result puts the scan and form modes back and leaves the panel
		/// hidden.
		/// </summary>
		private void PrzyjeciePodczasSprawdzania()
		{
			if (MessageBox.Show("Czy chcesz przyjmować pozycje na stan podczas sprawdzania?\nZostanie stworzony dokument Pz.", 
				"Przyjmowanie podczas sprawdzania", MessageBoxButtons.YesNo) == DialogResult.No)
				return;

			_trybFormatki = Tryb.PRZYJECIE_PODCZAS_SPRAWDZANIA;
			_trybSkanowania = TrybSkanowania.AktualizujPozycjeDostawy;
			_dokumentDostawy.PrzyjmowanieWTrakcieDostawy = true;

			if (UtworzPZ(true,true) == 'o')
			{
				WypelnijDaneDostawy();
				UstawUprawnienia();
			}
			else
			{
				_trybSkanowania = TrybSkanowania.NieAktywne;
				_trybFormatki = Tryb.EDYCJA_PELNA;
				return;
			}

			// Only reached after a successful PZ. The red label marks the mode, and disabling the
			// button keeps the mode from being entered again.
			pPZ.Visible = true;
			lbPzOpis.ForeColor = Color.Red;
			lbPzOpis.Text = "Dostawa przyjmowana podczas sprawdzania";
			btnConfirmArticleDuringChecking.Enabled = false;
		}
		#endregion


		/// <summary>
		/// The designer components container is released only when disposing is true. The base form
		/// is disposed in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
