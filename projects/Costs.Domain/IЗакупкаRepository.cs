/*
 * Persistence contract for purchases, where every operation runs inside a caller-supplied unit of
 * work, except orphan deletion, which receives a factory. It covers saving (detached or new with
 * children), filtered reads that return entities, ids, DTOs or registry projections, notification
 * caching, uniqueness validation and per-customer, per-year financial-coverage calculation.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using Costs.Domain.СообщенияВалидации;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Domain
{
	public interface IЗакупкаRepository : IRepository<Закупка>
	{
		Закупка SaveOrUpdateDetached(IUnitOfWork uow, Закупка entity);

		/// <summary>
		/// Сохранить новую вместе со потомками. Потомкам записывает ссылки на родителя
		/// </summary>
		void AddNew(IUnitOfWork uow, Закупка entity);

		[ItemNotNull]
		List<Закупка> GetAllПовторныеРазмещения(Закупка изначальный, IUnitOfWork uow);

		/// <summary>
		/// A null limit means the query passes no row cap.
		/// </summary>
		[ItemNotNull] List<Закупка> GetAllСКонтрактом(IUnitOfWork uow, КонтрактFilter контрактFilter, int? limit);

		/// <summary>
		/// Основный метод выборки без жадной загрузки
		/// </summary>
		[ItemNotNull]
		IList<Закупка> GetAll(IUnitOfWork uow, ЗакупкаGetAllFilter filter);

		/// <summary>
		/// Maps contract ids to their purchase ids; the input sequence must not be null.
		/// </summary>
		IList<int> GetЗакупкиIdsByContractIds(IUnitOfWork uow, [NotNull]IEnumerable<int> контрактIds);

		[ItemNotNull]
		IList<Закупка> GetAll(IUnitOfWork uow, КонтрактFilter контрактFilter);

		[ItemNotNull]
		IList<КэшУведомлений> GetNotifications(IUnitOfWork uow);

		/// <summary>
		/// Nullable, so callers must handle the case of no cached notifications.
		/// </summary>
		[CanBeNull]
		int? GetNotificationsLastId(IUnitOfWork uow);

		[ItemNotNull]
		List<СвязьИзвещенияСПозициейПГ> GetСвязиИзвещенияИПозицияПГ(IUnitOfWork uow, ЗакупкаGetAllFilter filter);

		/// <summary>
		/// Both the code and registry number may be null; the result only reports whether a link
		/// exists.
		/// </summary>
		bool ЕстьСвязьСПозициейПг(IUnitOfWork uow, [CanBeNull] string икз, [CanBeNull] string реестровыйНомер);

		ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(IUnitOfWork uow, int заказчикId, int year);

		/// <summary>
		/// Получить максимальный Number для закупки
		/// или null если у ИКЗ еще нет закупок
		/// </summary>
		[CanBeNull]
		int? GetЗакупкаMaxNumberForИкз(IUnitOfWork uow, [NotNull]string икз);


		/// <summary>
		/// Takes a unit-of-work factory instead of a single unit of work, logs progress and returns
		/// a count; limit may be null.
		/// </summary>
		int DeleteOrphans(IUnitOfWorkFactory unitOfWorkFactory, ILog log, int? limit);

		/// <summary>
		/// Processes a window starting at idFrom of at most limit items; the result is nullable, so
		/// callers must check it before continuing.
		/// </summary>
		[CanBeNull]
		int? UpdateCache(IUnitOfWork uow, int idFrom, int limit);

		/// <summary>
		/// Returns a row count for the cache, separate from the update step itself.
		/// </summary>
		int UpdateCacheRowCount(IUnitOfWork uow);

		void RemoveOldCache(IUnitOfWork uow);

		[JetBrains.Annotations.NotNull, ItemNotNull]
		IList<ЗакупкаDto> GetAllDto(IUnitOfWork uow, ЗакупкаDtoFilter @закупкаDtoFilter, ЗакупкаDtoProperties @закупкаDtoProperties, int текущийГод);

		/// <summary>
		/// Both regnum sequences are required non-null; the customer Id and law narrow the
		/// projections further.
		/// </summary>
		[JetBrains.Annotations.NotNull, ItemNotNull]
		IList<ЗакупкаEisProjection> GetEisProjectionsByRegnums(IUnitOfWork uow, [JetBrains.Annotations.NotNull]IEnumerable<string> purchaseRegnums, [JetBrains.Annotations.NotNull]IEnumerable<string> contractRegnums, int заказчикId, Mirivex.Domain.Standard_1_2.Закон закон);

		[JetBrains.Annotations.NotNull, ItemNotNull]
		IList<ЗакупкаEisProjection> GetEisProjectionsWithBlankRegnums(IUnitOfWork uow, [JetBrains.Annotations.NotNull] ЗакупкаEisProjectionFilter filter);

		void Delete(IUnitOfWork uow, int id);

		void Save(IUnitOfWork uow, Закупка закупка);

		CostsValidationResult ValidateUniqueness(IUnitOfWork uow, Закупка закупка);

		IList<int> FindЗакупкаIdsByСпецификацияОписание(IUnitOfWork uow, [CanBeNull] string pat, int? заказчикId);
	}
}
