/*
 * Computes small-business (СМП) report figures for one customer and year from a purchase list
 * given to the constructor. Most figures follow one path. A protected filter narrows the list,
 * usually starting from the customer's 44-ФЗ purchases that have a contract and payments in Год.
 * Контракты maps those purchases to contracts, and СуммироватьОплатыПоГоду sums amounts actually
 * paid in that year. Some figures come from ExtraParams instead. Category filters strip out other
 * categories' purchases with Except. FilterЗакупки exposes the same filters by report indicator,
 * and GetAllDtos builds one row per purchase. Subclasses supply the small-business set through
 * ЗакупкиУСМПInternal, and every filter is a lazy LINQ chain that is re-run on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Tools.Core;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.ОтчетыСмп
{
	public abstract class СМПDataCalculator : IОтчетСмпCalculator
	{
		/// <summary>
		/// Never null after construction, and may hold other customers' purchases and other laws;
		/// each query filters it again. The caller's list reference is kept, so later changes to
		/// that list show up in results.
		/// </summary>
		private readonly IList<Закупка> закупкиДляАнализа;

		private СМПDataCalculatorExtraParams extraParams;

		public СМПDataCalculatorExtraParams ExtraParams
		{
			// Creates an empty params object on first read, so the ExtraParams-based figures
			// return that object's defaults when none were set. Assigning null makes the next read
			// create a fresh one.
			get { return this.extraParams ?? (this.extraParams = new СМПDataCalculatorExtraParams()); }
			set { this.extraParams = value; }
		}

		/// <summary>
		/// A null purchase list becomes an empty list, which makes every computed figure zero and
		/// every filter empty. Год is not checked.
		/// </summary>
		public СМПDataCalculator([NotNull] Заказчик заказчик, int год, IList<Закупка> закупкиДляАнализа)
		{
			if (заказчик == null)
			{
				throw new ArgumentNullException("заказчик");
			}

			this.Заказчик = заказчик;
			this.Год = год;
			this.закупкиДляАнализа = закупкиДляАнализа ?? new List<Закупка>();
		}

		public Заказчик Заказчик { get; protected set; }

		public int Год { get; protected set; }

		/// <summary>
		/// Drill-down for one report line: the ids of the purchases behind it, or an empty list for
		/// indicators FilterЗакупки does not handle.
		/// </summary>
		public IList<int> GetЗакупкаIdsПоПоказателю(ПоказательОтчетаСМП показательОтчетаСМП)
		{
			return this.FilterЗакупки(показательОтчетаСМП).Select(x => x.Id).ToList();
		}

		/// <summary>
		/// Not limited to this customer or to purchases with payments, unlike the report filters.
		/// Passing null returns every analysed purchase. With a law given, purchases without a
		/// СпособЗакупки are dropped.
		/// </summary>
		public IList<CustomОтчетСМПЗакупкаDto> GetAllDtos(Закон? закон = Закон.ФЗ_44)
		{
			IEnumerable<Закупка> закупки;
			if (закон != null)
			{
				закупки = this.закупкиДляАнализа.Where(x => x.СпособЗакупки?.Закон == закон.Value);
			}
			else
			{
				закупки = this.закупкиДляАнализа;
			}

			return закупки.Select(x => this.CreateDto(x, this.Год)).ToList();
		}

		#region Формы отчётности

		/// <summary>
		/// Taken from the customer object, not from the analysed purchases.
		/// </summary>
		public decimal СГОЗ()
		{
			return this.Заказчик.GetОбъемЗакупокЗаГод(this.Год);
		}

		public decimal ОбъемЗакупокДляОбороныСтраны()
		{
			return this.ExtraParams.ОбъемЗакупокДляОбороныСтраны;
		}

		public decimal ОбъемУслугПоПредоставлениюКредитов()
		{
			return this.ExtraParams.ОбъемУслугПоПредоставлениюКредитов;
		}

		/// <summary>
		/// Sum of two manually entered values; the purchase-based figure for the non-uploaded part
		/// is the _auto method below.
		/// </summary>
		public decimal ОбъемЗакупокУЕдинственногоПоставщика()
		{
			return this.ExtraParams.ОбъемЗакупокУЕППоПунктамВыгружаемымНаООС +
			       this.ExtraParams.ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС;
		}

		/// <summary>
		/// Payments in Год on contracts of sole-supplier purchases that are not uploaded to the
		/// contract registry.
		/// </summary>
		public decimal ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС_auto()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиУЕППоПунктамНевыгружаемымНаООС_auto()));
		}

		public decimal ОбъемРаботВОбластиИспользованияАтомнойЭнергии()
		{
			return this.ExtraParams.ОбъемРаботВОбластиИспользованияАтомнойЭнергии;
		}

		public decimal ОбъемЗакупокЗакрытымСпособом()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиСЗакрытымиСпособамиЗакупки()));
		}

		public decimal ОбъемЗакупокЛпИМедизделия()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиСЛпИМедизделиями()));
		}

		public decimal ОбъемРаботПоОсуществлениюКосмическойДеятельности()
		{
			return this.ExtraParams.ОбъемРаботПоОсуществлениюКосмическойДеятельности;
		}

		public decimal ОбъемЗакупокНаркотическиеВещества()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиСНакотическимиВеществами()));
		}

		public decimal ОбъемЗакупокЛп()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиСЛпСФильтром()));
		}

		public decimal ОбъемЗакупокМедизделия()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиСМедизделиямиСФильтром()));
		}

		public decimal ОбъемЗакупокУСМП()
		{
			return this.СуммироватьОплатыПоГоду(
				this.Контракты(this.ЗакупкиУСМПInternal()));
		}

		/// <summary>
		/// Sums each contract's subcontracting amount as the contract reports it, not the payments
		/// made in Год.
		/// </summary>
		public decimal ОбъемЗакупокСПривлечениемСМП()
		{
			return this.Контракты(this.ЗакупкиСПривлечениемСМП()).Sum(z => z.GetСуммаРаботПоСубподряду());
		}

		/// <summary>
		/// Adds the НМЦК of completely failed small-business purchases. A purchase without planning
		/// data adds zero, and no contract or payment is needed.
		/// </summary>
		public decimal НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись()
		{
			return this.НесостоявшиесяЗакупкиСМП_СовсемНеСостоялись()
				.Sum(z => z.ExplicitSpecifiedПланированиеЗакупки?.CalculateНМЦК() ?? decimal.Zero);
		}

		#endregion

		/// <summary>
		/// Threshold for the drug and medical device lines. A group's payments in Год must exceed
		/// 20,000,000, or the whole group is dropped.
		/// </summary>
		protected readonly decimal _минимальныйОбъёмЗакупокДляЛпИМедИзд = 20000000m;

		#region Вычисления

		/// <summary>
		/// Subclass-defined small-business set. It feeds ОбъемЗакупокУСМП and indicator СМП_5, and
		/// it is excluded from the attracted-small-business set and the drug/device sets.
		/// </summary>
		protected abstract IEnumerable<Закупка> ЗакупкиУСМПInternal();

		/// <summary>
		/// Описание falls back from the planning name to contract notes, then to contract subject,
		/// then to ToString. Contract and registry numbers may be null. Fact and НМЦК values are
		/// each computed twice, once for each pair of properties that hold them.
		/// </summary>
		private CustomОтчетСМПЗакупкаDto CreateDto(Закупка закупка, int год)
		{
			return new CustomОтчетСМПЗакупкаDto
			{
				ЗакупкаId = закупка.Id,
				Описание = закупка.ExplicitSpecifiedПланированиеЗакупки?.Название ??
				           закупка.Контракт?.Примечания ?? закупка.Контракт?.ПредметКонтракта ??
				           закупка.ToString(),
				РеестровыйНомерКонтракта = закупка.Контракт.With(x => x.РеестровыйНомер),
				РеестровыйНомерЗакупки = закупка.ИнформацияОбИнтеграцииСООС.With(x => x.РеестровыйНомер),
				СуммаФактПривлечениеСмп = GetСуммаФактПривлечениеСмп(закупка, год),
				СуммаФакт = GetФактическиОплаченоВГоду(закупка, год),
				СуммаНмцк = GetНМЦКЗакупки(закупка),
				ВыгружаетсяВРеестрКонтрактов = ВыгружаетсяВРеестрКонтрактов(закупка),
				СпособЗакупки = закупка.СпособЗакупки,
				ФактическиОплаченоВГоду = GetФактическиОплаченоВГоду(закупка, год),
				ПоПлануОплатыВГоду = GetПоПлануОплатыВГоду(закупка, год),
				НМЦКЗакупки = GetНМЦКЗакупки(закупка),
				НМЦККонтракта = GetНМЦККонтракта(закупка),
				РезультатПроведения = закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения,
				СМП = закупка.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.СМПиСОНО ?? false,
				ПроцентРаботПоСубподряду = закупка.Контракт?.ПроцентРаботПоСубподряду,
				СписокКБК =
					закупка.GetКБКList().Select(x => x.Код).Where(x => x != null).Distinct().ToList(),
				ДатаЗаключенияКонтракта = закупка.Контракт?.ДатаЗаключения,
			};
		}

		/// <summary>
		/// Each case returns the same sequence the matching report figure sums. Any indicator
		/// without a case yields an empty sequence.
		/// </summary>
		private IEnumerable<Закупка> FilterЗакупки(ПоказательОтчетаСМП показательОтчетаСМП)
		{
			switch (показательОтчетаСМП)
			{
				case ПоказательОтчетаСМП.ЕП_выгружаемый_2_3:
					return this.ЗакупкиУЕППоПунктамВыгружаемымНаООС_auto();
				case ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5:
					return this.ЗакупкиСЗакрытымиСпособамиЗакупки();
				case ПоказательОтчетаСМП.СМП_5:
					return this.ЗакупкиУСМПInternal();
				case ПоказательОтчетаСМП.ПривлечениеСМП_6:
					return this.ЗакупкиСПривлечениемСМП();
				case ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9:
					return this.НесостоявшиесяЗакупкиСМП_СовсемНеСостоялись();
				case ПоказательОтчетаСМП.ЛпИМедизделия_2_6:
					return this.ЗакупкиСЛпИМедизделиями();
				case ПоказательОтчетаСМП.НаркотическиеСредства_2_7_2025:
					return this.ЗакупкиСНакотическимиВеществами();
				case ПоказательОтчетаСМП.Лп_2_8_2025:
					return this.ЗакупкиСЛпСФильтром();
				case ПоказательОтчетаСМП.Медизделия_2_9_2025:
					return this.ЗакупкиСМедизделиямиСФильтром();
				default:
					return Enumerable.Empty<Закупка>();
			}
		}


		/// <summary>
		/// Paid amount in the year times the subcontract percentage. For example, 25% of 1,000,000
		/// net paid gives 250,000. A missing contract or percentage gives zero.
		/// </summary>
		protected static decimal GetСуммаФактПривлечениеСмп(Закупка закупка, int год)
		{
			var factSumm = GetФактическиОплаченоВГоду(закупка, год);

			var dec = закупка.Контракт.WithStruct(x => x.ПроцентРаботПоСубподряду) ?? decimal.Zero;

			return (dec / 100) * factSumm;
		}

		/// <summary>
		/// Two parts make up the result. The first is purchases with payments in Год, a planning
		/// flag giving priority to bidders that bring in small businesses, and a contract with the
		/// winner or second participant, minus the small-business set. The second is failed
		/// sole-supplier-result purchases with the same flag. Distinct drops purchases found by
		/// both parts.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиСПривлечениемСМП()
		{
			var excepted = ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
				.Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.ПриоритетПривлекающимСМП ?? false)
				.Where(z => z.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСПобедителем ||
				            z.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником)
				.Except(ЗакупкиУСМПInternal());

			var notExceptedНесостоявшиеся = ЗакупкиНесостоявшиеся()
				.Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.ПриоритетПривлекающимСМП ?? false);
			var notExcepted = excepted.Concat(notExceptedНесостоявшиеся);

			var distinctedNotExcepted = notExcepted.Distinct();

			return distinctedNotExcepted;
		}

		/// <summary>
		/// Same shape as ЗакупкиСПривлечениемСМП but keyed on the aggregated small-business
		/// placement flag, with no exclusion of the subclass set.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиУСМП()
		{
			var excepted = ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
				.Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.РазмещаетсяСМПиСОНОАгрегированное ?? false)
				.Where(z => z.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения ==
				            РезультатПроведения.КонтрактБудетЗаключенСПобедителем
				            || z.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения ==
				            РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником);

			var notExceptedНесостоявшиеся = ЗакупкиНесостоявшиеся()
				.Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.РазмещаетсяСМПиСОНОАгрегированное ?? false);
			var notExcepted = excepted.Concat(notExceptedНесостоявшиеся);

			var distinctedNotExcepted = notExcepted.Distinct();

			return distinctedNotExcepted;
		}

		/// <summary>
		/// Contract sum as the contract computes it; zero without a contract.
		/// </summary>
		protected static decimal GetНМЦККонтракта(Закупка закупка)
		{
			return закупка.Контракт.WithStruct(z => z.GetСуммаКонтракта()) ?? 0;
		}

		/// <summary>
		/// НМЦК from purchase planning; zero when planning is absent.
		/// </summary>
		protected static decimal GetНМЦКЗакупки(Закупка закупка)
		{
			return закупка.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.CalculateНМЦК()) ?? decimal.Zero;
		}

		/// <summary>
		/// Net paid in a calendar year: payment documents dated in год minus refunds dated in год.
		/// For example, payments of 500,000 and 300,000 with a 50,000 refund give 750,000. The
		/// result is negative when refunds exceed payments and zero with no contract. Report totals
		/// from СуммироватьОплатыПоГоду do not subtract refunds.
		/// </summary>
		protected static decimal GetФактическиОплаченоВГоду(Закупка закупка, int год)
		{
			var factSumm = закупка.Контракт.With(x => x.GetДокументыОбОплате())
				               ?.Where(z => z.Дата.Year == год)
				               .Sum(z => z.ФактическиОплачено)
			               ?? decimal.Zero;

			var factSub = закупка.Контракт.With(x => x.GetВозвраты())
				?.Where(z => z.Дата.Year == год)
				.Sum(z => z.Сумма)
			              ?? decimal.Zero;
			var result = factSumm - factSub;
			return result;
		}

		protected static decimal GetПоПлануОплатыВГоду(Закупка закупка, int год)
		{
			var result = закупка.ExplicitSpecifiedПланированиеЗакупки
				?.ExplicitSpecifiedПланыОплаты
				?.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
			return result ?? 0;
		}

		/// <summary>
		/// Drops purchases flagged for small-business placement whose result is a contract with a
		/// sole supplier, with or without approval. Unflagged purchases pass unchanged.
		/// </summary>
		protected IEnumerable<Закупка> УбратьНесостоявшиесяПо504ФЗ(IEnumerable<Закупка> src)
		{
			return
				src
					.Where(x =>
					       {
						       if (x.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования
							           ?.РазмещаетсяСМПиСОНОАгрегированное ?? false)
						       {
							       return x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения !=
							              РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком
							              && x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения !=
							              РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию
								        ;
						       }

						       return true;
					       }
					);
		}

		/// <summary>
		/// Sole-supplier purchases by placement type, plus any purchase whose outcome is a contract
		/// with a sole supplier, with or without approval.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиУЕдинственногоПоставщикаИНесостоявшиеся()
		{
			return
				ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
					.Where(z =>
					       z.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
					       || z.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком
					       || z.ПроведениеЗакупки.РезультатПроведения ==
					       РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию);
		}

		/// <summary>
		/// Only the outcome test of the sole-supplier filter, regardless of placement type.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиНесостоявшиеся()
		{
			return
				ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
					.Where(z => z.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком
					            || z.ПроведениеЗакупки.РезультатПроведения ==
					            РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию);
		}

		/// <summary>
		/// Any of the three closed placement subtypes counts.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиСЗакрытымиСпособамиЗакупки()
		{
			return
				ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
					.Where(z =>
					       z.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.Закрытый
					       || z.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием
					       || z.СпособЗакупки?.ПодтипРазмещения == ПодтипРазмещения.ЗакрытыйДвухэтапный);
		}

		/// <summary>
		/// Adds a test for any positive payment document in any year on top of the payments-in-Год
		/// base. Each Except re-runs the named filter and also removes duplicates, and the order of
		/// the Except calls does not change the result.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиСЛпИМедизделиями()
		{
			var closed =
				this.ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
					.Where(ЗакупкаСЛпИлиМедизделием)
					.Where(ЗакупкаСОплатой)
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиУЕППоПунктамНевыгружаемымНаООС))
					.Except(this.ЗакупкиУЕППоПунктамВыгружаемымНаООС_auto())
					.Except(this.ЗакупкиСЗакрытымиСпособамиЗакупки())
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиЗапросКотировок))
					.Except(this.НесостоявшиесяЗакупкиСМП_СовсемНеСостоялись())
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиНесостоявшиесяНеТоргиПоПункту31))
					.Except(this.ЗакупкиУСМПInternal())
					.Except(this.ЗакупкиСПривлечениемСМП())
					.Except(this.ЗакупкиУЕППоПунктамНевыгружаемымНаООС_auto());

			return closed;
		}

		/// <summary>
		/// Same exclusion chain as the drug and device line, except that the subclass
		/// small-business set is not removed here.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиСНакотическимиВеществами()
		{
			var closed =
				this.ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
					.Where(ЗакупкаСНакотическимиВеществами)
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиУЕППоПунктамНевыгружаемымНаООС))
					.Except(this.ЗакупкиУЕППоПунктамВыгружаемымНаООС_auto())
					.Except(this.ЗакупкиСЗакрытымиСпособамиЗакупки())
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиЗапросКотировок))
					.Except(this.НесостоявшиесяЗакупкиСМП_СовсемНеСостоялись())
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиНесостоявшиесяНеТоргиПоПункту31))
					.Except(this.ЗакупкиСПривлечениемСМП())
					.Except(this.ЗакупкиУЕППоПунктамНевыгружаемымНаООС_auto());

			return closed;
		}


		protected IEnumerable<Закупка> ЗакупкиСЛпСФильтром()
		{
			return this.ЗакупкиСФильтромПоМинимальномуОбъёмуЗакупок(ЗакупкаСЛп, _минимальныйОбъёмЗакупокДляЛпИМедИзд);
		}

		protected IEnumerable<Закупка> ЗакупкиСМедизделиямиСФильтром()
		{
			return this.ЗакупкиСФильтромПоМинимальномуОбъёмуЗакупок(ЗакупкаСМедизделием, _минимальныйОбъёмЗакупокДляЛпИМедИзд);
		}

		/// <summary>
		/// The threshold is tested on the whole group before exclusions. For example, a group paid
		/// 15,000,000 in Год yields nothing, while one paid 25,000,000 is kept even if the
		/// exclusions later cut its total below the threshold. Count() enumerates the whole group
		/// once more.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиСФильтромПоМинимальномуОбъёмуЗакупок(
			Func<Закупка, bool> predicate, decimal минимальныйОбъёмЗакупок)
		{
			var result = this.ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГодСФильтромПоМинимальномуОбъёмуЗакупок(
				predicate, минимальныйОбъёмЗакупок);

			if (result.Count() > 0)
			{
				result = result.Except(this.ЗакупкиУСМПInternal());
			}

			var closed =
				result.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиУЕППоПунктамНевыгружаемымНаООС))
					.Except(this.ЗакупкиУЕППоПунктамВыгружаемымНаООС_auto())
					.Except(this.ЗакупкиСЗакрытымиСпособамиЗакупки())
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиЗапросКотировок))
					.Except(this.НесостоявшиесяЗакупкиСМП_СовсемНеСостоялись())
					.Except(this.FilterЗакупки(ПоказательОтчетаСМП.ЗакупкиНесостоявшиесяНеТоргиПоПункту31))
					.Except(this.ЗакупкиСПривлечениемСМП())
					.Except(this.ЗакупкиУЕППоПунктамНевыгружаемымНаООС_auto());

			return closed;
		}

		/// <summary>
		/// True when any execution record has a payment document with a positive paid amount, in
		/// any year; false without a contract.
		/// </summary>
		protected static bool ЗакупкаСОплатой(Закупка закупка)
		{
			return закупка.Контракт
				?.ИнформацияОбИсполнении.Any(x => x.ДокументыОбОплате.Any(c => c.ФактическиОплачено > 0)) ?? false;
		}

		/// <summary>
		/// A contract counts if any specification is a medical device or holds a drug, or if the
		/// contract is flagged as a device purchase.
		/// </summary>
		protected static bool ЗакупкаСЛпИлиМедизделием(Закупка закупка)
		{
			return закупка.Контракт?.Спецификации.Any(x => x.МедИзделие == МедИзделиеEnum.МедИзделие) == true
			       || закупка.Контракт?.Спецификации.Any(x => x.СпецификацияСЛекарственнымПрепаратом()) == true
			       || закупка.Контракт?.ЗакупкаМедизделий == true;
		}

		protected static bool ЗакупкаСЛп(Закупка закупка)
		{
			return закупка.Контракт?.Спецификации.Any(x => x.СпецификацияСЛекарственнымПрепаратом()) ?? false;
		}

		protected static bool ЗакупкаСМедизделием(Закупка закупка)
		{
			return закупка.Контракт?.Спецификации.Any(x => x.МедИзделие == МедИзделиеEnum.МедИзделие) == true
			       || закупка.Контракт?.ЗакупкаМедизделий == true;
		}

		/// <summary>
		/// Every planning specification must hold only narcotic drugs, and All returns true for an
		/// empty specification list. Without planning data the result is false.
		/// </summary>
		protected static bool ЗакупкаСНакотическимиВеществами(Закупка закупка)
		{
			return
				закупка.ExplicitSpecifiedПланированиеЗакупки?.Спецификации.All(
					x => x.ВсеЛпСНаркотическимиВеществами()) ?? false;
		}

		/// <summary>
		/// Registry upload rule. The result is false for a natural-person first supplier (lowest
		/// Id) under the basis checked below, false for direct-contract bases other than the one
		/// exempted, and false without a contract. Otherwise it is true.
		/// </summary>
		protected static bool ВыгружаетсяВРеестрКонтрактов(Закупка закупка)
		{
			if (закупка.ОснованиеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.Часть29Статьи24Пункт7
			    && закупка.Контракт.With(x => x.Поставщики.OrderBy(c => c.Id).FirstOrDefault())
				    .WithStruct(x => x.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо) == true)
			{
				// В случае создани прямого договора нет поля «Преференции и требования» поставщику
				// Чтобы не сломать все существующие отчеты вида + = ПрямойДоговор и тип организации = физ лицо
				return false;
			}

			if (ЕдинственныйПоставщикHelper
				    .IsПрямойДоговор(закупка.ОснованиеЗаключенияКонтрактаЕП) &&
			    закупка.ОснованиеЗаключенияКонтрактаЕП !=
			    ОснованиеЗаключенияКонтрактаЕП.Часть17Статьи24Пункт12Статьи93)
			{
				return false;
			}

			if (закупка.Контракт == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Wraps one contract in a list so both overloads share one summation.
		/// </summary>
		protected decimal СуммироватьОплатыПоГоду(Контракт контракт)
		{
			var result = СуммироватьОплатыПоГоду(new List<Контракт>() { контракт });
			return result;
		}

		/// <summary>
		/// Only payment documents are summed, and refunds are not subtracted. A document counts
		/// when the calendar year of its Дата equals Год.
		/// </summary>
		protected decimal СуммироватьОплатыПоГоду(IEnumerable<Контракт> контракты)
		{
			return контракты
				.SelectMany(x => x.GetДокументыОбОплате())
				.Where(z => z.Дата.Year == this.Год)
				.Sum(z => z.ФактическиОплачено);
		}

		protected IEnumerable<Контракт> Контракты(IEnumerable<Закупка> закупки)
		{
			return закупки.Select(z => z.Контракт);
		}

		/// <summary>
		/// Base set for most report lines: this customer, 44-ФЗ, a contract, and a positive paid
		/// total in Год. Each purchase's payments are summed again on every enumeration.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
		{
			return ЗакупкиЗаказчикаПо44ФЗсКонтрактом().Where(z => this.СуммироватьОплатыПоГоду(z.Контракт) > 0);
		}

		protected IEnumerable<Закупка> ЗакупкиЗаказчикаПо44ФЗсКонтрактом()
		{
			return ЗакупкиЗаказчикаПо44ФЗ().Where(x => x.Контракт != null);
		}

		/// <summary>
		/// Purchases without a СпособЗакупки never match the law test, so they are dropped.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиЗаказчикаПо44ФЗ()
		{
			return
				закупкиДляАнализа.Where(x => x.Заказчик == this.Заказчик && x.СпособЗакупки?.Закон == Закон.ФЗ_44);
		}

		/// <summary>
		/// Uploaded sole-supplier purchases, minus flagged small-business ones that fell back to a
		/// sole supplier, minus the attracted-small-business set.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиУЕППоПунктамВыгружаемымНаООС_auto()
		{
			return УбратьНесостоявшиесяПо504ФЗ(ЗакупкиУЕдинственногоПоставщикаИНесостоявшиеся()
						.Where(ВыгружаетсяВРеестрКонтрактов))
					.Except(this.ЗакупкиСПривлечениемСМП());
		}

		/// <summary>
		/// Complement of the uploaded set within the sole-supplier purchases, with neither of the
		/// extra exclusions applied.
		/// </summary>
		protected IEnumerable<Закупка> ЗакупкиУЕППоПунктамНевыгружаемымНаООС_auto()
		{
			return ЗакупкиУЕдинственногоПоставщикаИНесостоявшиеся()
				.Where(z => !ВыгружаетсяВРеестрКонтрактов(z));
		}

		/// <summary>
		/// Starts from all the customer's 44-ФЗ purchases, with no contract or payment needed. It
		/// keeps flagged small-business purchases ending in one of three no-contract outcomes, with
		/// no conclusion date and a planning publication date in Год.
		/// </summary>
		protected IEnumerable<Закупка> НесостоявшиесяЗакупкиСМП_СовсемНеСостоялись()
		{
			return ЗакупкиЗаказчикаПо44ФЗ()
				.Where(z =>
					       z.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.РазмещаетсяСМПиСОНОАгрегированное ?? false)
				.Where(z => z.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения ==
				            РезультатПроведения.КонтрактНеБудетЗаключенОднаДопущеннаяЗаявка
				            || z.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения ==
				            РезультатПроведения.КонтрактНеБудетЗаключенЗаказчикОтказался
				            || z.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения ==
				            РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок)
				.Where(z => z.Контракт?.ДатаЗаключения == null)
				.Where(z => z.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации?.Year == this.Год);
		}

		#endregion

		#region Вычисления и фильтры

		protected IEnumerable<Закупка> ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГодСФильтромПоМинимальномуОбъёмуЗакупок(
			Func<Закупка, bool> predicate, decimal минимальныйОбъёмЗакупок)
		{
			var исходныеЗакупки = this.ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод().Where(predicate);
			return ФильтрПоМинимальномуОбъёмуЗакупок(исходныеЗакупки, минимальныйОбъёмЗакупок);
		}

		/// <summary>
		/// The sum must be strictly greater than the threshold: a group paid exactly 20,000,000 is
		/// dropped. On success the input sequence is returned unchanged.
		/// </summary>
		protected IEnumerable<Закупка> ФильтрПоМинимальномуОбъёмуЗакупок(IEnumerable<Закупка> закупки,
			decimal минимальныйОбъёмЗакупок)
		{
			if (!(this.СуммироватьОплатыПоГоду(this.Контракты(закупки))
			      > минимальныйОбъёмЗакупок))
			{
				return Enumerable.Empty<Закупка>();
			}

			return закупки;
		}

		#endregion
	}
}
