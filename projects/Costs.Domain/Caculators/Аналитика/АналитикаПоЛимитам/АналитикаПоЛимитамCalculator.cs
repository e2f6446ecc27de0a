/*
 * Builds limit-and-savings analytics rows. Limits are summed per Key first. Then plan-schedule
 * positions, notice payment plans, contract payment plans and actual payments are folded into the
 * same dictionary of Records, each as a RecordDetail tagged with a Fact. Those later stages go
 * through GetExistingOrNewRecordWithNullLimits, so a key with activity but no limit still gets a
 * row, just without a limit sum. When a year is given, most sums keep only lines of that year
 * through ПодходящийГод; null means all years. The finished Records are then mapped to DTOs
 * together with their details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.DecreeValidation;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Лимиты;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using IПозицияПланГрафика = Costs.Domain.IПозицияПланГрафика;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоЛимитам
{
	public static class АналитикаПоЛимитамCalculator
	{
		/// <summary>
		/// Public entry point: getСтатья is called once per row to resolve the stored article code,
		/// and rows come out in the order of the dictionary's Values, unsorted.
		/// </summary>
		public static IList<АналитикаЭкономияRecordDto> CreateАналитикаЭкономия(IList<ЛимитРасходов> лимиты, IList<Закупка> закупки, IList<IПланГрафик> tenderPlans, int? year, Func<string, Статья> getСтатья)
		{
			return СформироватьСтрокиОтчета(лимиты, закупки, tenderPlans, year)
				.Select(x => CreateАналитикаЭкономияRecordDto(x, getСтатья))
				.ToList();
		}

		/// <summary>
		/// ЭкономияПоОтмененнымЗакупкам is filled from ЭкономияПоОтмененнымПозициямПГ, the amount
		/// for ignored plan-schedule positions, not from cancelled notices.
		/// </summary>
		private static АналитикаЭкономияRecordDto CreateАналитикаЭкономияRecordDto(Record record, Func<string, Статья> getСтатья)
		{
			var res = new АналитикаЭкономияRecordDto
			          {
				          КБК = record.Key.КБК,
				          Статья = EntityDto.Create(getСтатья(record.Key.Статья)),
				          ИсточникФинансирования = EntityDto.Create(record.Key.ИсточникФинансирования),
				          Заказчик = EntityDto.Create(record.Key.Заказчик),
				          Год = record.Key.Год,
				          Подразделение = EntityDto.Create(record.Key.Подразделение),
				          
				          Лимит = record.Лимит,
				          ФактическиОплачено = record.ФактическиОплачено,
				          ПланОплатыВсехИзвещений = record.ПланОплатыВсехИзвещений,
				          ПланОплатыВПГ = record.ПланОплатыВПГ,
				          ПланОплатыПоКонтрактам = record.ПланОплатыПоКонтрактам,
				          ЭкономияПоОтмененнымЗакупкам = record.ЭкономияПоОтмененнымПозициямПГ,
				          ЭкономияПоНесостояшимсяЗакупкам = record.ЭкономияПоНесостояшимсяЗакупкам,
				          ЭкономияПриПониженииЦеныЗакупки = record.ЭкономияПриПониженииЦеныЗакупки,
				          ЗапланированоВПланеГрафике = record.ЗапланированоВПланеГрафике,
				          ЗапланированоВЗакупках = record.ЗапланированоВЗакупках,
				          ОсталосьВыплатитьПоКонтракту = record.ОсталосьВыплатитьПоКонтракту,
				          Расторжение = record.Расторжение,

				          Details = record.Details.Select(x => CreateАналитикаЭкономияRecordDetailDto(x)).ToList(),
			          };
			return res;
		}

		/// <summary>
		/// One detail row: the NMCK columns show the plan position, notice and contract figures
		/// side by side, taken from whichever sources the SourceInfo holds.
		/// </summary>
		private static АналитикаЭкономияRecordDetailDto CreateАналитикаЭкономияRecordDetailDto(RecordDetail recordDetail)
		{
			var res = new АналитикаЭкономияRecordDetailDto
			          {
						  Value = recordDetail.Value,
						  Fact = recordDetail.Fact,
						  Закупка = EntityDto.Create(recordDetail.SourceInfo.Закупка),
				          ПозицияПланГрафика = EntityDto.Create(recordDetail.SourceInfo.ПозицияПланГрафика),
				          Заказчик = EntityDto.Create(recordDetail.SourceInfo.Заказчик),
				          СпособЗакупки = recordDetail.SourceInfo.Закупка.With(x => x.СпособЗакупки) ?? recordDetail.SourceInfo.ПозицияПланГрафика.With(x => x.СпособЗакупки),
				          ДатаЗаключенияКонтракта = recordDetail.SourceInfo.Закупка.With(x => x.Контракт).WithStruct(x => x.ДатаЗаключения),
				          ДатаПроведения = recordDetail.SourceInfo.Закупка.With(x => x.ExplicitSpecifiedПроведениеЗакупки).WithStruct(x => x.ДатаПроведения),
						  РезультатПроведения = recordDetail.SourceInfo.Закупка.With(x => x.ExplicitSpecifiedПроведениеЗакупки).WithStruct(x => x.РезультатПроведения),
						  ОснованиеЗаключения = ЗакупкаDto.GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщикаString(recordDetail.SourceInfo.Закупка),
				          НМЦК_ПГ = recordDetail.SourceInfo.ПозицияПланГрафика.WithStruct(x => x.CalculateНМЦК()),
				          НМЦК_Извещение = recordDetail.SourceInfo.Закупка.With(x => x.ExplicitSpecifiedПланированиеЗакупки).WithStruct(x => x.CalculateНМЦК()),
				          НМЦК_Контракт = recordDetail.SourceInfo.Закупка.With(x => x.Контракт).WithStruct(x => x.GetСуммаКонтракта()),
			          };
			// Only special total positions of the plan schedule carry a type, so for any other
			// source ТипИтоговойПозиции20 keeps its default.
			var itog = recordDetail.SourceInfo.ИтоговаяПозиция;
			if (itog is ОсобаяЗакупкаПланаГрафикаЗакупок особаяЗакупка)
		    {
				res.ТипИтоговойПозиции20 = особаяЗакупка.Тип;
			}
			return res;
		}

		internal static IEnumerable<Record> СформироватьСтрокиОтчета(IEnumerable<ЛимитРасходов> лимиты, IList<Закупка> закупки, IList<IПланГрафик> tenderPlans, int? год = null)
		{
			var res = new Dictionary<Key, Record>();
			// Procurements without a plan-position registry number are dropped, and several
			// procurements can share one number. ДобавлениеИнформацииПоПГ removes numbers from
			// this dictionary as they are matched.
			var закупкиПоРеестровомуНомеру = закупки
				.WithEnumerable()
				.Where(x => x.ИнформацияОбИнтеграцииСООС.With(y => y.РеестровыйНомерППГ).IsNotEmpty())
				.GroupBy(x => x.ИнформацияОбИнтеграцииСООС.РеестровыйНомерППГ)
				.ToDictionary(x => x.Key, x => x);
			// Limits must go first: СоздаемЗаписиЛимитов uses Dictionary.Add, which throws if a
			// later stage has already created the same key.
			СоздаемЗаписиЛимитов(res, лимиты);
			ДобавлениеИнформацииПоПГ(res, tenderPlans, закупкиПоРеестровомуНомеру, год);
			ДобавлениеИнформацииПоЗакупкам(res, закупки, год);
			return res.Values;
		}

		private static void СоздаемЗаписиЛимитов(Dictionary<Key, Record> res, IEnumerable<ЛимитРасходов> лимиты)
		{
			if (лимиты == null)
				лимиты = new List<ЛимитРасходов>();
			// Limits with equal keys are merged, so limits of 100 and 50 on one key give Лимит
			// 150.
			foreach (var gr in лимиты.GroupBy(x => new Key(x), x => x))
			{
				res.Add(gr.Key, new Record(gr.Key) { Лимит = gr.Sum(л => л.Сумма) });
			}
		}

		/// <summary>
		/// Three passes over the same plans: plan amounts of every position, then the NMCK
		/// correction for matched registry numbers, then special total positions.
		/// </summary>
		private static void ДобавлениеИнформацииПоПГ(Dictionary<Key, Record> res, IList<IПланГрафик> tenderPlans, Dictionary<string, IGrouping<string, Закупка>> закупкиПоРеестровомуНомеру, int? год)
		{
			foreach (var tenderPlan in tenderPlans.WithEnumerable())
			{
				foreach (var позиция in tenderPlan.ПозицииList.WithEnumerable())
				{
					var заказчик = tenderPlan.Заказчик;
					var суммыПозицииDictionary = позиция.ПланыОплаты
						.WithEnumerable()
						.Where(x => ПодходящийГод(x.Год, год))
						.GroupBy(x => new Key(x, позиция.GetПодразделениеДляПланаОплаты(x), заказчик))
						.ToDictionary(x => x.Key, x => x.Sum(y => y.ОбщаяСумма));
					// Positions ignored in totals still appear, but their sums count as savings on
					// cancelled positions instead of as planned payments.
					AddDetails(res, суммыПозицииDictionary, позиция.ИгнорируетсяВИтоговыхПоказателях ? Fact.ЭкономияПоОтмененнымПозициямПГ : Fact.ПланОплатыВПГ, new SourceInfo(позиция, заказчик));
				}
			}
			// The correction pass skips ignored positions, so their registry numbers stay in the
			// dictionary unmatched.
			foreach (var tenderPlan in tenderPlans.WithEnumerable())
			{
				foreach (var позиция in tenderPlan.ПозицииList.WithEnumerable().Where(x => !x.ИгнорируетсяВИтоговыхПоказателях))
				{
					var заказчик = tenderPlan.Заказчик;
					var суммыПозицииDictionary = позиция.ПланыОплаты
						.WithEnumerable()
						.Where(x => ПодходящийГод(x.Год, год))
						.GroupBy(x => new Key(x, позиция.GetПодразделениеДляПланаОплаты(x), заказчик))
						.ToDictionary(x => x.Key, x => x.Sum(y => y.ОбщаяСумма));
					if (позиция.РеестровыйНомер.IsNotEmpty() && закупкиПоРеестровомуНомеру.ContainsKey(позиция.РеестровыйНомер))
					{
						суммыПозицииDictionary = CalculateИзменениеНМЦК(суммыПозицииDictionary, закупкиПоРеестровомуНомеру[позиция.РеестровыйНомер], год);
						// Removing the number means only the first position with that registry
						// number is corrected; a later duplicate finds no match.
						закупкиПоРеестровомуНомеру.Remove(позиция.РеестровыйНомер);

						AddDetails(res, суммыПозицииDictionary, Fact.КорректировкаИзмененияНМЦКВИзвещении, new SourceInfo(позиция, заказчик));
					}
				}
			}
			// Special total positions get their own fact and take the subdivision from
			// GetПодразделениеДляПланаОплатыОсобой.
			foreach (var tenderPlan in tenderPlans.WithEnumerable())
			{
				foreach (var итоговаяПозиция in tenderPlan.ОсобыеПозицииList)
				{
					var суммыПозицииDictionary = итоговаяПозиция.ПланыОплаты
						.WithEnumerable()
						.Where(x => ПодходящийГод(x.Год, год))
						.GroupBy(x => new Key(x, итоговаяПозиция.GetПодразделениеДляПланаОплатыОсобой(x), tenderPlan.Заказчик))
						.ToDictionary(x => x.Key, x => x.Sum(y => y.ОбщаяСумма));
					AddDetails(res, суммыПозицииDictionary, Fact.ЗапланированоВИтоговыхПозицияхПГ, new SourceInfo(итоговаяПозиция, tenderPlan.Заказчик));
				}
			}
		}

		/// <summary>
		/// Works on a copy, leaving the caller's dictionary untouched. For each key, every matched
		/// procurement's notice or contract sum is subtracted. With 1000 planned, 800 in one notice
		/// and 150 in another, the result is 50. Keys present only in a procurement are ignored,
		/// and negative results are kept.
		/// </summary>
		private static Dictionary<Key, decimal> CalculateИзменениеНМЦК(Dictionary<Key, decimal> суммыПозицииDictionary, IEnumerable<Закупка> закупки, int? год)
		{
			var res = new Dictionary<Key, decimal>(суммыПозицииDictionary);
			foreach (var закупка in закупки)
			{
				var суммыЗакупки = ExtractСуммыИзвещенияИлиКонтракта(год, закупка);
				// The matching keys are copied first, so the writes into res do not run against a
				// live enumeration of the same dictionary.
				foreach (var key in res.Keys.Where(x => суммыЗакупки.ContainsKey(x)).ToList())
				{
					res[key] = res[key] - суммыЗакупки[key];
				}
			}
			return res;
		}

		/// <summary>
		/// Each procurement feeds three independent steps; none of them reads what the others
		/// wrote.
		/// </summary>
		private static void ДобавлениеИнформацииПоЗакупкам(Dictionary<Key, Record> res, IList<Закупка> закупки, int? год)
		{
			foreach (var закупка in закупки.WithEnumerable())
			{
				ДобавлениеИнформацииПоПланированиюЗакупки(res, год, закупка);
				ДобавлениеИнформацииИзКонтракта(res, год, закупка);
				ЭкономиияНаПониженииЦен(res, год, закупка);
			}
		}

		private static void ДобавлениеИнформацииИзКонтракта(Dictionary<Key, Record> res, int? год, Закупка закупка)
		{
			var контракт = закупка.Контракт;
			if (контракт == null)
			{
				return;
			}

			// A procurement with no notice planning is treated as initiative, meaning a contract
			// without a notice.
			var ЭтоИнициативнаяЗакупка = закупка.ExplicitSpecifiedПланированиеЗакупки == null;
			// Counted as small-volume only for a single supplier whose basis maps to a
			// total-position type.
			var ЭтоЗакупкаАПЗ20 = закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && ОснованиеЗаключенияКонтрактаЕПToТипИтоговойПозицииMapping.Get(закупка.ОснованиеЗаключенияКонтрактаЕП).HasValue;

			var суммыПланаOплатyDictionary = контракт
				.ExplicitSpecifiedПланОплаты
				.WithEnumerable()
				.Where(x => ПодходящийГод(x.БудетОплаченоИзБюджета, год))
				.GroupBy(x => new Key(x, закупка.Заказчик))
				.ToDictionary(x => x.Key, y => y.Sum(x => x.СуммаВРублях));
			// Actual payments are filtered by their budget year and split by detail line, so one
			// payment can land on several keys.
			var суммыФактическихПлатежейDictionary = контракт
				.GetДокументыОбОплате()
				.Where(x => ПодходящийГод(x.Бюджет, год))
				.SelectMany(x => SplitDetails(x, закупка.Заказчик))
				.GroupBy(x => x.key)
				.ToDictionary(x => x.Key, y => y.Sum(x => x.sum));
			AddDetails(res, суммыПланаOплатyDictionary, Fact.ПланОплатыПоКонтрактам, new SourceInfo(закупка));
			AddDetails(res, суммыФактическихПлатежейDictionary, Fact.ФактическиОплачено, new SourceInfo(закупка));
			// For initiative contracts the same planned sums are also tagged as contract plans
			// without notices, and for small-volume ones once more.
			if (ЭтоИнициативнаяЗакупка)
			{
				AddDetails(res, суммыПланаOплатyDictionary, Fact.ПланОплатыВКонтрактахБезИзвещений, new SourceInfo(закупка));
				if (ЭтоЗакупкаАПЗ20)
				{
					AddDetails(res, суммыПланаOплатyDictionary, Fact.ЗапланированоМалогоОбъемаВКонтрактеБезИзвещения, new SourceInfo(закупка));
				}
			}

			AddОсталосьВыплатитьПоКонтракту(res, суммыПланаOплатyDictionary, закупка, суммыФактическихПлатежейDictionary);
		}

		/// <summary>
		/// A payment with no detail lines yields one key with null КБК, article, source and
		/// subdivision, carrying the whole paid amount. Otherwise each line gives its own key, and
		/// a blank КБК string becomes null.
		/// </summary>
		private static IEnumerable<(Key key, decimal sum)> SplitDetails(ДокументОбОплате платежка, Заказчик заказчик)
		{
			if (!платежка.Детали.Any())
			{
				yield return (new Key((КБК)null, null, null, заказчик, платежка.Бюджет, null), платежка.ФактическиОплачено);
			}
			else
			{
				foreach (var detail in платежка.Детали)
				{
					var кбк = string.IsNullOrWhiteSpace(detail.КБК) ? null : new КБК(detail.КБК);
					yield return (new Key(кбк, detail.Статья, detail.ИФ, заказчик, платежка.Бюджет, detail.Подразделение), detail.Сумма);
				}
			}
		}

		/// <summary>
		/// Remaining amount per key is plan minus paid, so 500 planned and 300 paid leaves 200.
		/// Zero or overpaid results add nothing. Paid keys absent from the plan are not looked at.
		/// For a terminated contract the remainder counts as savings on termination.
		/// </summary>
		private static void AddОсталосьВыплатитьПоКонтракту(
			Dictionary<Key, Record> res,
			Dictionary<Key, decimal> планыОплаты,
			Закупка закупка,
			Dictionary<Key, decimal> фактыОплат)
		{
			var расторжение = закупка.Контракт.Расторгнут;
			foreach (var key in планыОплаты.Keys)
			{
				var сумма = планыОплаты[key];
				if (фактыОплат.ContainsKey(key))
					сумма = сумма - фактыОплат[key];
				if (сумма > decimal.Zero)
				{
					GetExistingOrNewRecordWithNullLimits(res, key).AddDetail(
						new RecordDetail(key, new SourceInfo(закупка), сумма, расторжение ? Fact.ЭкономияПриРасторженииКонтракта : Fact.ОсталосьВыплатитьПоКонтракту));
				}
			}
		}

		/// <summary>
		/// Without a notice payment plan, no notice facts are recorded for this procurement.
		/// </summary>
		private static void ДобавлениеИнформацииПоПланированиюЗакупки(Dictionary<Key, Record> res, int? год, Закупка закупка)
		{
			var планированиеЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки;
			if (планированиеЗакупки == null || планированиеЗакупки.ExplicitSpecifiedПланыОплаты == null)
			{
				return;
			}

			var КонтрактНеБудетЗаключен = АналитикаПоЛимитамCalculator.КонтрактНеБудетЗаключен(закупка);
			var ЭтоЗакупкаАПЗ20 = закупка.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && ОснованиеЗаключенияКонтрактаЕПToТипИтоговойПозицииMapping.Get(закупка.ОснованиеЗаключенияКонтрактаЕП).HasValue;

			// Cancelled and failed notices are included here because the cancellation and failure
			// facts below are built from these same sums.
			var planirovaniyeSums = ExtractСуммыПланОплатыИзвещения(год, закупка, сОтмененнымиИНесостоявшимися: true);
			AddDetails(res, planirovaniyeSums, Fact.ПланОплатыВсехИзвещений, new SourceInfo(закупка));
			if (закупка.ЗакупкаОтменена)
			{
				AddDetails(res, planirovaniyeSums, Fact.ЗапланированоВОтмененныхЗакупках, new SourceInfo(закупка));
			}
			else if (ЭтоЗакупкаАПЗ20)
			{
				AddDetails(res, planirovaniyeSums, Fact.ЗапланированоМалогоОбъемаВИзвещении, new SourceInfo(закупка));
			}

			// A cancelled procurement is left out here, so its sums appear only as cancelled and
			// not also as failed-procurement savings.
			if (КонтрактНеБудетЗаключен && !закупка.ЗакупкаОтменена)
			{
				AddDetails(res, planirovaniyeSums, Fact.ЭкономияПоНесостояшимсяЗакупкам, new SourceInfo(закупка));
			}

			// Notices with no contract yet are tagged separately, whatever their outcome.
			if (закупка.Контракт == null)
			{
				AddDetails(res, planirovaniyeSums, Fact.ЗапланированоВЗакупкахБезЗаключенногоКонтракта, new SourceInfo(закупка));
			}
		}

		private static void ЭкономиияНаПониженииЦен(Dictionary<Key, Record> res, int? год, Закупка закупка)
		{
			AddDetails(res, GetЭкономияПриПониженииЦеныКонтракта(закупка, год), Fact.ЭкономияПриПониженииЦеныКонтракта, new SourceInfo(закупка));
		}

		/// <summary>
		/// Savings from a lower contract price: notice plan minus contract plan for each key
		/// present in both. Notice 1000 and contract 900 on one key give 100. Zero differences are
		/// dropped and negative ones kept. The year filter is applied to the key's Год after
		/// grouping, not to each line.
		/// </summary>
		private static Dictionary<Key, decimal> GetЭкономияПриПониженииЦеныКонтракта(Закупка закупка, int? год)
		{
			if (закупка == null)
			{
				return new Dictionary<Key, decimal>();
			}

			if (закупка.ЗакупкаОтменена)
			{
				return new Dictionary<Key, decimal>();
			}

			var планОплатыЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки.With(x => x.ExplicitSpecifiedПланыОплаты);
			if (планОплатыЗакупки == null)
			{
				return new Dictionary<Key, decimal>();
			}

			var планОплатыКонтракта = закупка.Контракт.With(x => x.ExplicitSpecifiedПланОплаты);
			if (планОплатыКонтракта == null)
			{
				return new Dictionary<Key, decimal>();
			}

			var закупкаDict = планОплатыЗакупки
				.GroupBy(x => new Key(x, закупка.Заказчик), x => x)
				.ToDictionary(x => x.Key, x => x.Sum(xx => xx.ОбщаяСумма));
			var контрактDict = планОплатыКонтракта
				.GroupBy(x => new Key(x, закупка.Заказчик), x => x)
				.ToDictionary(x => x.Key, x => x.Sum(xx => xx.СуммаВРублях));

			return закупкаDict
				.Where(x => контрактDict.ContainsKey(x.Key))
				.Where(x => ПодходящийГод(x.Key.Год, год))
				.Select(x => new Tuple<Key, decimal>(x.Key, x.Value - контрактDict[x.Key]))
				.Where(x => x.Item2 != 0)
				.ToDictionary(x => x.Item1, x => x.Item2);
		}

		/// <summary>
		/// Each key of the sum dictionary becomes exactly one detail on its record, creating the
		/// record if needed.
		/// </summary>
		private static void AddDetails(Dictionary<Key, Record> res, Dictionary<Key, decimal> sumDictionary, Fact fact, SourceInfo sourceInfo)
		{
			foreach (var key in sumDictionary.Keys)
			{
				var record = GetExistingOrNewRecordWithNullLimits(res, key);
				var detail = new RecordDetail(key, sourceInfo, sumDictionary[key], fact);
				record.AddDetail(detail);
			}
		}

		/// <summary>
		/// Notice payment plans take precedence; the contract plan is used only when the notice has
		/// none, and an empty dictionary when neither exists.
		/// </summary>
		private static Dictionary<Key, decimal> ExtractСуммыИзвещенияИлиКонтракта(int? год, Закупка закупка)
		{
			if (закупка.ExplicitSpecifiedПланированиеЗакупки.With(x => x.ExplicitSpecifiedПланыОплаты) != null)
				return ExtractСуммыПланОплатыИзвещения(год, закупка);
			if (закупка.Контракт.With(x => x.ExplicitSpecifiedПланОплаты) != null)
				return ExtractСуммыПланаКонтракта(год, закупка);
			return new Dictionary<Key, decimal>();
		}

		private static Dictionary<Key, decimal> ExtractСуммыПланаКонтракта(int? год, Закупка закупка)
		{
			return закупка
				.Контракт
				.ExplicitSpecifiedПланОплаты
				.WithEnumerable()
				.Where(x => ПодходящийГод(x.БудетОплаченоИзБюджета, год))
				.GroupBy(x => new Key(x, закупка.Заказчик))
				.ToDictionary(x => x.Key, y => y.Sum(x => x.СуммаВРублях));
		}

		/// <summary>
		/// Unless the flag is set, a cancelled procurement contributes nothing, and the check below
		/// likewise drops notices whose result rules out a contract.
		/// </summary>
		private static Dictionary<Key, decimal> ExtractСуммыПланОплатыИзвещения(int? год, Закупка закупка, bool сОтмененнымиИНесостоявшимися = false)
		{
			if (закупка.ЗакупкаОтменена && !сОтмененнымиИНесостоявшимися)
			{
				return new Dictionary<Key, decimal>();
			}

			var проведениеЗакупки = закупка.ExplicitSpecifiedПроведениеЗакупки;
			// When the result says no contract will be concluded, no notice sums are returned
			// unless the cancelled and failed ones are asked for, as the notice facts need them.
			if (проведениеЗакупки?.РезультатПроведения.КонтрактТочноНеБудетЗаключен() == true && !сОтмененнымиИНесостоявшимися)
			{
				return new Dictionary<Key, decimal>();
			}

			return закупка
				.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты
				.WithEnumerable()
				.Where(x => ПодходящийГод(x.Бюджет, год))
				.GroupBy(x => new Key(x, закупка.Заказчик))
				.ToDictionary(x => x.Key, y => y.Sum(x => x.ОбщаяСумма));
		}

		private static bool НеподходящийГод(int keyГод, int? год)
		{
			return !ПодходящийГод(keyГод, год);
		}

		/// <summary>
		/// A null year matches every year, so callers that pass no year get all periods.
		/// </summary>
		private static bool ПодходящийГод(int keyГод, int? год)
		{
			return !год.HasValue || год.Value == keyГод;
		}

		/// <summary>
		/// Records created here have no limit set, marking spending keys that were not in the limit
		/// list.
		/// </summary>
		private static Record GetExistingOrNewRecordWithNullLimits(Dictionary<Key, Record> dict, Key key)
		{
			if (!dict.ContainsKey(key))
				dict.Add(key, new Record(key));
			return dict[key];
		}

		/// <summary>
		/// Without conduct information, the contract is not assumed to fail.
		/// </summary>
		private static bool КонтрактНеБудетЗаключен(Закупка закупка)
		{
			var проведение = закупка.ExplicitSpecifiedПроведениеЗакупки;
			if (проведение == null)
				return false;
			return проведение.КонтрактТочноНеБудетЗаключен;
		}
	}
}
