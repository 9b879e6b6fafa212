// Stand-in for the maker's SelroTro.ModulBazowy module registry: what the shell hands a module's
// window as its Tag. The module list of the shell is not rebuilt; each module is known by its name.
using System.Collections.Generic;

namespace SelroTro.ModulBazowy
{
    public static class CLModuly
    {
        public static Dictionary<string, object> ListaModulow { get; } = new Dictionary<string, object>
        {
            { "Artykuly", "Artykuly" }, { "Kontrahent", "Kontrahent" }
        };
    }
}
