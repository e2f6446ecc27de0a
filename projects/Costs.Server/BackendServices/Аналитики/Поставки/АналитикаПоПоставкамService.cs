/*
 * Builds delivery analytics rows for one customer and year from procurements loaded in a single
 * unit of work. CreateRows picks a row source for each procurement: planning specifications when
 * there is no contract, the matched delivery documents of each contract specification when any
 * exist, or otherwise the contract specification alone. Rows built from delivery documents are
 * split per medicinal product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using MoreLinq;
using Mirivex.Domain;

#nullable enable
namespace Costs.Server.BackendServices.Аналитики.Поставки
{
	internal class АналитикаПоПоставкамService : IАналитикаПоПоставкамService
	{
		private readonly IЗакупкаRepository закупкаRepository;
		private readonly IКтруLookupService _ктруLookupService;
		private readonly IОкпд2Service окпд2Service;
		private readonly IUnitOfWorkFactory unitOfWorkFactory;

		public АналитикаПоПоставкамService(IЗакупкаRepository закупкаRepository, IОкпд2Service окпд2Service, IUnitOfWorkFactory unitOfWorkFactory, IКтруLookupService ктруLookupService)
		{
			this.закупкаRepository = закупкаRepository;
			this.окпд2Service = окпд2Service;
			this.unitOfWorkFactory = unitOfWorkFactory;
			_ктруLookupService = ктруLookupService;
		}

		public Task<ICollection<АналитикаПоПоставкеDto>> GetRowsAsync(int заказчикId, int year)
		{
			// A zero year or customer id becomes null in the filter, so that criterion is not
			// applied; year 0, for example, returns procurements of every activity year.
			using var unitOfWork = unitOfWorkFactory.Create();
			var filter = new ЗакупкаGetAllFilter
			{
				ГодАктивности = year != 0 ? year : (int?)null,
				ЗаказчикId = заказчикId != 0 ? заказчикId : (int?)null
			};
			var закупки = закупкаRepository.GetAll(unitOfWork, filter); 
			// The rows are built while the unit of work is still open. The returned collection is
			// the output of a JSON round trip, not the list that was built.
			var rows = CostsJsonSerializer.SerializeAndDeserialize<ICollection<АналитикаПоПоставкеDto>>(CreateRows(закупки).ToList());
			return Task.FromResult(rows);
		}

		private IEnumerable<АналитикаПоПоставкеDto> CreateRows(IList<Закупка> закупки)
		{
			var справочникОкпд2 = окпд2Service.All;
			var rows = new List<АналитикаПоПоставкеDto>();
			GetKtruOkpds(закупки);
			foreach (var закупка in закупки)
			{
				if (закупка.Контракт == null)
				{
					// A procurement without a contract is skipped when it was held and a contract
					// will definitely not be concluded, or when it has no explicit planning.
					// Otherwise each of its planning specifications gives one row.
					if (закупка.ПроведениеЗакупки.Проведена && закупка.ПроведениеЗакупки.КонтрактТочноНеБудетЗаключен ||
					    закупка.ExplicitSpecifiedПланированиеЗакупки == null) continue;
					foreach (var спецификацияЗакупки in закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации)
						rows.Add(АналитикаПоПоставкеDto.CreateПоСпецификацииЗакупки(закупка, спецификацияЗакупки, _ктруLookupService, справочникОкпд2));
					continue;
				}

				foreach (var спецификацияКонтракта in закупка.Контракт.Спецификации)
				{
					var поставки = GetПоставкиПоСпецификации(закупка, спецификацияКонтракта);
					if (поставки.Any())
					{
						foreach (var (информацияОбИсполнении, доментыОПоставке) in поставки)
						{
							foreach (var документОПоставке in доментыОПоставке)
							{
								rows.AddRange(CreateАналитикаПоПоставкеСРазбивкойПоЛекарствам(закупка, спецификацияКонтракта, информацияОбИсполнении, документОПоставке, справочникОкпд2));
							}
						}
					}
					else
					{
						// A contract specification with no matching delivery documents still gives
						// one row, built from the specification.
						rows.Add(АналитикаПоПоставкеDto.CreateПоСпецификацииКонтракта(закупка, спецификацияКонтракта, _ктруLookupService, справочникОкпд2));
					}
				}
			}

			return rows;
		}

		private Dictionary<string, string> GetKtruOkpds(IList<Закупка> закупки)
		{
			var ktrus = закупки
				.Select(x => x.Контракт)
				.Where(x => x != null)
				.SelectMany(x => x!.Спецификации)
				.Where(x => x.ИспользуетсяКТРУ)
				.Select(x => x.КТРУ)
				.Where(x => КТРУ.IsValidКтру(x))
				.Distinct()
				.ToArray();
			// The lookup service must also implement IКтруОкпдRelationService, or this cast
			// throws. The async call is blocked on through Task.Run.
			var relations = Task.Run(() => ((IКтруОкпдRelationService)_ктруLookupService).GetOkpdKtruRelationsAsync(ktrus)).Result;
			// Relations with an empty KTRU are dropped, and only the first relation for a repeated
			// KTRU is kept, so ToDictionary never meets a duplicate key.
			return relations
				.Where(x => !string.IsNullOrEmpty(x.Ktru))
				.DistinctBy(x => x.Ktru)
				.ToDictionary(x => x.Ktru, x => x.Okpd);
		}

		private IEnumerable<АналитикаПоПоставкеDto> CreateАналитикаПоПоставкеСРазбивкойПоЛекарствам(Закупка закупка, СпецификацияКонтракта спецификацияКонтракта,
			ИнформацияОбИсполнении информацияОбИсполнении, ДокументОПоставке документОПоставке, IПростойСправочник справочникОкпд2)
		{
			var rows = new List<АналитикаПоПоставкеDto>();
			foreach (var лекарственныйПрепарат in спецификацияКонтракта.ЛекарственныеПрепараты)
			{
				var row = АналитикаПоПоставкеDto.CreateПоДокументуОПоставке(закупка, спецификацияКонтракта, информацияОбИсполнении, документОПоставке, _ктруLookupService, справочникОкпд2);
				row.ЕСКЛП = лекарственныйПрепарат.КодМНН;
				row.МНН = лекарственныйПрепарат.НаименованиеМНН;
				row.ТН = лекарственныйПрепарат.ТорговоеНаименование;
				// A drug that none of the document's volumes resolve to through FindЛп keeps its
				// row, but with zero delivered sum and quantity. For example, three drugs and a
				// document covering only the second give three rows, with the first and third
				// zeroed.
				if (документОПоставке.ОбъемыПоСпецификациям.Select(спецификацияКонтракта.FindЛп).Any(c => c == лекарственныйПрепарат) != true)
				{
					row.ПоставленоНаСумму = 0;
					row.ПоставленоКоличество = 0;
				}

				rows.Add(row);
			}

			// A specification without drugs still yields one row for the document.
			if (rows.Count == 0)
				rows.Add(АналитикаПоПоставкеDto.CreateПоДокументуОПоставке(закупка, спецификацияКонтракта, информацияОбИсполнении, документОПоставке, _ктруLookupService,
					справочникОкпд2));
			return rows;
		}

		private (ИнформацияОбИсполнении, List<ДокументОПоставке>)[] GetПоставкиПоСпецификации(Закупка закупка, СпецификацияКонтракта спецификацияКонтракта)
		{
			// Контракт is non-null here because CreateRows calls this only for contracted
			// procurements. Null or empty execution info gives no deliveries.
			if (закупка.Контракт!.ИнформацияОбИсполнении?.Any() != true)
				return Array.Empty<(ИнформацияОбИсполнении, List<ДокументОПоставке>)>();
			// Each execution info is paired with its delivery documents that hold a volume for
			// this specification's GUID, and infos with no such documents are dropped.
			return закупка.Контракт!.ИнформацияОбИсполнении
				.Select(x => (x, x.ДокументыОПоставке.Where(a => a.ОбъемыПоСпецификациям.Any(o => o.GuidСпецификации == спецификацияКонтракта.GUID)).ToList()))
				.Where(x => x.Item2.Any())
				.ToArray();
		}
	}
}
