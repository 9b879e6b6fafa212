/*
 * Exception whose fixed Polish message ends with the line count passed to the constructor.
 */
using System;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Exceptions
{
   public class NotifyExternalServiceException: Exception
    {
        public NotifyExternalServiceException(int number) : base($"Wystąpił błąd podczas walidacji danych pobranych z formularza. Ilość linijek {number}")
        {
        }
    }
}
