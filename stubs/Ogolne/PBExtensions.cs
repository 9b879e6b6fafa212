// Stand-in for the maker's SelroTro.Ogolne conversion extensions.
using System;
using System.Globalization;

namespace SelroTro.Ogolne
{
    public static class PBExtensions
    {
        /// <summary>Numbers, or text with a comma or dot as the decimal separator and spaces as group separators; anything else is 0.</summary>
        public static decimal ToDecimal(this object o)
        {
            if (o == null || o is DBNull) return 0m;
            if (o is IConvertible && !(o is string)) return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
            decimal d;
            string s = o.ToString().Replace(" ", "").Replace("\u00a0", "").Replace(',', '.');
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        public static int ToInt(this object o) => (int)ToDecimal(o);

        public static bool IsNotEmpty(this string s) => !string.IsNullOrEmpty(s);

        /// <summary>A quantity without trailing zeros: 2.000 shows as 2, 2.500 as 2.5.</summary>
        public static string ToStringIlosc(this decimal d) => (d / 1.000000000000000000000000000000000m).ToString();
    }
}
