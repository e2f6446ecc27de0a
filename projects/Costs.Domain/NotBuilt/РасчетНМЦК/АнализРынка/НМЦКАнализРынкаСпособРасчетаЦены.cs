/*
 * Ways to derive a price in market analysis: average or minimum.
 */
namespace Costs.Domain.РасчетНМЦК.АнализРынка
{
    public enum НМЦКАнализРынкаСпособРасчетаЦены
    {
        Среднее,
        Минимум,
    }
}
