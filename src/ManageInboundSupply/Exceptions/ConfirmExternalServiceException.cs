/*
 * Exception carrying a fixed Polish message, created with no arguments.
 */
namespace SelroTro.DostawyZwroty.ManageInboundSupply.Exceptions
{
	using System;

	public class ConfirmExternalServiceException : Exception
	{

		public ConfirmExternalServiceException() : base("Próbowano przekazać pusty numer dokumentu do zewnętrznego serwisu"){}
	}
}
