using System;
using System.Linq;

namespace SelroTro.DostawyZwroty.ManageInboundSupply.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// The attribute of type T on the enum value's field, e.g. its DescriptionAttribute; null
        /// when the value has none.
        /// </summary>
        public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
        {
            var member = enumVal.GetType().GetMember(enumVal.ToString()).FirstOrDefault();
            return member?.GetCustomAttributes(typeof(T), false).OfType<T>().FirstOrDefault();
        }
    }
}
