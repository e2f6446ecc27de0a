/*
 * Stores, loads and queries procurement entities (Закупка) through NHibernate, and gets them ready
 * before each save. Every save path goes through PrepareForSaving, which serializes import info to
 * JSON, cascades delivery-link removal and rebuilds cached fields. The expression-based GetAll
 * parses that JSON back after loading. Save runs in a fixed order: it collects cleared one-to-one
 * objects, reuses or stores a new procurement method, merges the entity, then deletes the cleared
 * objects. Read paths build LINQ filters, QueryOver joins or querier objects over a read-only
 * session. A static yearly calculation sums actual payments, refunds and payment plans per budget
 * year for each code group.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Linq.Expressions;using NHibernate;using NHibernate.Linq;using Mirivex.Clr;using Mirivex.Clr.Standard;using Mirivex.Domain;using Mirivex.Domain.Standard_1_2;using Mirivex.NHibernate;using Costs.Domain.Контракты;using Costs.Domain;using Costs.Domain.Закупки;using Costs.Domain.ПланыОплат;using Costs.Domain.ПГ20;using Costs.Domain.СообщенияВалидации;using Costs.Models.Закупки;using Costs.NH.Models;using Costs.NetUtils;

namespace Costs.Server.Repositories
{
	public class ЗакупкаNHRepository : NHRepository<Закупка>, IЗакупкаRepository
	{
		private readonly ILog logger;
		private readonly IDateTimeSource _dateTimeSource;

		/// <summary>
		/// Only the expressions naming these static aliases are read by QueryOver to bind join
		/// aliases. Their values are never assigned or used.
		/// </summary>
		static Закупка закупкаAlias;
		static Контракт контрактAlias;
		static СпецификацияКонтракта спецификацияКонтрактаAlias;

		public ЗакупкаNHRepository(ILog logger, IDateTimeSource dateTimeSource)
		{
			this.logger = logger;
			this._dateTimeSource = dateTimeSource;
		}

		/// <summary>
		/// Add and AddNew both run PrepareForSaving before the base call, so the JSON and cached
		/// fields are written in the same flush as the entity.
		/// </summary>
		public override void Add(IUnitOfWork uow, Закупка entity)
		{
			PrepareForSaving(entity);
			base.Add(uow, entity);
		}
		public override void AddNew(IUnitOfWork uow, Закупка entity)
		{
			PrepareForSaving(entity);
			base.AddNew(uow, entity);
		}
		/// <summary>
		/// Delegates to the id overload, so the entity is reloaded from the session and checked for
		/// dependencies again, whatever state the passed instance is in.
		/// </summary>
		public override void Delete(IUnitOfWork uow, Закупка закупка)
		{
			Delete(uow, закупка.Id);
		}
		/// <summary>
		/// Any exception inside the try is rewrapped as EntityHaveDependenciesException carrying
		/// the original message. This includes the dependency exception itself and any failure from
		/// base.Delete. A missing id returns silently, because GetAllПовторныеРазмещения yields an
		/// empty list for null.
		/// </summary>
		public void Delete(IUnitOfWork uow, int id)
		{
			try
			{
				var закупка = Get(uow, id);
				if (GetDependencies(uow, закупка).Any())
				{
					throw new EntityHaveDependenciesException(new DependenciesInfo("Объект имееет зависимости"));
				}
				if (закупка == null)
				{
					return;
				}
				base.Delete(uow, закупка);
			}
			catch (Exception e)
			{
				throw new EntityHaveDependenciesException(new DependenciesInfo(e.Message));
			}
		}
		/// <summary>
		/// Prepares the entity, then merges the detached instance through the unit of work. The
		/// returned entity, not the argument, is the one the session tracks.
		/// </summary>
		public Закупка SaveOrUpdateDetached(IUnitOfWork uow, Закупка закупка)
		{
			PrepareForSaving(закупка);
			return uow.SaveOrUpdateDetached(закупка);
		}

		/// <summary>
		/// Bulk HQL delete that bypasses the session cache. It removes notification-cache rows
		/// whose ZakupkaId is null, which are the complement of what GetNotifications returns.
		/// </summary>
		public void RemoveOldCache(IUnitOfWork uow)
		{
			uow.GetSession().CreateQuery("DELETE FROM КэшУведомлений WHERE ZakupkaId IS NULL")
				.ExecuteUpdate();
		}

		/// <summary>
		/// Uses the same predicate as UpdateCache, so it reports how many rows are still to be
		/// processed by calls to that method.
		/// </summary>
		public int UpdateCacheRowCount(IUnitOfWork uow)
		{
			return uow.Query<Закупка>()
				.Where(x => x.CacheAlgorithmVersion == null || (int?)x.CacheAlgorithmVersion != (int)ЗакупкаCacheAlgorithmVersions.V_40)
				.Count();
		}

		/// <summary>
		/// Processes one batch of up to limit entities with Id greater than afterId whose cache
		/// version is missing or is not V_40. The ids are taken first in Id order, then the
		/// entities are loaded by those ids. It returns the Id of the last entity iterated, or null
		/// when nothing matched, so the result can be passed back as afterId for the next batch.
		/// </summary>
		public int? UpdateCache(IUnitOfWork uow, int afterId, int limit)
		{
			var q = uow.Query<Закупка>()
				.OrderBy(x => x.Id)
				.Where(x => x.Id > afterId)
				.Where(x => x.CacheAlgorithmVersion == null || (int?)x.CacheAlgorithmVersion != (int)ЗакупкаCacheAlgorithmVersions.V_40);
			
			var ids = q.Select(x => x.Id).Take(limit).ToList();
			var закупки = uow.Query<Закупка>().Where(x => ids.Contains(x.Id)).ToList();
			
			int? last = null;
			
			foreach (var закупка in закупки)
			{
				// Per-entity debug logging happens only in single-row mode, which keeps batch runs
				// quiet.
				if (limit == 1)
				{
					logger.Debug("Updating закупкаId={0}", закупка.Id);
				}
				last = закупка.Id;
				закупка.DenormalizeAndCache();
				uow.Update(закупка);
			}

			return last;
		}

		/// <summary>
		/// Null, empty, or patterns containing '%' give an empty result, so callers can't inject
		/// their own wildcards. Otherwise the pattern is wrapped as %pat% for a substring LIKE on
		/// specification descriptions. Because the join yields one row per matching specification,
		/// an id can appear more than once.
		/// </summary>
		public IList<int> FindЗакупкаIdsByСпецификацияОписание(IUnitOfWork uow, string pat, int? заказчикId)
		{
			if(string.IsNullOrEmpty(pat) || pat.Contains("%"))
				return Array.Empty<int>();
			var query = ((NHUnitOfWork)uow).Session.QueryOver(() => закупкаAlias)
				.JoinAlias(x => x.Контракт, () => контрактAlias)
				.JoinAlias(x => контрактAlias.Спецификации, () => спецификацияКонтрактаAlias)
				.Select(x => x.Id)
				.WhereRestrictionOn(x => спецификацияКонтрактаAlias.Описание).IsLike("%" + pat + "%");
			if (заказчикId.HasValue)
			{
				query = query.Where(x => x.Заказчик.Id == заказчикId.Value);
			}
            return query.List<int>();
		}

		/// <summary>
		/// Produces warnings only, never errors. An entity without a contract or registry number
		/// gets an empty result without querying.
		/// </summary>
		public CostsValidationResult ValidateUniqueness(IUnitOfWork uow, Закупка закупка)
		{
			var result = new CostsValidationResult(ValidationMessageSource.Uniqueness, EntityValidationSubjectType.Закупка);
			var num = закупка.Контракт?.РеестровыйНомерКонтракта;
			if (string.IsNullOrEmpty(num))
			{
				return result;
			}
			var ids = ((NHUnitOfWork)uow).Session.QueryOver<Закупка>()
						.JoinQueryOver(x => x.Контракт)
						.Where(x => x.РеестровыйНомерКонтракта == num)
						.Select(x => x.Id)
						.List<int>();

			// A persisted entity finds its own id in the results, so it is removed. Only other
			// procurements with the same contract registry number trigger the warning.
			if (!закупка.IsTransient() && ids.Contains(закупка.Id))
			{
				// это та же закупка
				ids.Remove(закупка.Id);
			}
			if (ids.Count > 0)
			{
				result.AddWarning("В базе данных уже есть другая закупка с реестровым номером контракта " + num);
			}
			return result;
		}

		/// <summary>
		/// Old one-to-one objects are collected before saving because HandleOneToOneDependencies
		/// reads the stored entity. They are deleted only after the merge has succeeded. A
		/// stale-version conflict is reported as EntityIsOldException. The returned id is copied
		/// back so the caller's object carries the generated id after a first save.
		/// </summary>
		public void Save(IUnitOfWork uow, Закупка закупка)
		{
			var session = ((NHUnitOfWork)uow).Session;
			//delete old-values of one-to-one objects;
			var deletes = HandleOneToOneDependencies(uow, закупка, session);
			Закупка savedEntity;
			try
			{
				SaveTransients(uow, закупка);
				savedEntity = SaveOrUpdateDetached(uow, закупка);
				deletes.ForEach(session.Delete);
			}
			catch (StaleStateUnitOfWorkException e)
			{
				throw new EntityIsOldException(e);
			}
			закупка.Id = savedEntity.Id;
		}

		void SaveTransients(IUnitOfWork uow, Закупка закупка)
		{
			SaveСпособЗакупки(uow, закупка);
		}

		/// <summary>
		/// Only a transient procurement method is handled. An equivalent existing one replaces the
		/// reference so no duplicate row is created, and a permanent match is preferred (order key
		/// 0 before 1). Only when no equivalent exists is the new one saved. All methods are loaded
		/// into memory because the comparison is AreEquivalent, which runs outside the database.
		/// </summary>
		static void SaveСпособЗакупки(IUnitOfWork uow, Закупка закупка)
		{
			if (закупка.СпособЗакупки?.IsTransient() != true)
			{
				return;
			}
			var способ = закупка.СпособЗакупки;
			var session = uow.GetSession();
			var существующийСпособ = session.Query<СпособЗакупки>()
				.ToList()
				.Where(x => СпособЗакупки.AreEquivalent(x, способ))
				.OrderBy(x => x.Перманентный ? 0 : 1)
				.FirstOrDefault();
			if (существующийСпособ != null)
			{
				закупка.СпособЗакупки = существующийСпособ;
				return;
			}
			session.Save(способ);	}

		/// <summary>
		/// Compares the stored entity with the incoming one. Example: the stored entity has a
		/// contract and the incoming one has Контракт null, so that contract is loaded by id and
		/// returned for deletion. A new entity (no stored row) yields an empty list.
		/// </summary>
		private List<VersionedEntityImpl> HandleOneToOneDependencies(IUnitOfWork uow, Закупка закупка, ISession session)
		{
			var result = new List<VersionedEntityImpl>();
			var oldEntity = Get(uow, закупка.Id);
			if (oldEntity != null)
			{
				if (oldEntity.ExplicitSpecifiedПланированиеЗакупки != null
					&& закупка.ExplicitSpecifiedПланированиеЗакупки == null)
				{
					result.AddIfNotNull((VersionedEntityImpl)session.Get<ПланированиеЗакупки>(oldEntity.ExplicitSpecifiedПланированиеЗакупки.Id));
				}
				if (oldEntity.ExplicitSpecifiedПроведениеЗакупки != null
					&& закупка.ExplicitSpecifiedПроведениеЗакупки == null)
				{
					result.AddIfNotNull((VersionedEntityImpl)session.Get<ПроведениеЗакупки>(oldEntity.ExplicitSpecifiedПроведениеЗакупки.Id));
				}
				if (oldEntity.Контракт != null
					&& закупка.Контракт == null)
				{
					result.AddIfNotNull((VersionedEntityImpl)session.Get<Контракт>(oldEntity.Контракт.Id));
				}
			}
			return result;
		}

		/// <summary>
		/// Tolerates null, since each step is guarded. The JSON is written first, then delivery
		/// links are cascaded, then the denormalized cache fields are rebuilt.
		/// </summary>
		private void PrepareForSaving(Закупка закупка)
		{
			PrepareJsons(закупка);
			закупка?.КаскадноеУдалениеСсылокНаПоставку();
			закупка?.DenormalizeAndCache();
		}

		/// <summary>
		/// Serializes ЗагрузкаInfo into its JSON column only for the two EIS integration
		/// modification sources, and only when that info is present.
		/// </summary>
		void PrepareJsons(Закупка закупка)
		{
			if ((закупка?.ModificationSource == ModificationSource.EisIntegration_MonitoringGZ
				|| закупка?.ModificationSource == ModificationSource.EisIntegration_FillingApi)
				&& закупка.ИнформацияОбИнтеграцииСООС?.ЗагрузкаInfo != null)
			{
				закупка.ИнформацияОбИнтеграцииСООС.ЗагрузкаInfoJson = CostsJsonSerializer.Serialize(new ImportInfoPersistent(закупка.ИнформацияОбИнтеграцииСООС.ЗагрузкаInfo));
			}
		}
		/// <summary>
		/// Reverse of PrepareJsons for the same two sources. A JSON text that fails to deserialize
		/// is ignored, leaving ЗагрузкаInfo as it was.
		/// </summary>
		void ParseJsons(Закупка закупка)
		{
			if ((закупка?.ModificationSource == ModificationSource.EisIntegration_MonitoringGZ
				|| закупка?.ModificationSource == ModificationSource.EisIntegration_FillingApi)
				&& !string.IsNullOrEmpty(закупка.ИнформацияОбИнтеграцииСООС?.ЗагрузкаInfoJson))
			{
				try
				{
					закупка.ИнформацияОбИнтеграцииСООС.ЗагрузкаInfo =
							CostsJsonSerializer.Deserialize<ImportInfoPersistent>(закупка.ИнформацияОбИнтеграцииСООС.ЗагрузкаInfoJson)
						.FromPersistent();
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Each procurement whose planning marks the given entity as the one being re-placed
		/// becomes one dependency chain. Delete refuses while any exist.
		/// </summary>
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Закупка entity)
		{
			return GetAllПовторныеРазмещения(entity, uow).Select(x => new DependencyChain("Повторное размещение").Add(x, OriginalTypeProvider));
		}
		public List<Закупка> GetAllПовторныеРазмещения(Закупка изначальный, IUnitOfWork uow)
		{
			if (изначальный == null)
			{
				return new List<Закупка>();
			}
			return uow.Query<Закупка>()
				.Where(x => x.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка == изначальный).ToList();
		}
		public override IList<Закупка> GetAll(IUnitOfWork uow)
		{
			return GetAll(uow, new ЗакупкаGetAllFilter());
		}

		/// <summary>
		/// Eagerly fetches the contract, conduct, planning and integration info to avoid per-row
		/// lazy loads. The JSON parsing step is not run here.
		/// </summary>
		public IList<Закупка> GetAll(IUnitOfWork uow, ЗакупкаGetAllFilter filter)
		{
			return CreateFilter(uow, filter)
					.Fetch(x => x.Контракт)
					.Fetch(x => x.ExplicitSpecifiedПроведениеЗакупки)
					.Fetch(x => x.ExplicitSpecifiedПланированиеЗакупки)
					.Fetch(x => x.ИнформацияОбИнтеграцииСООС)
					.ToList();
		}

		public IList<КэшУведомлений> GetNotifications(IUnitOfWork uow)
		{
			return uow.Query<КэшУведомлений>()
				.Where(x => x.ZakupkaId != null)
				.ToList();
		}

		/// <summary>
		/// Returns null for an empty table instead of calling Max on no rows. This takes two
		/// queries.
		/// </summary>
		public int? GetNotificationsLastId(IUnitOfWork uow)
		{
			return uow.Query<КэшУведомлений>().Count() == 0
				? (int?)null
				: uow.Query<КэшУведомлений>().Max(x => x.Id);
		}

		public IList<Закупка> GetAll(IUnitOfWork uow, КонтрактFilter контрактFilter)
		{
			return GetFilterByKontrakt(uow, контрактFilter, null).ToList();
		}

		/// <summary>
		/// Marks the session read-only by default before querying DTOs. The current time comes from
		/// the injected date source so it can be controlled.
		/// </summary>
		public IList<ЗакупкаDto> GetAllDto(IUnitOfWork uow, ЗакупкаDtoFilter закупкаDtoFilter, ЗакупкаDtoProperties закупкаDtoProperties, int текущийГод)
		{
			var session = uow.GetSession();
			session.DefaultReadOnly = true;
			var consumerQuerier = new ЗакупкаDtoQuerier(session);
			return consumerQuerier.GetЗакупкаDtos(закупкаDtoFilter, закупкаDtoProperties, текущийГод, _dateTimeSource.GetDateTime());
		}

		public List<Закупка> GetAllСКонтрактом(IUnitOfWork uow, КонтрактFilter контрактFilter, int? limit)
		{
			var q = GetFilterByKontrakt(uow, контрактFilter, limit);
			return q.Fetch(x => x.Контракт)
				.ToList();
		}

		/// <summary>
		/// Keeps only procurements linked to a plan-schedule position by either registry number or
		/// code, and projects them in the database into link records.
		/// </summary>
		public List<СвязьИзвещенияСПозициейПГ> GetСвязиИзвещенияИПозицияПГ(IUnitOfWork uow, ЗакупкаGetAllFilter filter)
		{
			return CreateFilter(uow, filter)
				.Where(x => x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерППГ != null
					|| x.ИнформацияОбИнтеграцииСООС.ИКЗ != null)
				.Select(x =>new СвязьИзвещенияСПозициейПГ
				{
					IdЗакупки = x.Id,
					РеестровыйНомерИзвещения = x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки,
					РеестровыйНомерПозицииПланГрафика = x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерППГ,
					НомерЗакупкиВРамкахППГ = x.ИнформацияОбИнтеграцииСООС.НомерЗакупкиВРамкахППГ,
					ИКЗПозицииПланаЗакупок = x.ИнформацияОбИнтеграцииСООС.ИКЗ,
					КонтрактЗаключен = x.Контракт != null,
					РеестровыйНомерКонтракта = x.Контракт.РеестровыйНомерКонтракта,
					РезультатПроведения = x.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения,
					ЗакупкаОтменена = x.ЗакупкаОтменена,
				})
				.ToList();
		}

		/// <summary>
		/// Returns false when both inputs are blank. Otherwise it matches on whichever input is
		/// non-blank, so a blank value never matches empty stored fields.
		/// </summary>
		public bool ЕстьСвязьСПозициейПг(IUnitOfWork uow, string икз, string реестровыйНомер)
		{
			if (string.IsNullOrWhiteSpace(икз) && string.IsNullOrWhiteSpace(реестровыйНомер))
			{
				return false;
			}
			return uow.Query<Закупка>()
				.Any(x => (x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерППГ == реестровыйНомер
						&& !string.IsNullOrWhiteSpace(реестровыйНомер))
					|| (x.ИнформацияОбИнтеграцииСООС.ИКЗ == икз
						&& !string.IsNullOrWhiteSpace(икз)));
		}

		public int? GetЗакупкаMaxNumberForИкз(IUnitOfWork uow, string икз)
		{
			return GetЗакупкаMaxNumberForИкз_(uow, икз);
		}
		/// <summary>
		/// Accepts only a 36-character code and matches contracts whose direct-contract code shares
		/// its first 26 characters. From each 36-character match it takes the three characters at
		/// index 26 and keeps the numeric ones. Example: matches with segments "001" and "007" give
		/// 7. No valid match gives null. The prefix filter runs in the database, and the rest runs
		/// in memory.
		/// </summary>
		static int? GetЗакупкаMaxNumberForИкз_(IUnitOfWork uow, string икз)
		{
			if (икз == null || икз.Length != 36)
			{
				return null;
			}
			string икз26 = икз.Substring(0, 26);
			return uow.Query<Контракт>().Where(x => x.ИКЗДляПрямогоДоговора.StartsWith(икз26))
				.Select(x => x.ИКЗДляПрямогоДоговора).ToList()
				.Where(x => x != null && x.Length == 36)
				.Select(x => x.Substring(26, 3))
				.Where(x =>
				{
					int _;
					return int.TryParse(x, out _);
				})
				.Select(x => int.Parse(x))
				.MaxOrNull();
		}

		public ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(IUnitOfWork uow, int заказчикId, int year)
		{
			return CalcИспользованоФинОбеспечениеDto_(uow, заказчикId, year);
		}
		/// <summary>
		/// Considers only non-cancelled procurements of the customer. Those with a non-empty code
		/// on the integration info or on the contract's direct-contract code are grouped and summed
		/// by year into the result dictionary.
		/// </summary>
		internal static ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto_(IUnitOfWork uow, int заказчикId, int year)
		{
			var закупкаs = uow.Query<Закупка>().Where(з => з.Заказчик.Id == заказчикId && з.ЗакупкаОтменена == false);
			var закуаsИксы = закупкаs.Where(з => з.ИнформацияОбИнтеграцииСООС.ИКЗ.Length > 0 || з.Контракт.ИКЗДляПрямогоДоговора.Length > 0).ToArray();
			var закуаsБезИкс = закупкаs.Where(з => (з.ИнформацияОбИнтеграцииСООС.ИКЗ == null || з.ИнформацияОбИнтеграцииСООС.ИКЗ == String.Empty) && (з.Контракт.ИКЗДляПрямогоДоговора == null || з.Контракт.ИКЗДляПрямогоДоговора == String.Empty)).ToArray();
			var result = new ИспользованоФинОбеспечениеDto();
			CalcИспользованоФинОбеспечениеПоИКЗ(year, закуаsИксы, result.ИспользованоФинОбеспечениеПоИКЗ);
			return result;
		}

		/// <summary>
		/// Groups procurements by their code normalized with ИкзToИкзПг, so codes differing only in
		/// the last ten characters share one entry. Each group gets its own year-to-amount
		/// dictionary.
		/// </summary>
		internal static void CalcИспользованоФинОбеспечениеПоИКЗ(
			int year,
			Закупка[] закупки,
			IDictionary<string, IDictionary<int, decimal>> использованоФинОбеспечениеПоИКЗ)
		{
			var группы = закупки.GroupBy(закупка => ИкзToИкзПг(закупка.ИКЗ));
			
			foreach (var группа in группы)
			{
				var функс_ = ВычислитьИспользованноеФинОбеспечениеПоГодам(year, группа);
				использованоФинОбеспечениеПоИКЗ[группа.Key] = функс_;
			}
		}

		/// <summary>
		/// Adds four year-keyed sums for one group. The first is actual payments of completed or
		/// terminated contracts, keyed by payment year. The second is refunds of those contracts as
		/// negative amounts. The third is payment plans of unfinished contracts for years from year
		/// on. The fourth is planning payment plans of procurements without a contract whose result
		/// is still open or ended without a contract, for years from year on.
		/// </summary>
		private static IDictionary<int, decimal> ВычислитьИспользованноеФинОбеспечениеПоГодам(int year, IEnumerable<Закупка> закупкаs)
		{			
			var yearStartDate = new DateTime(year, 1, 1);
			var сКонтрактом = закупкаs.Where(з => з.Контракт != null);
			var завершенные = сКонтрактом.Where(з => з.Контракт.GetИсполнениеЗавершено() == true || з.Контракт.Расторгнут);
			var незавершенные = сКонтрактом.Except(завершенные);

			// An execution counts only if its stage ends on or after January 1 of year. An
			// execution with no stage found is always kept (MaxValue). Example: year 2024, a
			// payment of 100 dated 2023 in a stage ending March 2024 adds 100 to key 2023.
			var оплатыПоГодам = завершенные
				.SelectMany(з => з.Контракт.ИнформацияОбИсполнении, (з, и) => new
					{
						Контракт = з.Контракт,
						ИО = и
					})
				.Where(p => (p.Контракт.FindЭтап(p.ИО)?.EndDate ?? DateTime.MaxValue) >= yearStartDate)
				.SelectMany(p => p.ИО.ДокументыОбОплате)
				.GroupBy(оплата => оплата.Дата.Year)
				.Select(g => new { Год = g.Key, Сумма = g.Sum(оплата => оплата.ФактическиОплачено) })
				.ToDictionary(c => c.Год, c => c.Сумма);

			var возвратыПоГодам = завершенные
				.SelectMany(з => з.Контракт.ИнформацияОбИсполнении, (з, и) => new
					{
						Контракт = з.Контракт,
						ИО = и
					})
				.Where(p => (p.Контракт.FindЭтап(p.ИО)?.EndDate ?? DateTime.MaxValue) >= yearStartDate)
				.SelectMany(p => p.ИО.ВозвратыПереплат)
				.GroupBy(возврат => возврат.Дата.Year)
				.Select(g => new { Год = g.Key, Сумма = g.Sum(возврат => -возврат.Сумма) })
				.ToDictionary(c => c.Год, c => c.Сумма);

			var планОплатыКонтрактов = незавершенные
				.SelectMany(з => з.Контракт.ExplicitSpecifiedПланОплаты)
				.Where(п => п.Год >= year)
				.GroupBy(п => п.Год)
				.Select(g => new { Год = g.Key, Сумма = g.Sum(п => п.СуммаВРублях) })
				.ToDictionary(c => c.Год, c => c.Сумма);

			var планОплатыЗакупок = закупкаs.Except(сКонтрактом)
				.Where(з => з.ExplicitSpecifiedПланированиеЗакупки != null)
				.Where(з => з.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == null
					|| з.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == РезультатПроведения.ОтменаФайлаИзвещения
					|| з.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == РезультатПроведения.Исключена
					|| з.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == РезультатПроведения.ОзначениеТорговНеСостоялось
					|| з.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == РезультатПроведения.ОтменаОтказомОтторжениеПланаГрафика)
				.SelectMany(з => з.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты)
				.Where(п => п.Год >= year)
				.GroupBy(п => п.Год)
				.Select(g => new { Год = g.Key, Сумма = g.Sum(п => п.ОбщаяСумма) })
				.ToDictionary(c => c.Год, c => c.Сумма);

			var result = SumDictionaries(
				оплатыПоГодам,
				планОплатыКонтрактов,
				планОплатыЗакупок,
				возвратыПоГодам
			);
			return result;
		}

		/// <summary>
		/// Codes shorter than 36 characters pass through unchanged. Otherwise positions 27 to 36
		/// are set to '0'. Example: a 36-character code becomes its first 26 characters followed by
		/// ten zeros.
		/// </summary>
		private static string ИкзToИкзПг(string икз)
		{
			if (икз.Length < 36)
				return икз;
			var arr = икз.ToCharArray();
			for (var i = 27; i <= 36; i++)
			{
				arr[i - 1] = '0';
			}
			return new string(arr);
		}

		/// <summary>
		/// Folds the dictionaries pairwise without a seed, so at least one must be passed. Example:
		/// {2024:100} and {2024:50, 2025:30} give {2024:150, 2025:30}.
		/// </summary>
		static Dictionary<int, decimal> SumDictionaries(params Dictionary<int, decimal>[] args)
		{
			return args.Aggregate(Sum2Dictionaries);
		}
		static Dictionary<int, decimal>Sum2Dictionaries(Dictionary<int, decimal> a, Dictionary<int, decimal> b)
		{
			return a.Keys.Union(b.Keys).Select(year =>
				{
					var sum = 0M;
					if (a.TryGetValue(year, out var v1))
					{
						sum += v1;
					}

					if (b.TryGetValue(year, out var v2))
					{
						sum += v2;
					}

					return (Year: year, Value: sum);
				})
				.ToDictionary(x => x.Year, x => x.Value);
		}

		/// <summary>
		/// Each set filter field adds one more Where, combined with AND. An unset field adds
		/// nothing, so an empty filter returns all procurements as a deferred query.
		/// </summary>
		private IQueryable<Закупка> CreateFilter(IUnitOfWork uow, ЗакупкаGetAllFilter filter)
		{
			var закупки = uow.Query<Закупка>();
			if (filter.ЗаказчикId.HasValue)
			{
				закупки =
					закупки.Where(закупка => закупка.Заказчик.Id == filter.ЗаказчикId);
			}

			if (filter.Отменена != null)
			{
				закупки =
					закупки.Where(закупка => закупка.ЗакупкаОтменена == filter.Отменена);
			}

			if (filter.РезультатПроведения != null)
			{
				закупки =
					закупки.Where(закупка => закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == filter.РезультатПроведения);
			}

			if (filter.УказанРезультатПроведения == true)
			{
				закупки = закупки.Where(закупка => закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения != null);
			}
			else if (filter.УказанРезультатПроведения == false)
			{
				закупки = закупки.Where(закупка => закупка.ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения == null);
			}

			if (filter.ВнутреннийНомерКонтракта != null)
			{
				закупки =
					закупки.Where(закупка => закупка.Контракт.ВнутреннийНомер == filter.ВнутреннийНомерКонтракта);
			}
			
			if (filter.ИННПоставщика != null)
			{
				Expression<Func<Закупка, bool>> filterByИННПоставщика = (закупка) => закупка.Контракт.Поставщики.Any(x => x.ИНН == filter.ИННПоставщика);
				закупки =
					закупки.Where(filterByИННПоставщика);
			}
			if (filter.НомерКонтракта != null)
			{
				закупки =
					закупки.Where(закупка => закупка.Контракт.НомерДоговора == filter.НомерКонтракта);
			}
			if (filter.ЕстьИзвещение.HasValue)
			{
				закупки = закупки.Where(закупка => (закупка.ExplicitSpecifiedПланированиеЗакупки != null) == filter.ЕстьИзвещение);
			}

			if (filter.ЗаключенКонтракт.HasValue)
			{
				закупки = закупки.Where(закупка => (закупка.Контракт != null) == filter.ЗаключенКонтракт);
			}

			if (filter.ЗапросЦен.HasValue)
			{
				закупки = закупки.Where(закупка => (закупка.ЗапросЦен != null) == filter.ЗапросЦен.Value);
			}

			if (filter.ЗаключенСДаты.HasValue)
			{
				закупки = закупки.Where(x => x.Контракт.ДатаЗаключения.Date >= filter.ЗаключенСДаты.Value.Date);
			}

			if (filter.ЗаключенПоДату.HasValue)
			{
				закупки = закупки.Where(x => x.Контракт.ДатаЗаключения.Date <= filter.ЗаключенПоДату.Value.Date);
			}

			if (filter.ЗакрытНаЕИС.HasValue)
			{
				закупки = закупки.Where(x => x.Контракт.ЗакрытНаСайтеГосЗакупок == filter.ЗакрытНаЕИС);
			}

			// Completed means closed on the EIS site, or any execution marked complete, or a
			// single-supplier purchase on a basis whose contracts are not uploaded. The false
			// branch is the exact negation.
			if (filter.ИсполнениеЗавершено == true)
			{
				var основания = ЕдинственныйПоставщикHelper.КонтрактыНеВыгружаютсяНаООС().ToArray();
				закупки =
					закупки.Where(x => x.Контракт.ЗакрытНаСайтеГосЗакупок || x.Контракт.ИнформацияОбИсполнении.Any(y => y.ИсполнениеЗавершено) || (int)x.СпособЗакупки.ТипРазмещения == (int)ТипРазмещения.ЕдинственныйПоставщик && основания.Contains(x.ОснованиеЗаключенияКонтрактаЕП));
			}
			else if (filter.ИсполнениеЗавершено == false)
			{
				var основания = ЕдинственныйПоставщикHelper.КонтрактыНеВыгружаютсяНаООС().ToArray();
				закупки =
					закупки.Where(x => !x.Контракт.ЗакрытНаСайтеГосЗакупок && !x.Контракт.ИнформацияОбИсполнении.Any(y => y.ИсполнениеЗавершено) && !((int)x.СпособЗакупки.ТипРазмещения == (int)ТипРазмещения.ЕдинственныйПоставщик && основания.Contains(x.ОснованиеЗаключенияКонтрактаЕП)));
			}

			// True keeps contracts that have executions with at least one unpublished payment or
			// delivery document. False keeps contracts that have executions where both lists are
			// fully published.
			if (filter.СНеопубликованнымиИсполнениями == true)
			{
				закупки =
					закупки.Where(x => x.Контракт.ИнформацияОбИсполнении.Any()
						&& (x.Контракт.ИнформацияОбИсполнении.SelectMany(y => y.ДокументыОбОплате).Any(z => z.ДатаПубликации == null)
							|| x.Контракт.ИнформацияОбИсполнении.SelectMany(y => y.ДокументыОПоставке).Any(z => z.ДатаПубликации == null)));
			}
			else if (filter.СНеопубликованнымиИсполнениями == false)
			{
				закупки =
					закупки.Where(x => x.Контракт.ИнформацияОбИсполнении.Any()
						&& (x.Контракт.ИнформацияОбИсполнении.SelectMany(y => y.ДокументыОбОплате).All(z => z.ДатаПубликации != null)
							&& x.Контракт.ИнформацияОбИсполнении.SelectMany(y => y.ДокументыОПоставке).All(z => z.ДатаПубликации != null)));
			}
			
			if (filter.Закон != null)
			{
				закупки = закупки.Where(x => (int?)x.СпособЗакупки.Закон == (int?)filter.Закон);
			}
			
			// The direct-contract bases are computed once here and reused by the three filters
			// below.
			var основанияПрямыеДоговоры = ЕдинственныйПоставщикHelper.ОснованияПрямыеДоговоры().ToArray();
			
			// && binds tighter than ||. True keeps 223-FZ single-supplier direct contracts or
			// 44-FZ small-volume purchases, and false keeps everything else.
			if (filter.ПрямойДоговорИМалыйОбъемПо223ФЗ == true)
			{
				закупки = закупки.Where(x =>
					(int)x.СпособЗакупки.Закон == (int) Закон.ФЗ_223
					&& (int)x.СпособЗакупки.ТипРазмещения == (int) ТипРазмещения.ЕдинственныйПоставщик
					&& основанияПрямыеДоговоры.Contains(x.ОснованиеЗаключенияКонтрактаЕП)
				|| (int)x.СпособЗакупки.Закон == (int) Закон.ФЗ_44
					&& (int)x.СпособЗакупки.ТипРазмещения == (int) ТипРазмещения.МалыйОбъем
					);
			}
			else if (filter.ПрямойДоговорИМалыйОбъемПо223ФЗ == false)
			{
				закупки = закупки.Where(x =>
					!(
						(int)x.СпособЗакупки.Закон == (int)Закон.ФЗ_223
						&& (int)x.СпособЗакупки.ТипРазмещения == (int)ТипРазмещения.ЕдинственныйПоставщик
						&& основанияПрямыеДоговоры.Contains(x.ОснованиеЗаключенияКонтрактаЕП)
						|| (int)x.СпособЗакупки.Закон == (int)Закон.ФЗ_44
						&& (int)x.СпособЗакупки.ТипРазмещения == (int)ТипРазмещения.МалыйОбъем
						)
					);
			}

			#region

			// Matches a year through any of these: contract plan years or budget years, the
			// conclusion year, actual payment dates, planning plan years or budget years, or the
			// notice publication year unless it is a direct contract.
			if (filter.ОплатаВГоду != null)
			{
				закупки = закупки.Where(x =>
					x.Контракт.ExplicitSpecifiedПланОплаты
						.Any(плановаяОплата => плановаяОплата.Год == filter.ОплатаВГоду)
					|| x.Контракт.ExplicitSpecifiedПланОплаты
						.Any(плановаяОплата => плановаяОплата.ГодИзБюджета == filter.ОплатаВГоду)
					|| x.Контракт.ДатаЗаключения.Year == filter.ОплатаВГоду
					|| x.Контракт.ИнформацияОбИсполнении.SelectMany(z => z.ДокументыОбОплате)
						.Any(оплата => оплата.Дата.Year == filter.ОплатаВГоду)
					|| x.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты
						.Any(плановаяОплата => плановаяОплата.Год == filter.ОплатаВГоду)
					|| x.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты
						.Any(плановаяОплата => плановаяОплата.ОплатаИзБюджетаНаГод == filter.ОплатаВГоду)
					|| (x.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации != null
						&& x.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.Value.Year == filter.ОплатаВГоду
						&& !(
							(int)x.СпособЗакупки.ТипРазмещения == (int) ТипРазмещения.ЕдинственныйПоставщик
							&& основанияПрямыеДоговоры.Contains(x.ОснованиеЗаключенияКонтрактаЕП)
						)));
			}

			// The publication year is used when a notice date exists and the purchase isn't a
			// direct contract. Otherwise the contract conclusion year is used.
			if (filter.ПубликацияВГоду != null)
			{
				закупки = закупки.Where(x => x.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации != null
					&& x.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.Value.Year == filter.ПубликацияВГоду
						&& !(
							(int)x.СпособЗакупки.ТипРазмещения == (int) ТипРазмещения.ЕдинственныйПоставщик
							&& основанияПрямыеДоговоры.Contains(x.ОснованиеЗаключенияКонтрактаЕП)
						)
					|| x.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации == null
					&& x.Контракт.ДатаЗаключения.Year == filter.ПубликацияВГоду);
			}

			if (filter.ГодАктивности != null)
			{
				// Depends on the cached activity-year rows, so it only reflects entities whose
				// cache is current.
				закупки = закупки.Where(x => x.Cache_ГодыАктивности.Any(xx => (int)xx.ActivityYear == filter.ГодАктивности));
			}			

			#endregion

			return закупки;
		}

		/// <summary>
		/// Plain lookup that returns null for an unknown id. Unlike the expression-based GetAll, it
		/// doesn't parse the integration JSON.
		/// </summary>
		public override Закупка Get(IUnitOfWork uow, int id)
		{
			var entity = uow.GetSession().Query<Закупка>()
				.Where(x => x.Id == id)
				.FirstOrDefault();
			return entity;
		}

		/// <summary>
		/// Offset is applied before limit, so paging works as skip-then-take. Each loaded entity
		/// then has its JSON parsed by ProcessAfterLoading.
		/// </summary>
		public override IList<Закупка> GetAll(IUnitOfWork uow, Expression<Func<Закупка, bool>> where, int? limit = null, int? offset = null)
		{
			var q = uow.Query<Закупка>().Where(where);
			if (offset != null)
			{
				q = q.Skip(offset.Value);
			}
			if (limit != null)
			{
				q = q.Take(limit.Value);
			}
			var list = q.ToList();
			list.ForEach(x => ProcessAfterLoading(x));
			return list;
		}

		void ProcessAfterLoading(Закупка закупка)
		{
			if (закупка == null)
			{
				return;
			}
			ParseJsons(закупка);
		}
		/// <summary>
		/// The base query keeps only procurements whose contract has at least one supplier. With a
		/// limit, rows are ordered by Id first so the Take is deterministic.
		/// </summary>
		private IQueryable<Закупка> GetFilterByKontrakt(IUnitOfWork uow, КонтрактFilter контрактFilter, int? limit)
		{
			var закупки = uow.Query<Закупка>()
				.Where(x => x.Контракт.Поставщики.Any())
				;

			if (контрактFilter.Заказчик != null)
			{
				закупки =
					закупки.Where(x => x.Заказчик == контрактFilter.Заказчик);
			}
			
			if (контрактFilter.НомерДоговора != null)
			{
				закупки =
					закупки.Where(x => x.Контракт.НомерДоговора == контрактFilter.НомерДоговора);
			}
			
			if (контрактFilter.ВнутреннийНомер != null)
			{
				закупки =
					закупки.Where(x => x.Контракт.ВнутреннийНомер == контрактFilter.ВнутреннийНомер);
			}

			if (контрактFilter.ИННПоставщика != null)
			{
				закупки = 
					закупки.Where(x => x.Контракт.Поставщики.Any(xx=> xx.ИНН == контрактFilter.ИННПоставщика));
			}

			if (контрактFilter.ЗаключенСДаты.HasValue)
			{
				закупки = закупки.Where(x => x.Контракт.ДатаЗаключения.Date >= контрактFilter.ЗаключенСДаты.Value.Date);
			}

			if (контрактFilter.ЗаключенПоДату.HasValue)
			{
				закупки = закупки.Where(x => x.Контракт.ДатаЗаключения.Date <= контрактFilter.ЗаключенПоДату.Value.Date);
			}
			if (limit != null)
			{
				закупки = закупки.OrderBy(x => x.Id);
				закупки = закупки.Take(limit.Value);
			}
			return закупки;
		}

		/// <summary>
		/// Removes orphaned payments and then orphaned executions, each in its own unit of work and
		/// transaction, and returns the total count.
		/// </summary>
		public int DeleteOrphans(IUnitOfWorkFactory unitOfWorkFactory, ILog log, int? limit)
		{
			var count = 0;
			count += DeleteОплатыOrphans(unitOfWorkFactory, log);
			count += DeleteИиOrphans(unitOfWorkFactory, log);
			return count;
		}

		public IList<int> GetЗакупкиIdsByContractIds(IUnitOfWork uow, IEnumerable<int> контрактIds)
		{
			return uow.Query<Закупка>()
				.Where(x => контрактIds.Contains(x.Контракт.Id))
				.Select(x => x.Id)
				.ToList();
		}

		public IList<ЗакупкаEisProjection> GetEisProjectionsWithBlankRegnums(IUnitOfWork uow, ЗакупкаEisProjectionFilter filter)
		{
			var session = uow.GetSession();
			session.DefaultReadOnly = true;

			var querier = new ЗакупкаEisProjectionQuerier(session);

			return querier.GetЗакупкаEisProjections(filter);
		}

		/// <summary>
		/// First collects the ids matching either registry-number list for the given customer and
		/// law. It then queries projections on a read-only session, passing ids in parts of 200 so
		/// each query stays small.
		/// </summary>
		public IList<ЗакупкаEisProjection> GetEisProjectionsByRegnums(IUnitOfWork uow, IEnumerable<string> purchaseRegnums, IEnumerable<string> contractRegnums, int заказчикId, Закон закон)
		{
			var ids = uow.Query<Закупка>()
				.Where(x => x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки != null && purchaseRegnums.Contains(x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки)
										|| x.Контракт.РеестровыйНомерКонтракта != null && contractRegnums.Contains(x.Контракт.РеестровыйНомерКонтракта))
				.Where(x => x.СпособЗакупки.Закон == закон)
				.Where(x => x.Заказчик.Id == заказчикId)
				.Select(x => x.Id)
				.ToList();

			var session = uow.GetSession();
			session.DefaultReadOnly = true;
			var querier = new ЗакупкаEisProjectionQuerier(session);
			return ids.SelectManyByParts(part => querier.GetЗакупкаEisProjections(
					new ЗакупкаEisProjectionFilter { ЗакупкаIds = part })
				, 200);
		}

		int DeleteИиOrphans(IUnitOfWorkFactory unitOfWorkFactory, ILog log)
		{
			int count = 0;

			// The delivery links on each payment are cleared and flushed before the executions are
			// deleted. That way the link rows are gone before the parent rows are removed.
			using (var uow = unitOfWorkFactory.Create())
			using (var transaction = uow.BeginTransaction())
			{
				var session = ((NHUnitOfWork)uow).Session;
				var ии = uow.Query<ИнформацияОбИсполнении>().Where(x => x.Контракт == null).ToList();

				foreach (var и in ии)
				{
					foreach (var оплата in и.ДокументыОбОплате)
					{
						оплата.ДокументыОПоставке.Clear();
					}
				}
				session.Flush();
				foreach (var и in ии)
				{
					session.Delete(и);
				}

				transaction.Commit();
				count += ии.Count;
			}

			return count;
		}
		int DeleteОплатыOrphans(IUnitOfWorkFactory unitOfWorkFactory, ILog log)
		{
			int count = 0;

			// Deletes and flushes one payment at a time so a failure can be traced to a specific
			// id in the log. The error is rethrown, so Commit is skipped and the transaction is
			// not committed.
			using (var uow = unitOfWorkFactory.Create())
			using (var transaction = uow.BeginTransaction())
			{
				var session = ((NHUnitOfWork)uow).Session;
				var оплатаs = uow.Query<ДокументОбОплате>()
					.Where(x => x.ParentИнформацияОбИсполнении == null)
					.ToList();
				foreach (var оплата in оплатаs)
				{
					try
					{
						session.Delete(оплата);
						session.Flush();
					}
					catch (Exception e)
					{
						log.Error("Не удалось удалить сироту оплату #{0}\r\n{1}", оплата.Id, e);
						throw;
					}
				}

				transaction.Commit();
				count += оплатаs.Count;
			}

			return count;
		}
	}
}
