/*
 * Builds the Контроль44 breakdowns from data read through one querier. The two small-volume
 * subsections collect plan-schedule sums per КБК plus contract payments. The quote-request and
 * SMP/SONO subsections collect plan positions without a notice, notices still in progress without
 * a contract, and contract payments. The two small-volume results are then passed on to the SMP
 * calculator.
 */
using Costs.ClientApi.Контроль44;
using Costs.Server.Контроль44;
using System.Linq;
using System.Collections.Generic;
using System;

namespace Costs.Server.Контроль44
{
	public class Контроль44РасшифровкиCalculator
	{
		/// <summary>
		/// The same querier instance is handed to the SMP calculator in the constructor, so both
		/// read the same data.
		/// </summary>
		Контроль44Querier querier;
		Контроль44РасшифровкиСмпCalculator контроль44РасшифровкиСмпCalculator;

		public Контроль44РасшифровкиCalculator(Контроль44Querier querier)
		{
			this.querier = querier;
			контроль44РасшифровкиСмпCalculator = new Контроль44РасшифровкиСмпCalculator(this.querier);
		}

		public Контроль44Расшифровки CalcРасшифровки()
		{
			Контроль44Расшифровки расшифровки = new Контроль44Расшифровки();

			расшифровки.МалыйОбъемДо100 = CalcПодразделМалыйОбъем(Подраздел.МалыйОбъемДо100);
			расшифровки.МалыйОбъемДо600 = CalcПодразделМалыйОбъем(Подраздел.МалыйОбъемДо600);

			расшифровки.ЗапросКотировок = CalcПодраздел(Подраздел.ЗапросКотировок);

			расшифровки.СМПиСОНО = CalcПодраздел(Подраздел.СМПиСОНО);

			// This step must come after both small-volume subsections are filled, because it takes
			// them as its arguments.
			расшифровки.ФормулаСмп = контроль44РасшифровкиСмпCalculator.CalcРасшифровкиФормулыСмп(расшифровки.МалыйОбъемДо100, расшифровки.МалыйОбъемДо600);

			return расшифровки;
		}

		private Контроль44РасшифровкиПодразделМалыйОбъем CalcПодразделМалыйОбъем(Подраздел подраздел)
		{
			var список = new Контроль44РасшифровкиПодразделМалыйОбъем() {
				ВПланеГрафикеМалыйОбъем = CalcВПланеГрафикеМалыйОбъем(подраздел).ToArray(),
			};

			var оплаты = CalcОплаты(подраздел);
			// One collection instance is stored in both ОсталосьОплатить and Оплаты, so a change
			// made through one property shows through the other.
			список.ОсталосьОплатить = оплаты;
			список.Оплаты = оплаты;

			return список;
		}

		private Контроль44РасшифровкиПодраздел CalcПодраздел(Подраздел подраздел)
		{
			var список = new Контроль44РасшифровкиПодраздел() {
				ВПланеГрафике = CalcВПланеГрафике(подраздел),
				Проводится = CalcПроводится(подраздел),
			};

			список.ОсталосьОплатить = список.Оплаты = CalcОплаты(подраздел);


			return список;
		}

		private ICollection<РасшифровкаСКонтрактом> CalcОплаты(Подраздел подраздел)
		{
			// && binds tighter than ||. A contract passes if it is not terminated and has a
			// positive plan this year, or if anything was actually paid this year, terminated or
			// not. A terminated contract with a plan of 100 and 0 paid is dropped, while one with
			// 50 paid is kept.
			return CalcСКонтрактом(подраздел, итоги => !итоги.Расторгнут && итоги.ЗапланированоВыплатитьВТекущемГоду > 0 || итоги.ФактическиОплаченоВТекущемГоду > 0);
		}

		private ICollection<РасшифровкаСКонтрактом> CalcСКонтрактом(Подраздел подраздел, Func<Контроль44Querier.ИтоговыеСуммыПоКонтракту, bool> итогиFilter)
		{
			return CreateРасшифровкаСКонтрактом(querier.GetПланИОплатаПоКонтрактуТекущийГод(подраздел).Where(итогиFilter));
		}

		/// <summary>
		/// Maps each contract's totals to a row, with the planned amount clamped at 0. The
		/// remaining amount is 0 for a terminated contract and otherwise max(0, plan minus paid): a
		/// plan of 100 with 30 paid leaves 70, and with 120 paid leaves 0. The status check for
		/// terminated comes before the check for completed, so a terminated contract is never
		/// reported as executed.
		/// </summary>
		private static List<РасшифровкаСКонтрактом> CreateРасшифровкаСКонтрактом(IEnumerable<Контроль44Querier.ИтоговыеСуммыПоКонтракту> итоги)
		{
			var result = new List<РасшифровкаСКонтрактом>();

			foreach (var item in итоги)
			{
				var расшифровка = new РасшифровкаСКонтрактом() {
					ЗакупкаId = item.Закупка.Id,
					ДатаЗаключенияКонтракта = item.Закупка.Контракт.ДатаЗаключения,
					ЗапланированоВыплатитьВТекущемГоду = Math.Max(0, item.ЗапланированоВыплатитьВТекущемГоду),
					НомерКонтракта = item.Закупка.Контракт.НомерДоговора,
					ФактическиОплаченоВТекущемГоду = item.ФактическиОплаченоВТекущемГоду,
					ОсталосьОплатитьВТекущемГоду = item.Расторгнут ? 0 : Math.Max(0, item.ЗапланированоВыплатитьВТекущемГоду - item.ФактическиОплаченоВТекущемГоду),
					СтатусИсполнения = item.Расторгнут ? "Расторгнут" : item.ИсполнениеЗавершено ? "Исполнен" : "Исполнение"
				};

				result.Add(расшифровка);
			}

			return result;
		}

		private ICollection<РасшифровкаПроведение> CalcПроводится(Подраздел подраздел)
		{
			// Notices without contracts are narrowed by a section filter that also takes the
			// querier's set of special purchases. The date and name then come from the purchase's
			// explicitly specified planning record.
			var итоги = querier.GetИтогиПоИзвещениямБезКонтрактов(
			            	Контроль44Filters.GetЗакупкаРазделFilter(подраздел, querier.GetОсобыеЗакупки()));

			var result = new List<РасшифровкаПроведение>();

			foreach (var item in итоги)
			{
				var расшифровка = new РасшифровкаПроведение() {
					ЗакупкаId = item.Закупка.Id,
					ДатаПубликацииИзвещения = item.Закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации,
					Название = item.Закупка.ExplicitSpecifiedПланированиеЗакупки.Название,
					ПланОплатИзИзвещения = item.СуммаПланаОплатыИзвещения
				};

				result.Add(расшифровка);
			}

			return result;
		}

		private ICollection<РасшифровкаИзПГМалыйОбъем> CalcВПланеГрафикеМалыйОбъем(Подраздел подраздел)
		{
			return querier.GetРасшифровкаПоКбкИзПгИКонтрактовМалыйОбъем(подраздел).Select(x => CreateРасшифровкаПгМалыйОбъем(x)).ToArray();
		}

		/// <summary>
		/// Every row gets the same plan id and kind from the querier. The remainder is max(0, plan
		/// minus contracts), and the counted sum is the larger of the two. A plan of 500 with 700
		/// in contracts gives remainder 0 and counted 700; with 200 in contracts it gives remainder
		/// 300 and counted 500.
		/// </summary>
		private РасшифровкаИзПГМалыйОбъем CreateРасшифровкаПгМалыйОбъем(Контроль44Querier.СуммаПоКбкИзПгМалыйОбъем x)
		{
			return new РасшифровкаИзПГМалыйОбъем {
				ПгId = querier.GetTenderPlanId(),
				ПгKind = querier.GetTenderPlanKind(),
				ИтоговаяПпгId = x.ИппгId,
				Кбк = x.Кбк,
				СуммаВПланеГрафике = x.СуммаВПланеГрафике,
				СуммаВКонтрактах = x.СуммаВКонтрактах,
				СуммаПоКонтрактам = x.СуммаПоКонтрактам.Select(y => CreateРасшифровкаПгМалыйОбъемСуммаВКонтрактах(y, x)).ToArray(),
				ОстатокВПланеГрафике = Math.Max(0, x.СуммаВПланеГрафике - x.СуммаВКонтрактах),
				УчитываемаяСумма = Math.Max(x.СуммаВПланеГрафике, x.СуммаВКонтрактах)
			};
		}

		/// <summary>
		/// Copies one contract's share under a КБК row, taking Кбк from the parent row x.
		/// </summary>
		private РасшифровкаИзПГМалыйОбъемСуммаВКонтрактах CreateРасшифровкаПгМалыйОбъемСуммаВКонтрактах(Контроль44Querier.СуммаПоКбкИзПгМалыйОбъемПоКонтрактам summ, Контроль44Querier.СуммаПоКбкИзПгМалыйОбъем x)
		{
			return new РасшифровкаИзПГМалыйОбъемСуммаВКонтрактах {
				ЗакупкаId = summ.ЗакупкаId,
				Кбк = x.Кбк,
				НомерКонтракта = summ.НомерКонтракта,
				ДатаЗаключенияКонтракта = summ.ДатаЗаключенияКонтракта,
				СуммаВКонтракте = summ.Сумма,
			};
		}

		/// <summary>
		/// Lists plan positions that have no notice, filtered by section. Each row's НачальнаяЦена
		/// is the position's payment-plan sum, which the aggregator later adds up.
		/// </summary>
		private ICollection<РасшифровкаИзПГ> CalcВПланеГрафике(Подраздел подраздел)
		{
			var итоги = querier.GetСуммыПоПозициямНеИмеющимИзвещения(
				Контроль44Filters.GetПпгРазделFilter(подраздел));

			var result = new List<РасшифровкаИзПГ>();

			foreach (var item in итоги)
			{
				var расшифровка = new РасшифровкаИзПГ() {
					ПгId = querier.GetTenderPlanId(),
					ПгKind = querier.GetTenderPlanKind(),
					ПпгId = item.Позиция.Id,
					Название = item.Позиция.Название,
					НачальнаяЦена = item.СуммаПланаОплатыПпг
				};

				result.Add(расшифровка);
			}

			return result;
		}
	}
}
