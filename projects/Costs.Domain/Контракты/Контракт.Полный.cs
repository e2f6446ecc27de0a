using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Costs.Domain.Interfaces;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain.Standard.Периоды;
using Newtonsoft.Json;

namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Контракт (договор), заключенный по закупке. The stored fields follow КонтрактMap (Costs.NH); the
	/// sums, periods and lists below are derived from the contract's own collections.
	/// </summary>
	[Description("Контракт")]
	public class Контракт : VersionedEntityImpl, ICopyFactory<Контракт>, IAggregateRoot, IValidable, IКонтрактДляПостановлений, IНесколькоМестПоставокСКодамиКладр
	{
		private Закупка parentЗакупка;

		/// <summary>Version number of the contract record in the EIS.</summary>
		public virtual int Версия { get; set; }

		public Контракт()
		{
			GUID = GenerateNewGUID();
		}

		/// <summary>
		/// A contract concluded on the given date with the given supplier (none when null); a
		/// directory supplier is copied into a contract supplier.
		/// </summary>
		public Контракт(ПоставщикBase поставщик, DateTime датаЗаключения) : this()
		{
			ДатаЗаключения = датаЗаключения;
			if (поставщик != null)
				Поставщики.Add(поставщик as ПоставщикВКонтракте ?? new ПоставщикВКонтракте(поставщик));
		}

		#region Stored fields

		public virtual ТипКазначейскогоСопровождения? ТипКазначейскогоСопровождения { get; set; }

		public virtual bool БанковскоеСопровождение { get; set; }
		/// <summary>Notice number and procurement method read from an EIS contract document; the import uses them, they are not stored.</summary>
		public virtual string NotificationNumber { get; set; }
		public virtual СпособЗакупки Placing { get; set; }

		public virtual string НомерДоговора { get; set; }
		public virtual ИсточникДанныхEnum ИсточникДанных { get; set; }

		public virtual string ВнутреннийНомер { get; set; }

		public virtual DateTime? ДатаПубликации { get; set; }

		public virtual DateTime ДатаЗаключения { get; set; }

		public virtual string Примечания { get; set; }

		public virtual string ИКЗДляПрямогоДоговора { get; set; }

		public virtual bool НевозможноОпределитьКоличество { get; set; }

		/// <summary>
		/// Начальная сумма договора до дополнительных соглашений, when given by hand.
		/// </summary>
		public virtual decimal? ЯвноУказаннаяНачальнаяСуммаДоговора { get; set; }

		public virtual bool ЗакрытНаСайтеГосЗакупок { get; set; }

		public virtual bool СуммыБудутУменьшеныНаРазмерНалогов { get; set; }

		public virtual bool УдержаниеНеустоек { get; set; }

		public virtual bool ОдностороннийОтказ { get; set; }

		public virtual bool ЗакупкаМедизделий { get; set; }

		public virtual bool БезБумажногоДоговора { get; set; }

		public virtual bool ВНацПроект { get; set; }

		public virtual string РеестровыйНомерКонтракта { get; set; }

		public virtual string ОснованиеЗаключения { get; set; }

		public virtual bool? ИзвестнаТолькоМаксимальнаяЦенаКонтракта { get; set; }

		/// <summary>
		/// Цена контракта as entered (the current price).
		/// </summary>
		public virtual decimal ЦенаКонтракта { get; set; }

		public virtual string ФормулаЦеныКонтракта { get; set; }

		public virtual ТипЦеныКонтракта? ТипЦены { get; set; }

		public virtual СтатусПоставщика? СтатусПоставщика { get; set; }

		public virtual decimal? ПроцентРаботПоСубподряду { get; set; }

		public virtual string РеквизитыОтчета { get; set; }

		public virtual string GUID { get; set; }

		public virtual ВидОбеспеченияКонтракта? ВидОбеспеченияКонтракта { get; set; }

		public virtual string РеестровыйНомерБанковскойГарантии { get; set; }

		public virtual decimal? СуммаОбеспеченияБанковскойГарантии { get; set; }

		public virtual decimal? СуммаОбеспеченияКонтракта { get; set; }

		public virtual decimal? РазмерАванса { get; set; }

		public virtual ЕдиницаИзмеренияРазмераАванса ЕдиницаИзмеренияРазмераАванса { get; set; }

		public virtual string ПредметКонтракта { get; set; }

		public virtual string НомерОборонногоКонтракта { get; set; }

		public virtual УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ? УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ { get; set; }

		public virtual bool ЕстьСубподрядчикиСМСП223ФЗ { get; set; }

		public virtual string СуммаДоговоровССубподрядчикамиСМСП223ФЗ { get; set; }

		public virtual ICollection<ЭтапИсполненияВКонтракте> ЭтапыИсполнения { get; set; } = new List<ЭтапИсполненияВКонтракте>();

		public virtual ICollection<СпецификацияКонтракта> Спецификации { get; set; } = new List<СпецификацияКонтракта>();

		/// <summary>
		/// Контракт на поставку лекарственных препаратов: есть спецификация с препаратом. Без
		/// спецификаций признак не определен.
		/// </summary>
		public virtual bool? СЛекарственнымПрепаратом =>
			Спецификации == null || Спецификации.Count == 0
				? (bool?)null
				: Спецификации.Any(x => x != null && x.СпецификацияСЛекарственнымПрепаратом());

		public virtual ICollection<ПланОплатыКонтракта> ExplicitSpecifiedПланОплаты { get; set; } = new List<ПланОплатыКонтракта>();

		public virtual ICollection<ДопСоглашение> ДопСоглашения { get; set; } = new List<ДопСоглашение>();

		public virtual ICollection<ИнформацияОбИсполнении> ИнформацияОбИсполнении { get; set; } = new List<ИнформацияОбИсполнении>();

		public virtual ICollection<ПоставщикВКонтракте> Поставщики { get; set; } = new List<ПоставщикВКонтракте>();

		public virtual ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> УниверсальныеПлатежныеРеквизитыВКонтракте { get; set; } = new List<УниверсальныеПлатежныеРеквизитыВКонтракте>();

		public virtual ICollection<МестоПоставкиИКодКладр> МестаПоставкиИКодыКладр { get; set; } = new List<МестоПоставкиИКодКладр>();

		public virtual БюджетныеСредстваКонтракта БюджетныеСредства { get; set; }

		public virtual ГарантииКачестваТРУ ГарантииКачестваТРУ { get; set; }

		public virtual long? EisXmlId { get; set; }

		public virtual string UrlEis223 { get; set; }

		public virtual string EisContractGuid { get; set; }

		[NonDumped]
		[JsonIgnore]
		public virtual КонтрактCache КонтрактCache { get; set; }

		/// <summary>
		/// Изменение контракта, read with the contract from the EIS (not stored).
		/// </summary>
		public virtual КонтрактModification Modification { get; set; }

		/// <summary>
		/// Read with the contract from the EIS and copied into the purchase after import (not
		/// stored): the customer's registry number, the purchase code (ИКЗ), the plan-schedule
		/// reference, the single-supplier method and its basis.
		/// </summary>
		public virtual string CustomerRegnum { get; set; }

		public virtual string FoundationPurchaseCode { get; set; }

		public virtual ТипПланаГрафика? ТипПланаГрафика { get; set; }

		public virtual string РеестровыйНомерПланаГрафикаЯвный { get; set; }

		public virtual string НомерПозицииВПланеГрафике { get; set; }

		public virtual СпособЗакупки SingleCustomerPlacing { get; set; }

		public virtual ОснованиеЗаключенияКонтрактаЕП? ОснованиеЗаключенияКонтрактаЕП { get; set; }

		#endregion

		#region Other names of stored fields

		public virtual ТипЦеныКонтракта? ТипЦеныКонтракта
		{
			get => ТипЦены;
			set => ТипЦены = value;
		}

		public virtual string РеестровыйНомер
		{
			get => РеестровыйНомерКонтракта;
			set => РеестровыйНомерКонтракта = value;
		}

		/// <summary>
		/// The current sum of the contract, see <see cref="GetСуммаКонтракта"/>.
		/// </summary>
		public virtual decimal СуммаКонтракта => GetСуммаКонтракта();

		#endregion

		public static string GenerateNewGUID() => Guid.NewGuid().ToString();

		#region Parent

		public virtual void SetParent(Закупка закупка)
		{
			parentЗакупка = закупка;
			foreach (var информация in ИнформацияОбИсполнении.WithEnumerable())
			{
				информация.Контракт = this;
			}
		}

		public virtual Закупка GetParent() => parentЗакупка;

		#endregion

		#region Sums

		/// <summary>
		/// Sum of the specifications, rounded to kopecks.
		/// </summary>
		public virtual decimal GetСуммаПоСпецификациям()
		{
			return Math.Round(Спецификации.WithEnumerable().Sum(x => x.Сумма), 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// When the quantity cannot be determined the entered price is the sum, otherwise the sum
		/// of the specifications.
		/// </summary>
		public virtual decimal GetСуммаКонтракта()
		{
			return НевозможноОпределитьКоличество ? ЦенаКонтракта : GetСуммаПоСпецификациям();
		}

		/// <summary>
		/// The part of the contract sum given to subcontractors: ПроцентРаботПоСубподряду percent of
		/// the contract sum, 0 when no percent is set.
		/// </summary>
		public virtual decimal GetСуммаРаботПоСубподряду()
		{
			return GetСуммаКонтракта() * (ПроцентРаботПоСубподряду ?? 0) / 100;
		}

		/// <summary>
		/// Whether any specification of the contract is a drug's.
		/// </summary>
		public virtual bool GetСодержитЛП()
		{
			return Спецификации.WithEnumerable().Any(x => x.СпецификацияСЛекарственнымПрепаратом());
		}

		/// <summary>
		/// The sum before the supplementary agreements: the one given by hand, else the current sum.
		/// </summary>
		public virtual decimal GetНачальнаяСуммаКонтракта()
		{
			return GetНачальнаяСуммаКонтракта(ЯвноУказаннаяНачальнаяСуммаДоговора, НевозможноОпределитьКоличество, ЦенаКонтракта, GetСуммаПоСпецификациям());
		}

		/// <summary>
		/// The same rule for callers that hold only the stored figures (report rows).
		/// </summary>
		public static decimal GetНачальнаяСуммаКонтракта(decimal? явноУказаннаяНачальнаяСумма, bool? невозможноОпределитьКоличество, decimal? цена, decimal? суммаСпецификаций)
		{
			return явноУказаннаяНачальнаяСумма
				?? (невозможноОпределитьКоличество.GetValueOrDefault() ? цена : суммаСпецификаций)
				?? decimal.Zero;
		}

		/// <summary>
		/// Recalculates the sum of every specification from its price and quantity.
		/// </summary>
		public virtual void CalculateСуммыСпецификации()
		{
			foreach (var спецификация in Спецификации.WithEnumerable())
			{
				спецификация.CalculateСумма();
			}
		}

		public virtual Контракт AddСпецификация(СпецификацияКонтракта спецификация)
		{
			Спецификации.Add(спецификация);
			return this;
		}

		/// <summary>
		/// Replaces the specifications read from the EIS: null counts as empty and null items are
		/// dropped; an existing collection is cleared and refilled rather than replaced.
		/// </summary>
		public virtual void SetСпецификации(IEnumerable<СпецификацияКонтракта> specs)
		{
			var list = (specs ?? Enumerable.Empty<СпецификацияКонтракта>()).Where(x => x != null).ToList();
			if (Спецификации == null)
			{
				Спецификации = list;
				return;
			}
			Спецификации.Clear();
			foreach (var item in list)
			{
				Спецификации.Add(item);
			}
		}

		/// <summary>
		/// The explicit payment plans, created empty when missing.
		/// </summary>
		public virtual ICollection<ПланОплатыКонтракта> EnsureExplicitSpecifiedПланОплаты()
		{
			return ExplicitSpecifiedПланОплаты ?? (ExplicitSpecifiedПланОплаты = new List<ПланОплатыКонтракта>());
		}

		/// <summary>
		/// The single-supplier reason code read from the EIS foundation (not stored).
		/// </summary>
		public virtual string SingleCustomerReasonCode { get; set; }

		public virtual decimal? CalcЗначениеНДСВРубляхПоСпецификациям()
		{
			var суммы = Спецификации.WithEnumerable().Where(x => x.СуммаНДС.HasValue).Select(x => x.СуммаНДС.Value).ToList();
			return суммы.Any() ? суммы.Sum() : (decimal?)null;
		}

		public virtual decimal? CalcЗначениеНДСВРубляхПоПланамОплат()
		{
			var суммы = ExplicitSpecifiedПланОплаты.WithEnumerable().Select(x => x.CalcНДСВРублях()).Where(x => x.HasValue).Select(x => x.Value).ToList();
			return суммы.Any() ? суммы.Sum() : (decimal?)null;
		}

		public virtual decimal? GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса единицаИзмерения)
		{
			if (РазмерАванса == null || ЕдиницаИзмеренияРазмераАванса == default(ЕдиницаИзмеренияРазмераАванса))
				return null;
			switch (единицаИзмерения)
			{
				case ЕдиницаИзмеренияРазмераАванса.Рубли:
					return ЕдиницаИзмеренияРазмераАванса == ЕдиницаИзмеренияРазмераАванса.Рубли
						? РазмерАванса
						: Math.Round(GetСуммаКонтракта() * РазмерАванса.Value / 100, 2, MidpointRounding.AwayFromZero);
				case ЕдиницаИзмеренияРазмераАванса.Проценты:
					if (ЕдиницаИзмеренияРазмераАванса == ЕдиницаИзмеренияРазмераАванса.Проценты)
						return РазмерАванса;
					var сумма = GetСуммаКонтракта();
					return сумма == decimal.Zero ? (decimal?)null : РазмерАванса.Value / сумма * 100;
				default:
					throw new ArgumentOutOfRangeException(nameof(единицаИзмерения));
			}
		}

		#endregion

		#region Supplementary agreements

		public virtual DateTime? GetДатаПоследнегоДопСоглашения()
		{
			var даты = ДопСоглашения.WithEnumerable().Select(x => x.ДатаЗаключения).ToList();
			return даты.Any() ? даты.Max() : (DateTime?)null;
		}

		/// <summary>
		/// Price changes made by the agreements concluded in the period: each agreement carries the
		/// new price, so its change is the difference from the price before it.
		/// </summary>
		private IEnumerable<(DateTime Дата, decimal Изменение)> GetИзмененияСтоимости()
		{
			var цена = ЯвноУказаннаяНачальнаяСуммаДоговора;
			foreach (var соглашение in ДопСоглашения.WithEnumerable().OrderBy(x => x.ДатаЗаключения))
			{
				if (цена.HasValue)
					yield return (соглашение.ДатаЗаключения, соглашение.Сумма - цена.Value);
				цена = соглашение.Сумма;
			}
		}

		private static bool ВходитВПериод(DateTime дата, int год, int включительноПоКвартал, bool сНачалаГода)
		{
			var начало = сНачалаГода ? new DateTime(год, 1, 1) : new DateTime(год, (включительноПоКвартал - 1) * 3 + 1, 1);
			var конец = new DateTime(год, включительноПоКвартал * 3, 1).AddMonths(1);
			return дата >= начало && дата < конец;
		}

		public virtual decimal СуммаИзмененияСтоимостиЗаПериод(int год, int включительноПоКвартал, bool сНачалаГода)
		{
			return GetИзмененияСтоимости()
				.Where(x => ВходитВПериод(x.Дата, год, включительноПоКвартал, сНачалаГода))
				.Sum(x => x.Изменение);
		}

		public virtual int КоличествоИзмененийСтоимостиЗаПериод(int год, int включительноПоКвартал, bool сНачалаГода)
		{
			return GetИзмененияСтоимости()
				.Count(x => x.Изменение != decimal.Zero && ВходитВПериод(x.Дата, год, включительноПоКвартал, сНачалаГода));
		}

		#endregion

		#region Execution

		public virtual Контракт AddИнформацияОбИсполнении(ИнформацияОбИсполнении информация)
		{
			информация.Контракт = this;
			ИнформацияОбИсполнении.Add(информация);
			return this;
		}

		public virtual IEnumerable<ДокументОбОплате> GetДокументыОбОплате()
		{
			return ИнформацияОбИсполнении.WithEnumerable().SelectMany(x => x.ДокументыОбОплате.WithEnumerable()).ToList();
		}

		public virtual IEnumerable<ДокументОПоставке> GetДокументыОПоставке()
		{
			return ИнформацияОбИсполнении.WithEnumerable().SelectMany(x => x.ДокументыОПоставке.WithEnumerable()).ToList();
		}

		public virtual IEnumerable<Переплата> GetПереплаты()
		{
			return ИнформацияОбИсполнении.WithEnumerable().SelectMany(x => x.Переплаты.WithEnumerable()).ToList();
		}

		public virtual IEnumerable<ВозвратПереплаты> GetВозвраты()
		{
			return ИнформацияОбИсполнении.WithEnumerable().SelectMany(x => x.ВозвратыПереплат.WithEnumerable()).ToList();
		}

		public virtual decimal GetОплаченнаяСумма()
		{
			return GetДокументыОбОплате().Sum(x => x.ФактическиОплачено);
		}

		/// <summary>
		/// What remains to be paid of the current sum.
		/// </summary>
		public virtual decimal GetНеоплаченнаяСумма()
		{
			return GetСуммаКонтракта() - GetОплаченнаяСумма();
		}

		/// <summary>
		/// The unpaid sum of a terminated contract (as КонтрактCache.ЭкономияПриРасторжении holds it); null when not terminated.
		/// </summary>
		public virtual decimal? GetЭкономияПриРасторжении() => GetРасторжение() != null ? GetНеоплаченнаяСумма() : (decimal?)null;

		public virtual decimal КоличествоПоставленогоТовара(СпецификацияКонтракта спецификация)
		{
			return GetДокументыОПоставке().Where(x => x.ОбъемыПоСпецификациям != null).Sum(x => x.ПоставленоКоличество(спецификация));
		}

		public virtual decimal СуммаПоставленогоТовара(СпецификацияКонтракта спецификация)
		{
			return GetДокументыОПоставке().Where(x => x.ОбъемыПоСпецификациям != null).Sum(x => x.ПоставленоНаСумму(спецификация));
		}

		/// <summary>
		/// As above, leaving out one delivery document (the one being entered); null leaves out none.
		/// </summary>
		public virtual decimal КоличествоПоставленогоТовара(СпецификацияКонтракта спецификация, ДокументОПоставке кромеДокумента)
		{
			return GetДокументыОПоставке().Where(x => x != кромеДокумента && x.ОбъемыПоСпецификациям != null).Sum(x => x.ПоставленоКоличество(спецификация));
		}

		public virtual decimal СуммаПоставленогоТовара(СпецификацияКонтракта спецификация, ДокументОПоставке кромеДокумента)
		{
			return GetДокументыОПоставке().Where(x => x != кромеДокумента && x.ОбъемыПоСпецификациям != null).Sum(x => x.ПоставленоНаСумму(спецификация));
		}

		public virtual decimal ПоставленоНаСумму
		{
			get { return GetДокументыОПоставке().Sum(x => x.RoundedПоставленоНаСумму() ?? decimal.Zero); }
		}

		public virtual Расторжение GetРасторжение()
		{
			return ИнформацияОбИсполнении.WithEnumerable().Select(x => x.Расторжение).FirstOrDefault(x => x != null);
		}

		public virtual bool Расторгнут => GetРасторжение() != null;

		public virtual DateTime? GetДатаРасторжения() => GetРасторжение()?.ДатаРасторженияКонтракта;

		public virtual bool GetИсполнениеЗавершено()
		{
			return ИнформацияОбИсполнении.WithEnumerable().Any(x => x.ИсполнениеЗавершено && !x.Canceled);
		}

		/// <summary>
		/// Все сведения об исполнении контракта; без них — пустая последовательность.
		/// </summary>
		public virtual IEnumerable<ИнформацияОбИсполнении> ВсеИсполнения => ИнформацияОбИсполнении.WithEnumerable();

		public virtual ЭтапИсполненияВКонтракте FindЭтап(ИнформацияОбИсполнении информация)
		{
			return информация == null ? null : ЭтапыИсполнения.WithEnumerable().FirstOrDefault(информация.IsSameЭтап);
		}

		public virtual DateTime? ПериодИсполненияНачалоДействия
		{
			get
			{
				var даты = ЭтапыИсполнения.WithEnumerable().Where(x => x.StartDate.HasValue).Select(x => x.StartDate.Value).ToList();
				return даты.Any() ? даты.Min() : (DateTime?)null;
			}
		}

		public virtual DateTime? ПериодИсполненияОкончаниеДействия
		{
			get
			{
				var даты = ЭтапыИсполнения.WithEnumerable().Where(x => x.EndDate.HasValue).Select(x => x.EndDate.Value).ToList();
				return даты.Any() ? даты.Max() : (DateTime?)null;
			}
		}

		public virtual DateTime? GetКонецПервогоЭтапаИсполнения()
		{
			return ЭтапыИсполнения.WithEnumerable()
				.Where(x => x.EndDate.HasValue)
				.OrderBy(x => x.StartDate ?? x.EndDate)
				.ThenBy(x => x.EndDate)
				.FirstOrDefault()?.EndDate;
		}

		/// <summary>
		/// The date of the last acceptance (delivery) document, else the end of the last stage.
		/// </summary>
		public virtual DateTime? GetОкончаниеДействияПоПоследнемуДокументуОПриемке()
		{
			var даты = GetДокументыОПоставке().Select(x => x.ДатаПодписания ?? x.Дата).ToList();
			return даты.Any() ? даты.Max() : ПериодИсполненияОкончаниеДействия;
		}

		#endregion

		#region Payment plans

		public virtual IEnumerable<ПланОплатыКонтракта> ПланыОплатИзБюджетныхСредств()
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable().Where(x => x.ИсточникФинансирования.БюджетныеСредства());
		}

		public virtual IEnumerable<ПланОплатыКонтракта> ПланыОплатИзВнеБюджетныхСредств()
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable().Where(x => !x.ИсточникФинансирования.БюджетныеСредства());
		}

		public virtual decimal GetПланОплатыСумма()
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable().Sum(x => x.СуммаВРублях);
		}

		/// <summary>
		/// The payment plan rows to be paid from the given year's budget.
		/// </summary>
		public virtual decimal GetПланОплатыСумма(int год)
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable().Where(x => x.БудетОплаченоИзБюджета == год).Sum(x => x.СуммаВРублях);
		}

		/// <summary>
		/// The contract's payment plan rows grouped into yearly plans (one per year, КБК, article,
		/// funding source and department), the months kept where given.
		/// </summary>
		public virtual List<ПланОплаты> GetПланыОплатыExplicit()
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable()
				.GroupBy(x => new { x.Год, x.КБК, x.Статья, x.ИсточникФинансирования, x.Подразделение, x.ГодИзБюджета })
				.Select(g =>
				{
					var план = new ПланОплатыЗакупки(g.Key.Год, g.Key.КБК, g.Key.ИсточникФинансирования)
					{
						Статья = g.Key.Статья,
						Подразделение = g.Key.Подразделение,
						ОплатаИзБюджетаНаГод = g.Key.ГодИзБюджета ?? g.Key.Год,
					};
					foreach (var строка in g)
					{
						план.MonthlyAmount.AddAmount(строка.СуммаВРублях, строка.Месяц.HasValue ? ЧастьГодаHelper.GetЧастьГодаМесяц(строка.Месяц.Value) : ЧастьГода.ВесьГод);
					}
					return (ПланОплаты)план;
				})
				.ToList();
		}

		/// <summary>
		/// The explicit plans; without any, one plan for the year of conclusion with the whole sum.
		/// </summary>
		public virtual List<ПланОплаты> GetПланыОплаты()
		{
			var планы = GetПланыОплатыExplicit();
			if (планы.Any())
				return планы;
			var план = new ПланОплатыЗакупки(ДатаЗаключения.Year, null, null);
			план.SetСуммаЗаГод(GetСуммаКонтракта());
			return new List<ПланОплаты> { план };
		}

		public virtual IEnumerable<КБК> GetКБКList(bool all = false)
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable().Select(x => x.КБК)
				.Concat(GetДокументыОбОплате().Select(x => x.КБК))
				.Where(x => x != null)
				.Distinct(all ? null : new КБКEqualityComparer());
		}

		public virtual IEnumerable<ИсточникФинансирования> GetИсточникФинансированияList()
		{
			return ExplicitSpecifiedПланОплаты.WithEnumerable().Select(x => x.ИсточникФинансирования)
				.Concat(GetДокументыОбОплате().Select(x => x.ИсточникФинансирования))
				.Where(x => x != null)
				.Distinct();
		}

		public virtual IEnumerable<КатегорияРасходов> GetКатегорияРасходовList()
		{
			return Спецификации.WithEnumerable().Select(x => x.КатегорияРасходов).ToList();
		}

		public virtual ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> GetУниверсальныеПлатежныеРеквизиты(НазначениеПлатежныхРеквизитов назначение)
		{
			return УниверсальныеПлатежныеРеквизитыВКонтракте.WithEnumerable().Where(x => x.НазначениеПлатежныхРеквизитов == назначение).ToList();
		}

		public virtual МестоПоставкиИКодКладр GetПервоеМестоПоставкиИКодКладр()
		{
			return МестаПоставкиИКодыКладр.WithEnumerable().FirstOrDefault();
		}

		#endregion

		#region Origin of goods

		private static ПроисхождениеТРУ GetПроисхождение(string кодСтраны)
		{
			switch (кодСтраны)
			{
				case "643": return ПроисхождениеТРУ.Российские;
				case "112": return ПроисхождениеТРУ.Белорусские;
				case "398": return ПроисхождениеТРУ.Казахстанские;
				case "051": return ПроисхождениеТРУ.Армянские;
				case "417": return ПроисхождениеТРУ.Киргизские;
				default: return ПроисхождениеТРУ.ИностранногоПроисхождения;
			}
		}

		/// <summary>
		/// One origin when all the countries of the specifications give it; foreign when any
		/// foreign country is among several; otherwise not determined (null).
		/// </summary>
		public virtual ПроисхождениеТРУ? GetПроисхождениеПоСпецификациям()
		{
			var происхождения = Спецификации.WithEnumerable()
				.SelectMany(x => x.СтраныПроизводителяТовара.WithEnumerable())
				.Where(x => !string.IsNullOrEmpty(x?.Код))
				.Select(x => GetПроисхождение(x.Код))
				.Distinct()
				.ToList();
			if (происхождения.Count == 1)
				return происхождения[0];
			if (происхождения.Contains(ПроисхождениеТРУ.ИностранногоПроисхождения))
				return ПроисхождениеТРУ.ИностранногоПроисхождения;
			return null;
		}

		IEnumerable<IСпецификацияКонтрактаДляПостановлений> IКонтрактДляПостановлений.Спецификации => Спецификации.WithEnumerable();

		#endregion

		#region Cache, copies, validation

		public virtual void Denormalize(СпособЗакупки способЗакупки)
		{
			foreach (var спецификация in Спецификации.WithEnumerable())
			{
				спецификация.Denormalize();
			}
			foreach (var информация in ИнформацияОбИсполнении.WithEnumerable())
			{
				информация.Контракт = this;
				информация.Denormalize();
			}
		}

		public virtual void GenerateExternalIds()
		{
			foreach (var спецификация in Спецификации.WithEnumerable())
			{
				спецификация.GenerateExternalSid();
			}
			foreach (var этап in ЭтапыИсполнения.WithEnumerable())
			{
				этап.EnsureExternalSid();
			}
		}

		/// <summary>
		/// Execution status by the same rule as the cache: terminated, completed or in execution.
		/// </summary>
		public virtual СтатусИсполнения GetСтатусИсполнения()
		{
			return GetРасторжение() != null
				? СтатусИсполнения.Прекращено
				: GetИсполнениеЗавершено() == true ? СтатусИсполнения.Завершено : СтатусИсполнения.Исполнение;
		}

		/// <summary>
		/// Статус исполнения по сведениям об исполнении, как в кэше контракта: прекращено при
		/// расторжении, завершено при завершённом исполнении или закрытом на сайте контракте,
		/// иначе исполнение.
		/// </summary>
		public static СтатусИсполнения? CalcСтатусИсполнения(IEnumerable<ИнформацияОбИсполнении> исполнения, IEnumerable<ЭтапИсполненияВКонтракте> этапы, bool закрытНаСайтеГосЗакупок)
		{
			var все = исполнения.WithEnumerable().ToList();
			if (все.Any(x => x.Расторжение != null))
				return СтатусИсполнения.Прекращено;
			if (закрытНаСайтеГосЗакупок || все.Any(x => x.ИсполнениеЗавершено && !x.Canceled))
				return СтатусИсполнения.Завершено;
			return СтатусИсполнения.Исполнение;
		}

		/// <summary>
		/// Оплату нужно связывать с поставками (аванс или оплата поставки), когда у контракта есть
		/// документы о поставке; без контракта — нет.
		/// </summary>
		public static bool ТребуетсяСвязьОплатСПоставками(Контракт контракт)
		{
			return контракт != null && контракт.GetДокументыОПоставке().Any();
		}

		public virtual void RecalculateCache()
		{
			var cache = КонтрактCache ?? (КонтрактCache = new КонтрактCache());
			var расторжение = GetРасторжение();
			cache.СтатусИсполнения = расторжение != null
				? СтатусИсполнения.Прекращено
				: GetИсполнениеЗавершено() == true ? СтатусИсполнения.Завершено : СтатусИсполнения.Исполнение;
			cache.ПланОплатыСумма = GetПланОплатыСумма();
			cache.ПланОплатыСуммаНацПроект = ExplicitSpecifiedПланОплаты.WithEnumerable().Sum(x => x.СуммаВРубляхНацПроект ?? decimal.Zero);
			cache.КонецПервогоЭтапаИсполнения = GetКонецПервогоЭтапаИсполнения();
			cache.СпецификацииСумма = GetСуммаПоСпецификациям();
			cache.ПоставленоНаСумму = ПоставленоНаСумму;
			cache.ПериодИсполненияНачалоДействия = ПериодИсполненияНачалоДействия;
			cache.ПериодИсполненияОкончаниеДействия = ПериодИсполненияОкончаниеДействия;
			cache.ДатаРасторжения = расторжение?.ДатаРасторженияКонтракта;
			cache.ПричинаРасторженияКонтрактаCode = расторжение?.ПричинаРасторженияКонтрактаCode;
			cache.ПричинаРасторженияКонтрактаДоп = расторжение?.ПричинаРасторженияКонтрактаДопТекст;
			cache.ЭкономияПриРасторжении = расторжение != null ? GetНеоплаченнаяСумма() : (decimal?)null;
			cache.ОплаченнаяСумма = GetОплаченнаяСумма();
			cache.ДатаПоследнегоДопСоглашения = GetДатаПоследнегоДопСоглашения();
			var оплаты = GetДокументыОбОплате().Select(x => x.Дата).ToList();
			cache.ДатаПоследнейОплаты = оплаты.Any() ? оплаты.Max() : (DateTime?)null;
			var поставки = GetДокументыОПоставке().Select(x => x.Дата).ToList();
			cache.ДатаПоследнейПоставки = поставки.Any() ? поставки.Max() : (DateTime?)null;
			cache.ДатаПолнойОплаты = оплаты.Any() && GetНеоплаченнаяСумма() <= decimal.Zero ? оплаты.Max() : (DateTime?)null;
			// The rest as the register, the EIS comparison and the monthly 223-FZ report read them: several suppliers'
			// codes joined with ";" (the register shows them with ", "), their names and contacts with "; ", each cut
			// to its column; yearly sums as {year: sum} like the purchase's own yearly caches.
			cache.ЗначениеНДСВРублях = НевозможноОпределитьКоличество ? CalcЗначениеНДСВРубляхПоПланамОплат() : CalcЗначениеНДСВРубляхПоСпецификациям();
			cache.СуммаПоИтогуРасторжения = расторжение != null ? расторжение.ФактическиОплаченоЗаказчиком ?? GetОплаченнаяСумма() : (decimal?)null;
			cache.СуммаВозвратов = GetВозвраты().Sum(x => x.Сумма);
			cache.ЭтапыКонтракта = Csv(ЭтапыИсполнения.WithEnumerable().Select(x => x.ToString()), "; ", 255);
			cache.ПланОплатыЦелеваяСтатьяНацПроектCsv = Csv(ExplicitSpecifiedПланОплаты.WithEnumerable().Where(x => x.СуммаВРубляхНацПроект > decimal.Zero).Select(x => x.КБК?.TargetArticleOrNull).Distinct(), "; ", 2000);
			cache.НомерЛицевогоСчетаЗаказчика = GetУниверсальныеПлатежныеРеквизиты(НазначениеПлатежныхРеквизитов.Заказчик).Select(x => x.НомерЛицевогоСчета).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x)).TrimLength(30);
			cache.ОкпдКтруCsv = СпецификацияBase.СписокОкпдИлиКтру(Спецификации);
			cache.СодержитЛП = GetСодержитЛП();
			cache.СодержитМедИзделие = ЗакупкаМедизделий || Спецификации.WithEnumerable().Any(x => x.МедИзделие == МедИзделиеEnum.МедИзделие);
			var неустойки = ИнформацияОбИсполнении.WithEnumerable().SelectMany(x => x.Неустойки).ToList();
			cache.СуммыНачисленнойНеустойкиПоГодамJson = ПоГодамJson(неустойки.Where(x => x.Начисление != null), x => x.Начисление.ДокументОНеустойке?.DocumentDate, x => x.Начисление.Amount);
			cache.ОплаченннаяНеустойкаПоДатеJson = ПоГодамJson(неустойки.SelectMany(x => x.ОплатаНеустойки.WithEnumerable()), x => x.ДокументОНеустойке?.DocumentDate, x => x.Amount);
			cache.СписаннаяНеустойкаПоДатеJson = ПоГодамJson(ИнформацияОбИсполнении.WithEnumerable().Select(x => x.СписанияНеустойкиШтрафаПени).Where(x => x != null), x => x.ДатаСписания ?? x.ДатаДокумента, x => x.Сумма);
			cache.ПоставленоНаСуммуВвыбранномГодуJson = ПоГодамJson(GetДокументыОПоставке(), x => x.Дата, x => x.RoundedПоставленоНаСумму() ?? decimal.Zero);
			var поставщики = Поставщики.WithEnumerable().ToList();
			cache.Поставщики_Title = Csv(поставщики.Select(x => x.Наименование.IfNullOrWhiteSpace(x.ToString())), "; ", 255);
			cache.Поставщики_КраткоеНаименование = Csv(поставщики.Select(x => x.КраткоеИлиПолноеНаименование), "; ", 255);
			cache.Поставщики_ИНН = Csv(поставщики.Select(x => x.ИНН), ";", 31);
			cache.Поставщики_КПП = Csv(поставщики.Select(x => x.КПП), ";", 31);
			cache.Поставщики_ОргПравоваяФормаКод = Csv(поставщики.Select(x => x.ОргПравоваяФормаКод), ";", 11);
			cache.Поставщики_ТипПоставщика = Csv(поставщики.Select(x => x.ТипОрганизации.GetDescription()).Distinct(), ";", 100);
			cache.Поставщики_СтатусныеСвойства = Csv(поставщики.SelectMany(x => Enum.GetValues(typeof(СтатусПоставщикаFlags)).Cast<СтатусПоставщикаFlags>()
				.Where(f => f != СтатусПоставщикаFlags.None && x.СтатусПоставщикаFlags.HasFlag(f)).Select(f => f.GetDescription())).Distinct(), ";", 99);
			cache.Поставщики_Руководитель = Csv(поставщики.Select(x => x.Руководитель), "; ", 255);
			cache.Поставщики_Юр_адрес = Csv(поставщики.Select(x => x.Юр_адрес), "; ", 255);
			cache.Поставщики_Факт_адрес = Csv(поставщики.Select(x => x.АдресМестаНахождения), "; ", 255);
			cache.Поставщики_Email = Csv(поставщики.Select(x => x.КонтактнаяИнформация.ЭлектроннаяПочта), "; ", 255);
			cache.Поставщики_Телефон = Csv(поставщики.Select(x => x.КонтактнаяИнформация.Телефон), "; ", 255);
		}

		/// <summary>The filled values joined, cut to the column's length; null when none is filled.</summary>
		private static string Csv(IEnumerable<string> значения, string разделитель, int длина)
		{
			var заполненные = значения.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
			return заполненные.Any() ? string.Join(разделитель, заполненные).TrimLength(длина) : null;
		}

		/// <summary>Sums by the year of their date, zero years left out; null when none is left.</summary>
		private static string ПоГодамJson<T>(IEnumerable<T> документы, Func<T, DateTime?> дата, Func<T, decimal> сумма)
		{
			var поГодам = документы.Where(x => дата(x).HasValue).GroupBy(x => дата(x).Value.Year)
				.Select(x => (Год: x.Key, Сумма: x.Sum(сумма))).Where(x => x.Сумма != decimal.Zero).ToDictionary(x => x.Год, x => x.Сумма);
			return поГодам.Any() ? JsonConvert.SerializeObject(поГодам) : null;
		}

		public virtual Контракт CreateCopy()
		{
			var copy = (Контракт)CloneWithoutId();
			copy.parentЗакупка = null;
			copy.КонтрактCache = null;
			copy.GUID = GenerateNewGUID();
			copy.ЭтапыИсполнения = new List<ЭтапИсполненияВКонтракте>(ЭтапыИсполнения.WithEnumerable().Select(x => x.CreateCopy()));
			copy.Спецификации = new List<СпецификацияКонтракта>(Спецификации.WithEnumerable().Select(x => x.CreateCopy()));
			copy.ExplicitSpecifiedПланОплаты = new List<ПланОплатыКонтракта>(ExplicitSpecifiedПланОплаты.WithEnumerable().Select(x => x.CreateCopy()));
			copy.ДопСоглашения = new List<ДопСоглашение>(ДопСоглашения.WithEnumerable().Select(x => x.CreateCopy()));
			copy.ИнформацияОбИсполнении = new List<ИнформацияОбИсполнении>();
			copy.Поставщики = new List<ПоставщикВКонтракте>(Поставщики.WithEnumerable());
			copy.УниверсальныеПлатежныеРеквизитыВКонтракте = new List<УниверсальныеПлатежныеРеквизитыВКонтракте>(УниверсальныеПлатежныеРеквизитыВКонтракте.WithEnumerable());
			copy.МестаПоставкиИКодыКладр = new List<МестоПоставкиИКодКладр>(МестаПоставкиИКодыКладр.WithEnumerable().Select(x => x.CreateCopy()));
			return copy;
		}

		/// <summary>
		/// Проверка этапов исполнения контракта: ошибки каждого этапа; с требованием дат этап без
		/// даты начала или окончания тоже ошибка.
		/// </summary>
		public virtual ValidationResult ValidateЭтапы(bool требоватьДатыЭтапов)
		{
			var result = new ValidationResult();
			foreach (var этап in ЭтапыИсполнения.WithEnumerable())
			{
				result.AddFromAnotherValidationResult(этап.Validate());
				if (требоватьДатыЭтапов && !этап.IsValid() && !(этап.StartDate.HasValue && этап.EndDate.HasValue))
					result.AddError($"Этап исполнения \"{этап}\": укажите даты начала и окончания");
			}
			return result;
		}

		public virtual ValidationResult Validate() => Validate(ValidationPurpose.FormValidation, null);

		/// <summary>
		/// Export to the EIS lowers the specification problems to warnings, as for the planning.
		/// </summary>
		public virtual ValidationResult Validate(ValidationPurpose validationPurpose, СпособЗакупки способЗакупки)
		{
			var result = new ValidationResult();
			var specsErrLevel = validationPurpose == ValidationPurpose.ExportToEis
				? ValidationResult.ErrorType.Warning
				: ValidationResult.ErrorType.Error;

			if (ДатаЗаключения == default(DateTime))
				result.AddError("Укажите дату заключения контракта");
			if (ДатаПубликации.HasValue && ДатаПубликации.Value.Date < ДатаЗаключения.Date)
				result.AddWarning("Дата публикации контракта раньше даты заключения");
			if (НевозможноОпределитьКоличество && ЦенаКонтракта == decimal.Zero)
				result.AddItem(@"Если задан флаг ""Невозможно определить количество"", то нужно задать цену контракта отличную от нуля", specsErrLevel);
			if (РазмерАванса.HasValue && РазмерАванса < 0)
				result.AddError("Размер аванса не может быть отрицательным");
			if (ЕдиницаИзмеренияРазмераАванса == ЕдиницаИзмеренияРазмераАванса.Проценты && РазмерАванса > 100)
				result.AddError("Размер аванса не может превышать 100%");
			foreach (var этап in ЭтапыИсполнения.WithEnumerable())
			{
				if (этап.StartDate.HasValue && этап.EndDate.HasValue && этап.StartDate > этап.EndDate)
					result.AddError($"Этап исполнения \"{этап}\": дата начала позже даты окончания");
			}

			foreach (var спецификация in Спецификации.WithEnumerable())
				result.AddFromAnotherValidationResult(спецификация.Validate());
			foreach (var соглашение in ДопСоглашения.WithEnumerable())
				result.AddFromAnotherValidationResult(соглашение.Validate());
			foreach (var информация in ИнформацияОбИсполнении.WithEnumerable())
				result.AddFromAnotherValidationResult(информация.Validate());
			return result;
		}

		#endregion

		public override string ToString()
		{
			var номер = string.IsNullOrEmpty(НомерДоговора) ? "б/н" : НомерДоговора;
			return $"Контракт № {номер} от {ДатаЗаключения:dd.MM.yyyy}";
		}
	}
}
