/*
 * Static helpers that check a TableInput row's user-entered comment and DiffAction, then store
 * both on the row.
 */
#region

using System;
using System.Windows.Forms;
using Microsoft.Win32;
using SelroTro.MotoDB.InboundManagement.Models;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Models;

#endregion

namespace SelroTro.DostawyZwroty.Helpers
{
    public static class WindowsUtility
    {
        public static bool CheckIfAllFieldWereFilled(string tb,DiffAction action, TableInput myObject)
        {
            
            // Mismatched Qty and DocQty require an action other than None: Qty 5, DocQty 7 with
            // None fails.
            if (( myObject.Qty!= myObject.DocQty) && action == DiffAction.None)
            {
                return false;
            }

            // An empty comment fails even when the quantities match, and a null tb throws here.
            if (tb.Length == 0)
            {
                return false;
            }

             return true;
        }

        public static void SetDataIntoObject(TableInput myObject  , string comment,DiffAction action )
        {
            myObject.Comments = comment;
            myObject.Action = action;
           
        }
    }
}
