// Stand-in for the maker's SelroTro.MotoCls: a warehouse location that returned goods go back to.
namespace SelroTro.MotoCls
{
    public class LokalizacjaZwroty
    {
    }
}
