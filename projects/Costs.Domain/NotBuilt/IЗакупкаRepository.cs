/*
 * Persistence contract for Закупка purchases. Every member runs in a caller-supplied IUnitOfWork
 * except DeleteOrphans, which takes an IUnitOfWorkFactory and an ILog instead. Besides saving,
 * deleting and filtered reads, it covers repeat placements of a purchase, links between notices
 * and plan-schedule positions, financing used per customer and year, a notification cache, and
 * lighter DTO and EIS projections.
 */
using Costs.Domain.Закупки;
using Mirivex.Domain;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using JetBrains.Annotations;
using Costs.Domain.СообщенияВалидации;
using Costs.Domain.ПГ20;

namespace Costs.Domain
{
    public interface IЗакупкаRepository : IRepository<Закупка>
    {
        Закупка SaveOrUpdateDetached(IUnitOfWork uow, Закупка entity);
        void AddNew(IUnitOfWork uow, Закупка entity);

        /// <summary>
        /// Takes the initial purchase whose repeat placements are wanted, with the unit of work as
        /// the second argument rather than the first.
        /// </summary>
        List<Закупка> GetAllПовторныеРазмещения(Закупка изначальный, IUnitOfWork uow);

        List<Закупка> GetAllСКонтрактом(IUnitOfWork uow, КонтрактFilter контрактFilter, int? limit);
        IList<Закупка> GetAll(IUnitOfWork uow, ЗакупкаGetAllFilter filter);

        IList<int> GetЗакупкиIdsByContractIds(IUnitOfWork uow, IEnumerable<int> контрактIds);

        IList<Закупка> GetAll(IUnitOfWork uow, КонтрактFilter контрактFilter);

        IList<КэшУведомлений> GetNotifications(IUnitOfWork uow);
        int? GetNotificationsLastId(IUnitOfWork uow);
        List<СвязьИзвещенияСПозициейПГ> GetСвязиИзвещенияИПозицияПГ(IUnitOfWork uow, ЗакупкаGetAllFilter filter);
        bool ЕстьСвязьСПозициейПг(IUnitOfWork uow, string икз, string реестровыйНомер);

        ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(IUnitOfWork uow, int заказчикId, int year);
        int? GetЗакупкаMaxNumberForИкз(IUnitOfWork uow, string икз);

        /// <summary>
        /// Takes a factory rather than a single unit of work, accepts an optional limit and returns
        /// an int.
        /// </summary>
        int DeleteOrphans(IUnitOfWorkFactory unitOfWorkFactory, ILog log, int? limit);

        /// <summary>
        /// UpdateCache takes a starting id and a row limit and returns a nullable int, and
        /// UpdateCacheRowCount returns a count.
        /// </summary>
        int? UpdateCache(IUnitOfWork uow, int idFrom, int limit);
        int UpdateCacheRowCount(IUnitOfWork uow);
        void RemoveOldCache(IUnitOfWork uow);

        IList<ЗакупкаDto> GetAllDto(IUnitOfWork uow, ЗакупкаDtoFilter закупкаDtoFilter, ЗакупкаDtoProperties закупкаDtoProperties, int текущийГод);

        IList<ЗакупкаEisProjection> GetEisProjectionsByRegnums(IUnitOfWork uow, IEnumerable<string> purchaseRegnums, IEnumerable<string> contractRegnums, int заказчикId, Закон закон);
        IList<ЗакупкаEisProjection> GetEisProjectionsWithBlankRegnums(IUnitOfWork uow, ЗакупкаEisProjectionFilter filter);

        void Delete(IUnitOfWork uow, int id);
        void Save(IUnitOfWork uow, Закупка закупка);
        /// <summary>
        /// Returns the uniqueness outcome as a CostsValidationResult for the same purchase that
        /// Save accepts.
        /// </summary>
        CostsValidationResult ValidateUniqueness(IUnitOfWork uow, Закупка закупка);

        IList<int> FindЗакупкаIdsByСпецификацияОписание(IUnitOfWork uow, string pat, int? заказчикId);
    }
}
