/*
 * Shows the user fixed Polish messages through one shared CLKomunikaty instance. Each method
 * passes one message to either Informacja or Uwaga. Only ShowUploadMessage takes input:
 * caller-supplied error text appended to its message.
 */
using SelroTro.Ogolne;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Helpers
{
	public static class OnScreenMessages
	{
		private static CLKomunikaty _teksty = new CLKomunikaty();

		public static void ShowConfirmMessageSuccess()
		{
			_teksty.Informacja("Dostawa została zgłoszona.");
		}
		public static void ShowConfirmMessageFail()
		{
			_teksty.Informacja("Nie udało się zgłosić dostawy poprawnie.");
		}

		/// <summary>
		/// The error text is concatenated right after the fixed text with no separator added. A
		/// null error leaves just the fixed text.
		/// </summary>
		public static void ShowUploadMessage(string error)
		{
			_teksty.Informacja("Podczas zgłaszania pozycji wystąpił błąd " + error);
		}
		public static void WarningAboutCommentAndActionLack()
		{
			_teksty.Uwaga("Nie wszystkie wymagane pozycje otrzymały komentarz i status.");
		}
		public static void ShowWarningAboutPositions()
		{
			_teksty.Uwaga("Żadna z pozycji przypisanych do dokumentu dostawy nie została jeszcze przyjęta na stan");
		}
		public static void ShowInformationMessage()
		{
			_teksty.Informacja("Ten dokument nie posiada braków.");
		}
		public static void ShowInformationMessageAboutSelectedItems()
		{
			_teksty.Informacja("Należy zaznaczyć pozycje.");
		}
	}
}
