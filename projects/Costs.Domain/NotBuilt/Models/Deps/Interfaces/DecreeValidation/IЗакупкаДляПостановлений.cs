/*
 * Gathers what a decree check reads about a purchase: whether it was cancelled, its contract, how
 * it was run and planned, its customer, and the basis for a single-supplier contract. Every member
 * is get-only, so checks only read purchase data through it.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IЗакупкаДляПостановлений
    {
        bool ЗакупкаОтменена { get; }
        IКонтрактДляПостановлений Контракт { get; }
        IПроведениеЗакупкиДляПостановлений ПроведениеЗакупки { get; }
        IПланированиеЗакупкиДляПостановлений ПланированиеЗакупки { get; }
        IЗаказчикДляПостановлений Заказчик { get; }
        ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕП { get; }
    }
}
