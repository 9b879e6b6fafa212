// Stand-in for the maker's SelroTro.Ogolne.Abstractions.BasePrice: the repository the base-price
// queries read from (ZWDostawa implements it).
namespace SelroTro.Ogolne.Abstractions.BasePrice
{
    public interface IBasePriceQueryRepository { }
}
