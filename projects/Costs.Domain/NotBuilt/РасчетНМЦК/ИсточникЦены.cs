/*
 * Where a price came from: unknown (0, the default), КП, or ЕИС.
 */
namespace Costs.Domain.РасчетНМЦК
{
    public enum ИсточникЦены
    {
        Неизвестно = 0,
        ИзКП = 1,
        ИзЕИС = 2,
    }
}
