/*
 * Outcomes that combine whether a document is confirmed with whether its positions are inbound.
 */
#region


#endregion

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Validation
{
    public enum ValidationResult
    {
        IsConfirmed ,
        AllPostionsAreInbound,
        IsConfirmedAndPositionsInbound ,
        NoConfirmedAndNoInbound,
        IsConfirmedNotInbound,
        NoConfirmPostionsInbound


    }
}
