// Stand-in for the maker's SelroTro.ObiektyDanych.BasePrice query service; the module only creates it.
using SelroTro.Ogolne.Abstractions.BasePrice;

namespace SelroTro.ObiektyDanych.BasePrice
{
    public interface IBasePriceQueryService { }

    public class BasePriceQueryService : IBasePriceQueryService
    {
        private readonly IBasePriceQueryRepository _repository;
        public BasePriceQueryService(IBasePriceQueryRepository repository) { _repository = repository; }
    }
}
