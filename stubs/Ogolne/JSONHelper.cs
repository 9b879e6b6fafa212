// Stand-in for the maker's SelroTro.Ogolne JSON helper (the user's e-service access data).
using System.Web.Script.Serialization;
using SelroTro.ObiektyDanych;

namespace SelroTro.Ogolne
{
    public static class JSONHelper
    {
        public static DaneDostepoweSA ToObject(string json) => json.ToObject<DaneDostepoweSA>();

        public static T ToObject<T>(this string json) => new JavaScriptSerializer().Deserialize<T>(json);
    }
}
