/*
 * Price methods for medical devices: weighted average, average or minimum.
 */
namespace Costs.Domain.РасчетНМЦК.МедИзделия
{
    public enum НМЦКМедИзделияСпособРасчетаЦены
    {
        Средневзвешенная,
        Среднее,
        Минимум,
    }
}
