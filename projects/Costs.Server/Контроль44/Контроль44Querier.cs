/*
 * Computes spending totals for one procurement plan and budget year from a single
 * Контроль44CalculatorInput. It works over purchases, their contracts, plan positions, contract
 * payment plans and payment documents, narrowed by predicates from Контроль44Filters. Public
 * methods return scalar totals, per-contract rows, per-stage detail rows or per-KBK breakdowns for
 * the two small-volume subsections. Three caches (per-subsection contract list, set of referenced
 * position numbers, position lookup) are filled from inputData on first use and never cleared, so
 * later results reflect the input as it was at that first call. The безУчетаКбк flag makes
 * small-volume subsections ignore KBK: rows collapse under one key, and contract sums replace
 * payment plans and facts.
 */
using Costs.ClientApi.Контроль44;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ20;
using Costs.Domain.ПланыОплат;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Server.Контроль44
{
	public class Контроль44Querier
	{
		/// <summary>
		/// One row of the small-volume KBK breakdown; ИппгId is 0 when no total position carries
		/// the row's KBK, and rows made from contracts alone have СуммаВПланеГрафике 0.
		/// </summary>
		public class СуммаПоКбкИзПгМалыйОбъем
		{
			public int ИппгId;
			public string Кбк;
			public decimal СуммаВПланеГрафике;
			public decimal СуммаВКонтрактах;
			/// <summary>
			/// Often a deferred LINQ query rather than a materialized list, so each enumeration
			/// re-runs it against inputData.
			/// </summary>
			public IEnumerable<СуммаПоКбкИзПгМалыйОбъемПоКонтрактам> СуммаПоКонтрактам;
		}

		public class СуммаПоКбкИзПгМалыйОбъемПоКонтрактам
		{
			public int ЗакупкаId;
			public string НомерКонтракта;
			public DateTime ДатаЗаключенияКонтракта;
			public decimal Сумма;
		}

		/// <summary>
		/// Per-contract current-year planned and paid amounts, built by
		/// CalcПланИОплатаПоКонтрактуТекущийГод.
		/// </summary>
		public class ИтоговыеСуммыПоКонтракту
		{
			public Domain.Закупки.Закупка Закупка;
			public bool Расторгнут;
			public decimal ЗапланированоВыплатитьВТекущемГоду;
			public decimal ФактическиОплаченоВТекущемГоду;
			public bool ИсполнениеЗавершено;
		}

		public class ИтоговаяСуммаПоИзвещению
		{
			public Domain.Закупки.Закупка Закупка;
			public decimal СуммаПланаОплатыИзвещения;
		}

		public class ИтогиПоПг
		{
			public ПозицияПгRepresentation Позиция;
			public decimal СуммаПланаОплатыПпг;
		}

		/// <summary>
		/// Besides switching the two small-volume subsections into no-KBK mode, the flag is OR-ed
		/// directly into the KBK predicates of the payment-plan and payment-document helpers, where
		/// it makes every line match.
		/// </summary>
		private bool безУчетаКБК;

		/// <summary>
		/// True only when the flag is set and the subsection is one of the two small-volume ones;
		/// other subsections always keep KBK grouping.
		/// </summary>
		private bool СчитаемРазделБезУчетаКБК(Подраздел подраздел)
		{
			return безУчетаКБК && (подраздел == Подраздел.МалыйОбъемДо100 || подраздел == Подраздел.МалыйОбъемДо600);
		}

		public Контроль44Querier(Контроль44CalculatorInput inputData, bool безУчетаКбк)
		{
			безУчетаКБК = безУчетаКбк;
			this.inputData = inputData;
			// Both caches start empty and are built lazily by
			// GetРеестровыеНомераПозицийПгВзятыеИзИзвещения and GetПпг.
			exceptРеестровыеНомераПозицийCache = null;
			позицияПоНомеруCache = null;
		}

		private Контроль44CalculatorInput inputData;

		public ПгKind GetTenderPlanKind()
		{
			return inputData.ПгKind;
		}

		/// <summary>
		/// Picks the id matching the plan kind; any other kind yields 0.
		/// </summary>
		public int GetTenderPlanId()
		{
			if (inputData.ПгKind == ПгKind.ПГ2017)
				return inputData.tenderPlanId;
			if (inputData.ПгKind == ПгKind.ПГ2020)
				return inputData.tenderPlan20Id;
			return 0;
		}

		public decimal GetСгоз() => inputData.Сгоз;

		public int GetГод() => inputData.Год;

		public IDictionary<string, ОсобаяЗакупкаПланаГрафикаЗакупок> GetОсобыеЗакупки()
		{
			return inputData.ОсобыеЗакупки;
		}

		/// <summary>
		/// Splits purchases into three disjoint groups: a live contract contributes its planned
		/// payments for the year, a terminated one what was actually paid, and a purchase with no
		/// contract contributes its notice payments unless marked as definitely not getting a
		/// contract. Because of the null-propagating comparisons, a null contract matches neither
		/// of the first two filters. Example: live plan 100, terminated paid 30, open notice 50
		/// gives 180.
		/// </summary>
		public decimal GetСуммаЗакупокСУчётомЭкономии()
		{
			return
				inputData.Закупки44
					.Where(x => x.Контракт?.Расторгнут == false)
					.Sum(x => x.GetЗапланированоВыплатитьВГодуПоКонтрактуExplicitly(inputData.Год))
				+
				inputData.Закупки44
					.Where(x => x.Контракт?.Расторгнут == true)
					.Sum(x => x.GetФактическиОплаченоВГодуПоИспользуемомуБюджету(inputData.Год))
				+
				inputData.Закупки44
					.Where(x => x.Контракт == null && x.ExplicitSpecifiedПроведениеЗакупки?.КонтрактТочноНеБудетЗаключен != true)
					.Sum(x => x.GetСуммаПлатежейПоИзвещению(inputData.Год));
		}

		private readonly Dictionary<Подраздел, List<ИтоговыеСуммыПоКонтракту>> планИОплатаПоКонтрактуТекущийГодCache =
			new Dictionary<Подраздел, List<ИтоговыеСуммыПоКонтракту>>();

		/// <summary>
		/// Computes each subsection once and returns the same cached List instance on later calls,
		/// so a caller that modifies it changes what later callers see.
		/// </summary>
		public List<ИтоговыеСуммыПоКонтракту> GetПланИОплатаПоКонтрактуТекущийГод(Подраздел подраздел)
		{
			if (!планИОплатаПоКонтрактуТекущийГодCache.ContainsKey(подраздел))
				планИОплатаПоКонтрактуТекущийГодCache.Add(подраздел, CalcПланИОплатаПоКонтрактуТекущийГод(подраздел));

			return планИОплатаПоКонтрактуТекущийГодCache[подраздел];
		}

		/// <summary>
		/// Purchases that reached the notice stage (planning specified) but have no contract yet;
		/// the result is deferred.
		/// </summary>
		public IEnumerable<ИтоговаяСуммаПоИзвещению> GetИтогиПоИзвещениямБезКонтрактов(Func<Domain.Закупки.Закупка, bool> подразделFilter)
		{
			return
				inputData.Закупки44
					.Where(подразделFilter)
					.Where(x => x.ExplicitSpecifiedПланированиеЗакупки != null && x.Контракт == null)
					.Select(x => new ИтоговаяСуммаПоИзвещению()
						{
							 Закупка = x,
							 СуммаПланаОплатыИзвещения = x.GetСуммаПлатежейПоИзвещению(inputData.Год)
						}
					);
		}


		/// <summary>
		/// Plan positions whose registry number is not referenced by any purchase's integration
		/// info, so positions already represented by a purchase are left out.
		/// </summary>
		public IEnumerable<ИтогиПоПг> GetСуммыПоПозициямНеИмеющимИзвещения(Func<ПозицияПгRepresentation, bool> подразделFilter)
		{
			var exceptРеестровыеНомераПозиций = GetРеестровыеНомераПозицийПгВзятыеИзИзвещения();
			return 
				inputData.Позиции
					.Where(подразделFilter)
					.Where(x => !exceptРеестровыеНомераПозиций.Contains(x.РеестровыйНомерПозиции))
					.Select(x => new ИтогиПоПг()
						{
							Позиция = x,
							СуммаПланаОплатыПпг = x.GetЗапланированоВыплатитьВГоду(inputData.Год)
						}
					);
		}

		/// <summary>
		/// Plan-position rows per KBK, plus, when KBK is counted, extra rows for contract KBKs
		/// absent from the plan positions; in no-KBK mode the single collapsed row already holds
		/// all contracts.
		/// </summary>
		public ICollection<СуммаПоКбкИзПгМалыйОбъем> GetРасшифровкаПоКбкИзПгИКонтрактовМалыйОбъем(Подраздел подраздел)
		{
			var pgItems = GetРасшифровкаПгМалыйОбъем(подраздел);
			if (!СчитаемРазделБезУчетаКБК(подраздел))
				pgItems = pgItems.Concat(GetПланыНезапланированныхКонтрактовМалогоОбъема(подраздел)).ToArray();
			return pgItems;
		}

		public IEnumerable<РасшифровкаСмп> GetЕПБезМалогоОбъемаРасшифровкаНаТекущемЭтапе()
		{
			return GetРасшифровкаНаТекущемЭтапе(Контроль44Filters.ЗакупкаЕПКромеМалогоОбъема, Контроль44Filters.ПпгЕПКромеМалогоОбъема);
		}

		public IEnumerable<РасшифровкаСмп> GetЗакрытыйСпособРасшифровкаНаТекущемЭтапе()
		{
			return GetРасшифровкаНаТекущемЭтапе(Контроль44Filters.ЗакупкаЗакрытыйСпособ, Контроль44Filters.ПпгЗакрытыйСпособ);
		}

		public IEnumerable<РасшифровкаСмп> GetСмпВычитаемоеНесостоявшиесяЗаключенныеСЕдинственнымПоставщиком()
		{
			// The always-false position filter means only purchases contribute rows; no plan
			// positions are added.
			return GetРасшифровкаНаТекущемЭтапе(Контроль44Filters.ЗакупкаВычитаемыеИзСмпНесостоявшаясяЕПБезСмп, x => false);
		}

		/// <summary>
		/// Purchase rows first, then rows for plan positions that no purchase references.
		/// </summary>
		private IEnumerable<РасшифровкаСмп> GetРасшифровкаНаТекущемЭтапе
			(Func<Domain.Закупки.Закупка, bool> закупкаFilter, Func<ПозицияПгRepresentation, bool> ппгFilter)
		{
			return GetРасшифровкаЗакупокНаТекущемЭтапе(закупкаFilter)
				.Concat(GetРасшифровкаДляПозицийНеИмеющихИзвещения(ппгFilter));
		}

		private IEnumerable<РасшифровкаСмп> GetРасшифровкаЗакупокНаТекущемЭтапе(Func<Domain.Закупки.Закупка, bool> закупкаFilter) =>
			inputData.Закупки44
				.Where(закупкаFilter)
				.Select(x => new РасшифровкаСмп
				{
					ЗапланированоВыплатитьВГоду = GetЗапланированоВыплатитьВГоду(x),
					Название = GetНазвание(x),
					НачальнаяЦена = GetНачальнаяЦенаЗакупки(x),
					ЗакупкаId = x.Id,
					Этап = GetЭтап(x),
					Статус = GetСтатусКонтракта(x)
				});

		/// <summary>
		/// The planning section's price wins; otherwise the linked plan position's price is used,
		/// and 0 when neither exists.
		/// </summary>
		private decimal GetНачальнаяЦенаЗакупки(Domain.Закупки.Закупка закупка)
		{
			return 
				закупка.ExplicitSpecifiedПланированиеЗакупки != null ? закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() : 
					GetПпг(закупка)?.CalculateНМЦК() ?? 0.0M;
			
		}

		private IEnumerable<РасшифровкаСмп> GetРасшифровкаДляПозицийНеИмеющихИзвещения(Func<ПозицияПгRepresentation, bool> подразделFilter)
		{
			var exceptРеестровыеНомераПозиций = GetРеестровыеНомераПозицийПгВзятыеИзИзвещения();
			return
				inputData.Позиции
					.Where(подразделFilter)
					.Where(x => !exceptРеестровыеНомераПозиций.Contains(x.РеестровыйНомерПозиции))
					.Select(x => new РасшифровкаСмп()
						{
							ПгKind = inputData.ПгKind,
							ПгId = GetTenderPlanId(),
							ПпгId = x.Id,
							Этап = ЭтапЗакупки.ПланГрафик,
							НачальнаяЦена = x.CalculateНМЦК(),
							ЗапланированоВыплатитьВГоду = GetЗапланированоВыплатитьВГодуПпг(x),
							Название = x.Название
						}
					);
		}

		private decimal GetЗапланированоВыплатитьВГодуПпг(ПозицияПгRepresentation позиция) => позиция.GetЗапланированоВыплатитьВГоду(inputData.Год);

		/// <summary>
		/// Precedence is contract, then notice; a purchase with neither is Неизвестно.
		/// </summary>
		private ЭтапЗакупки GetЭтап(Domain.Закупки.Закупка z)
		{
			if (z.Контракт != null)
				return ЭтапЗакупки.Контракт;
			if (z.ExplicitSpecifiedПланированиеЗакупки != null)
				return ЭтапЗакупки.Проведение;
			return ЭтапЗакупки.Неизвестно;
		}

		/// <summary>
		/// Null when there is no contract; termination is checked before completion, so a
		/// terminated contract never reports "Исполнен".
		/// </summary>
		private string GetСтатусКонтракта(Domain.Закупки.Закупка z)
		{
			if (z.Контракт == null) return null;
			if (z.Контракт.Расторгнут) return "Расторгнут";
			if (!z.Контракт.GetИсполнениеЗавершено()) return "Исполнение";
			return "Исполнен";
		}

		private ПозицияПгRepresentation GetПпг(Domain.Закупки.Закупка z)
		{
			return GetПпг(z?.ИнформацияОбИнтеграцииСООС?.НомерПозицииВПланГрафике);
		}

		/// <summary>
		/// Builds the lookup once from all positions; a missing number yields an empty group, so
		/// the result is null, and for duplicate numbers the first position wins.
		/// </summary>
		private ПозицияПгRepresentation GetПпг(string номерПозицииВПланГрафике)
		{
			if (позицияПоНомеруCache == null)
				позицияПоНомеруCache = inputData.Позиции.ToLookup(x => x.РеестровыйНомерПозиции);
			var ппгs = позицияПоНомеруCache[номерПозицииВПланГрафике];
			return ппгs?.FirstOrDefault();
		}

		/// <summary>
		/// ЕПБезМалогоОбъема и ЗакрытыйСпособ не проверен для телекоммуникационных услуг, т.к. нет таких закупок
		/// </summary>
		private string GetНазвание(Domain.Закупки.Закупка z)
		{
			// For telecom purchases the name is the first specification's description; otherwise
			// the planning name; an empty string when neither is found.
			if (z.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЗакупкаТелеком) return z.GetСпецификации().WithEnumerable().FirstOrDefault()?.Описание ?? "";
			return z.ExplicitSpecifiedПланированиеЗакупки?.Название ?? "";
		}

		/// <summary>
		/// With a contract, the first term is 0 when it is terminated and the second is 0 when it
		/// is not, so exactly one of planned payments or clamped actual payments is used.
		/// </summary>
		private decimal GetЗапланированоВыплатитьВГоду(Domain.Закупки.Закупка закупка)
		{
			if (закупка.Контракт != null) return GetСуммаПоПлануОплатыКонтрактаВТекущемГодуБезУчетаПени(закупка.Контракт) + GetФактическиОплаченоПоРасторгнутомуКонтракту(закупка.Контракт);
			if (закупка.ExplicitSpecifiedПланированиеЗакупки != null) return закупка.GetСуммаПлатежейПоИзвещению(inputData.Год);
			return 0M;
		}

		/// <summary>
		/// Groups the subsection's total positions by KBK and attaches the matching contract
		/// amounts to each group.
		/// </summary>
		private ICollection<СуммаПоКбкИзПгМалыйОбъем> GetРасшифровкаПгМалыйОбъем(Подраздел подраздел)
		{
			var иппгs = GetИтоговыеПозиции(подраздел);
			var filter = Контроль44Filters.GetЗакупкаРазделFilter(подраздел, GetОсобыеЗакупки());
			return
				иппгs
					.GroupBy(x => СчитаемРазделБезУчетаКБК(подраздел) ? new String('0', 20) : x.Кбк)
					.Select(x => new СуммаПоКбкИзПгМалыйОбъем()
						{
							ИппгId = GetFirstИппгId(иппгs, x.Key) ?? 0,
							Кбк = x.Key,
							СуммаВПланеГрафике = x.Sum(y => y.Сумма),
							СуммаВКонтрактах = СчитаемРазделБезУчетаКБК(подраздел) ? GetСуммаКонтрактов(filter, x.Key) : GetПланОплатыНерасторгнутыхКонтрактовМалыйОбъем(filter, x.Key) + GetФактическиеОплатыРасторгнутыхКонтрактов(filter, x.Key),
							СуммаПоКонтрактам = СчитаемРазделБезУчетаКБК(подраздел) ? 
								GetСуммыПоКонтрактам(filter) : 
								GetСуммыПоНерасторгнутымКонтрактамИзПланаОплат(filter, x.Key).Concat(
									GetСуммыПоРасторгнутымКонтрактамИзДокументовОбОплате(filter, x.Key)).Where(s => s.Сумма > 0),
						}
					)
					.ToArray();
		}

		private int? GetFirstИппгId(IEnumerable<Контроль44CalculatorInput.ИтоговаяПозиция> иппгs, string кбк)
		{
			var иппг = иппгs.FirstOrDefault(x => x.Кбк == кбк);
			return иппг?.ИппгId;
		}

		private IEnumerable<Контроль44CalculatorInput.ИтоговаяПозиция> GetИтоговыеПозиции(Подраздел подраздел)
		{
			if (подраздел == Подраздел.МалыйОбъемДо100)
				return inputData.ИтоговыеПозиции100;
			if (подраздел == Подраздел.МалыйОбъемДо600)
				return inputData.ИтоговыеПозиции600;
			// Only the two small-volume subsections have total positions; any other value is a
			// caller error.
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Finds contract KBKs absent from the plan positions: live contracts contribute
		/// payment-plan lines due from the year's budget, terminated ones payment documents of that
		/// budget year, and the two row sets are then merged by KBK. Termination here is judged by
		/// GetРасторжение() rather than the Расторгнут flag.
		/// </summary>
		private IEnumerable<СуммаПоКбкИзПгМалыйОбъем> GetПланыНезапланированныхКонтрактовМалогоОбъема(Подраздел подраздел)
		{
			// Null KBKs are removed, so the set holds only real codes to exclude.
			var кбкs = GetИтоговыеПозиции(подраздел).Select(x => x.Кбк).Where(x => x != null).ToSet();
			var filter = Контроль44Filters.GetЗакупкаРазделFilter(подраздел, GetОсобыеЗакупки());
			var контракты = inputData.Закупки44.Where(filter).Where(x => x.Контракт != null);
			var нерасторгнутыеКонтракты = контракты.Where(x => x.Контракт.GetРасторжение() == null);
			var расторгнутыеКонтракты = контракты.Where(x => x.Контракт.GetРасторжение() != null);

			СуммаПоКбкИзПгМалыйОбъем[] dp =
				нерасторгнутыеКонтракты
					.SelectMany(x => x.Контракт.ExplicitSpecifiedПланОплаты)
					.Where(x => x.БудетОплаченоИзБюджета == inputData.Год)
					.Where(x => !кбкs.Contains(x.КБК.With(xx => xx.Код)))
					.GroupBy(x => x.КБК.With(xx => xx.Код))
					.Select(x =>
					{
						return new СуммаПоКбкИзПгМалыйОбъем()
						{
							ИппгId = 0,
							Кбк = x.Key,
							СуммаВПланеГрафике = 0,
							СуммаВКонтрактах = x.Sum(y => y.СуммаВРублях),
							СуммаПоКонтрактам =
								нерасторгнутыеКонтракты
									.SelectWith(c => GetСуммаПоКонкретномуКонтрактуИзПланаОплат(c, x.Key))
									.Where(s => s.Сумма > 0)
						};
					})
					.ToArray();

			СуммаПоКбкИзПгМалыйОбъем[] d =
				расторгнутыеКонтракты
					.SelectMany(x => x.Контракт.GetДокументыОбОплате())
					.Where(x => x.Бюджет == inputData.Год)
					.Where(x => !кбкs.Contains(x.КБК.With(xx => xx.Код)))
					.GroupBy(x => x.КБК.With(xx => xx.Код))
					.Select(x =>
					{
						return new СуммаПоКбкИзПгМалыйОбъем()
						{
							ИппгId = 0,
							Кбк = x.Key,
							СуммаВПланеГрафике = 0,
							СуммаВКонтрактах = x.Sum(y => y.ФактическиОплачено),
							СуммаПоКонтрактам =
								расторгнутыеКонтракты
									.SelectWith(c => GetСуммаПоКонкретномуКонтрактуИзДокументовОбОплате(c, x.Key))
									.Where(s => s.Сумма > 0)
						};
					})
					.ToArray();

			// A KBK present in both sets becomes one row: e.g. 100 planned on a live contract plus
			// 20 paid on a terminated one gives СуммаВКонтрактах 120 and both contracts listed.
			return
				dp.Concat(d)
					.GroupBy(x => x.Кбк)
					.Select(x =>
							new СуммаПоКбкИзПгМалыйОбъем()
							{
								ИппгId = 0,
								Кбк = x.Key,
								СуммаВПланеГрафике = 0,
								СуммаВКонтрактах = x.Sum(y => y.СуммаВКонтрактах),
								СуммаПоКонтрактам = x.SelectMany(y => y.СуммаПоКонтрактам),
							}
					);
		}

		/// <summary>
		/// Terminated contracts and contracts without a payment plan give 0; a net negative year
		/// total is clamped to 0.
		/// </summary>
		private decimal GetСуммаПоПлануОплатыКонтрактаВТекущемГодуБезУчетаПени(Контракт x)
		{
			if (x.Расторгнут)
				return 0;

			if (x.ExplicitSpecifiedПланОплаты == null) 
				return 0;

			var result = x.ExplicitSpecifiedПланОплаты.Where(y => y.БудетОплаченоИзБюджета == inputData.Год).Sum(y => y.СуммаВРублях);
			return Math.Max(0, result);
		}

		/// <summary>
		/// Сумма контрактов считается таким же образом, как и на странице сведений о контракте
		/// </summary>
		private decimal GetСуммаКонтрактов(Func<Domain.Закупки.Закупка, bool> разделFilter, string кбк)
		{
			return
				inputData.Закупки44
					.Where(разделFilter)
					.Where(x => x.Контракт != null)
					.Select(x => x.Контракт)
					.Where(x => x.ДатаЗаключения.Year == inputData.Год)
					.Sum(x => GetСуммаКонтракта(x));
		}

		/// <summary>
		/// Сумма контракта считается таким же образом, как и на странице сведений о контракте
		/// </summary>
		private decimal GetСуммаКонтракта(Контракт контракт)
		{
			if (контракт == null)
				return 0;

			// Without payment-plan lines the full contract price is used; otherwise only the plan
			// total for the budget year.
			if (!контракт.ExplicitSpecifiedПланОплаты.Any())
				return контракт.СуммаКонтракта;

			return контракт.GetПланОплатыСумма(inputData.Год);
		}

		/// <summary>
		/// Факт считается таким же образом, как и на странице сведений о контракте
		/// Результат может быть отрицательным.
		/// </summary>
		private decimal GetФактическиОплаченоПоКонтракту(Контракт контракт)
		{
			// Filters by the calendar year of the document date, while other payment-document sums
			// here filter by the Бюджет field.
			return контракт.GetДокументыОбОплате().Where(y => inputData.Год == y.Дата.Year).Sum(y => y.ФактическиОплачено);
		}

		/// <summary>
		/// Сумма платежей по моделям расторгнутых контрактов не должна быть отрицательной
		/// </summary>
		private decimal GetФактическиОплаченоПоРасторгнутомуКонтракту(Контракт контракт)
		{
			if (!контракт.Расторгнут)
				return 0;
			// Each document is clamped at 0 separately, so a refund of -50 beside a payment of 80
			// still counts 80.
			return контракт.GetДокументыОбОплате().Where(x => x.Бюджет == inputData.Год).Sum(x => Math.Max(x.ФактическиОплачено, 0));
		}

		private ISet<string> exceptРеестровыеНомераПозицийCache;

		private ILookup<string, ПозицияПгRepresentation> позицияПоНомеруCache;

		/// <summary>
		/// Non-blank plan-position numbers referenced by any purchase, computed once and reused by
		/// both position queries.
		/// </summary>
		private ISet<string> GetРеестровыеНомераПозицийПгВзятыеИзИзвещения()
		{
			if (exceptРеестровыеНомераПозицийCache == null)
				exceptРеестровыеНомераПозицийCache =
					new HashSet<string>
						(
							inputData.Закупки44
								.Select(x => x.ИнформацияОбИнтеграцииСООС)
								.Where(x => x != null)
								.Select(x => x.НомерПозицииВПланГрафике)
								.Where(x => !String.IsNullOrWhiteSpace(x))
								.Distinct()
						);

			return exceptРеестровыеНомераПозицийCache;
		}

		private decimal GetПланОплатыНерасторгнутыхКонтрактовМалыйОбъем(Func<Domain.Закупки.Закупка, bool> разделFilter, string кбк)
		{
			// Only live contracts (no termination record) and plan lines due from this year's
			// budget are counted.
			return
				inputData.Закупки44
					.Where(разделFilter)
					.Where(x => x.Контракт != null && x.Контракт.GetРасторжение() == null)
					.SelectMany(x => x.Контракт.ExplicitSpecifiedПланОплаты)
					.Where(x => x.БудетОплаченоИзБюджета == inputData.Год)
					.Where(x => x.КБК?.Код == кбк || безУчетаКБК)
					.Sum(x => x.СуммаВРублях);
		}

		/// <summary>
		/// The null-propagating year check also drops purchases without a contract, which
		/// GetСуммаПоКонкретномуКонтракту relies on.
		/// </summary>
		private IEnumerable<СуммаПоКбкИзПгМалыйОбъемПоКонтрактам> GetСуммыПоКонтрактам(Func<Domain.Закупки.Закупка, bool> разделFilter)
		{
			return inputData.Закупки44
				.Where(разделFilter)
				.Where(x => x.Контракт?.ДатаЗаключения.Year == inputData.Год)
				.SelectWith(GetСуммаПоКонкретномуКонтракту);
		}

		private СуммаПоКбкИзПгМалыйОбъемПоКонтрактам GetСуммаПоКонкретномуКонтракту(Domain.Закупки.Закупка закупка)
		{
			return new СуммаПоКбкИзПгМалыйОбъемПоКонтрактам
				{
					ЗакупкаId = закупка.Id,
					НомерКонтракта = закупка.Контракт.НомерДоговора,
					ДатаЗаключенияКонтракта = закупка.Контракт.ДатаЗаключения,
					Сумма = GetСуммаКонтракта(закупка.Контракт)
				};
		}

		private IEnumerable<СуммаПоКбкИзПгМалыйОбъемПоКонтрактам> GetСуммыПоНерасторгнутымКонтрактамИзПланаОплат(Func<Domain.Закупки.Закупка, bool> разделFilter, string кбк)
		{
			return inputData.Закупки44
				.Where(разделFilter)
				.Where(x => x.Контракт != null && x.Контракт.GetРасторжение() == null)
				.SelectWith(x => GetСуммаПоКонкретномуКонтрактуИзПланаОплат(x, кбк));
		}

		private СуммаПоКбкИзПгМалыйОбъемПоКонтрактам GetСуммаПоКонкретномуКонтрактуИзПланаОплат(Domain.Закупки.Закупка закупка, string кбк)
		{
			// Aggregate mutates and returns the seed, so a contract with no matching lines still
			// yields one row with Сумма 0, which callers filter out.
			var планыОплат = закупка.Контракт.ExplicitSpecifiedПланОплаты.Where(p => p.БудетОплаченоИзБюджета == inputData.Год).Where(p => p.КБК?.Код == кбк || безУчетаКБК);
			return планыОплат.Aggregate(
				new СуммаПоКбкИзПгМалыйОбъемПоКонтрактам()
				{
					ЗакупкаId = закупка.Id,
					НомерКонтракта = закупка.Контракт.НомерДоговора,
					ДатаЗаключенияКонтракта = закупка.Контракт.ДатаЗаключения,
					Сумма = 0
				},
				(s, p) =>
				{
					s.Сумма += p.СуммаВРублях;
					return s;
				});
		}

		private decimal GetФактическиеОплатыРасторгнутыхКонтрактов(Func<Domain.Закупки.Закупка, bool> разделFilter, string кбк)
		{
			return
				inputData.Закупки44
					.Where(разделFilter)
					.Where(x => x.Контракт != null && x.Контракт.GetРасторжение() != null)
					.SelectMany(x => x.Контракт.GetДокументыОбОплате())
					.Where(x => inputData.Год == x.Бюджет && (x.КБК != null && x.КБК.Код == кбк || безУчетаКБК))
					.Sum(x => x.ФактическиОплачено);
		}

		private IEnumerable<СуммаПоКбкИзПгМалыйОбъемПоКонтрактам> GetСуммыПоРасторгнутымКонтрактамИзДокументовОбОплате(Func<Domain.Закупки.Закупка, bool> разделFilter, string кбк)
		{
			return inputData.Закупки44
				.Where(разделFilter)
				.Where(x => x.Контракт != null && x.Контракт.GetРасторжение() != null)
				.SelectWith(x => GetСуммаПоКонкретномуКонтрактуИзДокументовОбОплате(x, кбк));
		}

		private СуммаПоКбкИзПгМалыйОбъемПоКонтрактам GetСуммаПоКонкретномуКонтрактуИзДокументовОбОплате(Domain.Закупки.Закупка закупка, string кбк)
		{
			// Same grouping as in GetФактическиеОплатыРасторгнутыхКонтрактов: the budget year is
			// required, and then either a KBK match or the flag.
			var докОбОпл = закупка.Контракт.GetДокументыОбОплате().Where(x => inputData.Год == x.Бюджет).Where(x => x.КБК != null && x.КБК.Код == кбк || безУчетаКБК);
			return докОбОпл.Aggregate(
				new СуммаПоКбкИзПгМалыйОбъемПоКонтрактам()
				{
					ЗакупкаId = закупка.Id,
					НомерКонтракта = закупка.Контракт.НомерДоговора,
					ДатаЗаключенияКонтракта = закупка.Контракт.ДатаЗаключения,
					Сумма = 0
				},
				(s, d) =>
				{
					s.Сумма += d.ФактическиОплачено;
					return s;
				});
		}

		/// <summary>
		/// In no-KBK mode planned and paid both become the contract amount from GetСуммаКонтракта;
		/// otherwise they come from the year's payment plan and from payment documents dated in the
		/// year.
		/// </summary>
		private List<ИтоговыеСуммыПоКонтракту> CalcПланИОплатаПоКонтрактуТекущийГод(Подраздел подраздел)
		{
			var filter = Контроль44Filters.GetЗакупкаРазделFilter(подраздел, GetОсобыеЗакупки());
			return
				inputData.Закупки44
					.Where(filter)
					.Where(x => x.Контракт != null)
					.Select(x => new ИтоговыеСуммыПоКонтракту()
						{
							Расторгнут = x.Контракт.Расторгнут,
							ИсполнениеЗавершено = x.Контракт.GetИсполнениеЗавершено(),
							Закупка = x,
							ЗапланированоВыплатитьВТекущемГоду = СчитаемРазделБезУчетаКБК(подраздел) ? GetСуммаКонтракта(x.Контракт) : GetСуммаПоПлануОплатыКонтрактаВТекущемГодуБезУчетаПени(x.Контракт),
							ФактическиОплаченоВТекущемГоду = СчитаемРазделБезУчетаКБК(подраздел) ? GetСуммаКонтракта(x.Контракт) : GetФактическиОплаченоПоКонтракту(x.Контракт)
						}
					)
					.ToList();
		}
	}
}
