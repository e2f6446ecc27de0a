/*
 * Declares two contracts over Закупка. The first returns DTO rows chosen by filter, column set and
 * current year, and maps contract ids to Закупка ids. The second adds full entity queries, links
 * to plan positions, financial usage totals for a заказчикId and year, application validation,
 * saving, and a dependency lookup by id.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain.Interfaces
{
    public interface IЗакупкаDtoService
    {
        [Pure]
        [ItemNotNull]
        IList<ЗакупкаDto> GetDtoAll(
            ЗакупкаDtoFilter filter,
            ЗакупкаDtoProperties columns,
            int текущийГод);

        [Pure]
        [ItemNotNull]
        IList<int> GetЗакупкиIdsByContractIds(
            IEnumerable<int> контрактIds);
    }

    public interface IЗакупкаService : IEntityService<Закупка>
    {
        /// <summary>
        /// The filter may be null, and the items of the returned list are never null.
        /// </summary>
        [Pure]
        [ItemNotNull]
        IList<Закупка> GetAll([CanBeNull] ЗакупкаGetAllFilter filter);
        
        [Pure]
        [ItemNotNull]
        IList<СвязьИзвещенияСПозициейПГ> GetСвязиИзвещенияСПозициейПГ([CanBeNull] ЗакупкаGetAllFilter filter);

        [Pure]
        [NotNull]
        Domain.ПГ20.ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(int заказчикId, int year);

        /// <summary>
        /// Валидации приложения
        /// </summary>
        [Pure]
        [NotNull]
        Domain.СообщенияВалидации.CostsValidationResults CostsValidate(Закупка закупка);

        /// <summary>
        /// Сохранение закупки
        /// </summary>
        ЗакупкаServiceResult Save(Закупка закупка, bool ignoreWarnings);

        /// <summary>
        /// (в том числе) Лимиты, Рсчета, Уточнения
        /// </summary>
        [Pure]
        [NotNull]
        IList<DependencyChain> GetDependencies(int id);
    }
}
