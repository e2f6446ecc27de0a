/*
 * Declares asynchronously building delivery analytics rows for one заказчикId and year, as a
 * never-null collection of non-null items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Domain.Контракты;
using Costs.Domain.ОУ;
using JetBrains.Annotations;

namespace Costs.Domain.Аналитики.Поставки;

public interface IАналитикаПоПоставкамService
{
    [ItemNotNull]
    [NotNull]
    Task<ICollection<АналитикаПоПоставкеDto>> GetRowsAsync(int заказчикId, int year);
}
