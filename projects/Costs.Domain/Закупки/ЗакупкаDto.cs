/*
 * Holds one procurement record as a flat set of scalar properties that serialize with
 * Newtonsoft.Json, and derives composite objects and money figures from them on every read. The
 * [JsonIgnore] getters rebuild objects such as СпособЗакупки, Заказчик and ОтветственноеЛицо from
 * prefixed flat fields, and the Способ_закупки setter writes them back. Year-keyed amounts arrive
 * as JSON strings whose setters parse them into private Dictionary<int, decimal> fields, and the
 * matching read-only properties look up the entry for ТекущийГод when read. Setting order does not
 * matter, because nothing is computed until a getter runs. ТекущийГод and Today must be filled for
 * the year figures and the overdue flag to give values. Static helpers resolve the description of
 * the single-supplier contract basis, both for this DTO and for a Закупка entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Flat projection of Закупка. Every derived property below is recomputed from the stored
	/// fields on each access, and none of them caches a result.
	/// </summary>
	public class ЗакупкаDto : EntityDto<Закупка>
	{
		[JsonIgnore]
		public СпособЗакупки Способ_закупки
		{
			// Builds a new СпособЗакупки from the eleven Способ_закупки_* properties on every
			// read. Changing the returned object therefore does not change this DTO unless it is
			// assigned back through the setter.
			get => new СпособЗакупки
			{
				ВЭлектроннойФорме = Способ_закупки_ВЭлектроннойФорме,
				Закон = Способ_закупки_Закон,
				ПодтипРазмещения = Способ_закупки_ПодтипРазмещения,
				СлучайРазмещения = Способ_закупки_СлучайРазмещения,
				ТипРазмещения = Способ_закупки_ТипРазмещения,
				ПоСтатье111 = Способ_закупки_статья111,
				Актуальный = Способ_закупки_Актуальный,
				Перманентный = Способ_закупки_Перманентный,
				Наименование = Способ_закупки_Наименование,
				КодыВЕисЧерезЗапятую = Способ_закупки_КодВЕис,
				ГлавныйКодВЕис = Способ_закупки_ГлавныйКодВЕис
			};
			set
			{
				// Copies each field of the assigned object into its flat counterpart. Assigning
				// null throws NullReferenceException here, before any field is written.
				Способ_закупки_ВЭлектроннойФорме = value.ВЭлектроннойФорме;
				Способ_закупки_Закон = value.Закон;
				Способ_закупки_ПодтипРазмещения = value.ПодтипРазмещения;
				Способ_закупки_СлучайРазмещения = value.СлучайРазмещения;
				Способ_закупки_ТипРазмещения = value.ТипРазмещения;
				Способ_закупки_статья111 = value.ПоСтатье111;
				Способ_закупки_Актуальный = value.Актуальный;
				Способ_закупки_Перманентный = value.Перманентный;
				Способ_закупки_КодВЕис = value.КодыВЕисЧерезЗапятую;
				Способ_закупки_Наименование = value.Наименование;
				Способ_закупки_ГлавныйКодВЕис = value.ГлавныйКодВЕис;
			}
		}

		/// <summary>
		/// Reference date for ИсполнениеПросрочено. If it is left unset it is default(DateTime), so
		/// no end date can be earlier than it and the flag stays null.
		/// </summary>
		public DateTime Today { get; set; }

		public int? СпособЗакупки_Id { get; set; }

		/// <summary>
		/// Public field rather than a property. Every reader uses GetValueOrDefault, so null counts
		/// as zero returns.
		/// </summary>
		public decimal? Сумма_возвратов;

		public string Способ_закупки_Наименование { get; set; }

		public Закон Способ_закупки_Закон { get; set; }

		public ТипРазмещения Способ_закупки_ТипРазмещения { get; set; }

		public ПодтипРазмещения Способ_закупки_ПодтипРазмещения { get; set; }

		public СлучайРазмещения Способ_закупки_СлучайРазмещения { get; set; }

		public bool Способ_закупки_ВЭлектроннойФорме { get; set; }

		public bool Способ_закупки_статья111 { get; set; }

		public bool Способ_закупки_Перманентный { get; set; }

		public bool Способ_закупки_Актуальный { get; set; }

		public string Способ_закупки_КодВЕис { get; set; }

		public string Способ_закупки_ГлавныйКодВЕис { get; set; }

		public string НпаПоСтатье14Строкой { get; set; }

		public decimal? ПланОплатыСуммаНацПроект { get; set; }

		public string ПланОплатыЦелеваяСтатьяНацПроектCsv { get; set; }

		public string НомерЛицевогоСчетаЗаказчика { get; set; }

		/// <summary>
		/// Shortcut to the law stored with the procurement method, used by ИсполнениеПросрочено.
		/// </summary>
		public Закон Закон => Способ_закупки_Закон;

		[JsonIgnore]
		public EntityDto<Costs.Domain.Заказчик> Заказчик
		{
			get
			{
				// Unlike Ответственное_лицо, there is no id check here: a customer object is built
				// even when Заказчик_Id is 0 and the name is null.
				var costsЗаказчик = new Costs.Domain.Заказчик(Заказчик_Наименование);
				costsЗаказчик.Id = Заказчик_Id;
				return EntityDto<Заказчик>.Create(costsЗаказчик);
			}
		}

		public int Заказчик_Id { get; set; }

		public string Заказчик_Наименование { get; set; }
		public string Название_закупки { get; set; }

		public string Номер_позиции_в_ПГ { get; set; }

		public long? Номер_закупки_в_рамках_ППЗ { get; set; }

		public string Реестровый_номер_закупки_на_ООС { get; set; }

		public string Номер_контракта { get; set; }

		public string Внутренний_номер_контракта { get; set; }

		public string Реестровый_номер_контракта { get; set; }

		public DateTime? Дата_заключения_контракта { get; set; }

		[JsonIgnore]
		public string ИКЗ
		{
			get
			{
				// A value that is null, empty or whitespace-only counts as missing, and the notice
				// value Извещение_ИКЗ is used instead, which may itself be null.
				var ик = ИКЗДляПрямогоДоговора;
				if (!string.IsNullOrWhiteSpace(ик))
					return ик;
				return Извещение_ИКЗ;
			}
		}

		public string ИКЗДляПрямогоДоговора { get; set; }

		public string Извещение_ИКЗ { get; set; }


		public РезультатПроведения? Результат_проведения { get; set; }

		public bool? Размещается_у_СМП_и_СОНО { get; set; }

		public bool? Размещается_у_СМП_и_СОНО_ПоСтатье30 { get; set; }

		/// <summary>
		/// True if any of the three sources is true. The two nullable flags count as false when
		/// null.
		/// </summary>
		public bool Размещается_у_СМП_и_СОНО_Агрегированное => Размещается_у_СМП_и_СОНО.GetValueOrDefault() || Размещается_у_СМП_и_СОНО_ПоСтатье30.GetValueOrDefault() || Требования223_ТолькоСмпИСсп;

		public bool? Контракт_закрыт_на_сайте_госзакупок { get; set; }

		public DateTime? EntityCreationUtc { get; set; }

		public DateTime? EntityModificationUtc { get; set; }

		public DateTime? ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc { get; set; }

		public string Номер_закупки { get; set; }

		public decimal? Контракт_оплачен_на_сумму { get; set; }

		/// <summary>
		/// Zero when a termination date exists. Otherwise contract sum minus paid plus returns, for
		/// example 1000 − 700 + 50 = 350. Because decimal? arithmetic is lifted, a null
		/// Сумма_контракта (no contract) or a null paid amount gives null.
		/// </summary>
		public decimal? Контракт_осталось_оплатить_на_сумму => КонтрактРасторгнут ? (decimal?) 0.0m : (Сумма_контракта - Контракт_оплачен_на_сумму + Сумма_возвратов.GetValueOrDefault());

		/// <summary>
		/// Never null, because both operands default to zero. For example, 700 paid with 50
		/// returned gives 650.
		/// </summary>
		public decimal? Контракт_оплачен_на_сумму_с_учетом_возвратов => Контракт_оплачен_на_сумму.GetValueOrDefault() - Сумма_возвратов.GetValueOrDefault();

		/// <summary>
		/// Same subtraction for the selected year. Оплачено_в_году_по_дате_документа already yields
		/// 0 when it has no entry, and the returns default to zero.
		/// </summary>
		public decimal? Оплачено_в_году_по_дате_документа_с_учетом_возвратов => Оплачено_в_году_по_дате_документа.GetValueOrDefault() - Возвраты_в_году_по_дате_документа.GetValueOrDefault();

		/// <summary>
		/// Computed only when both prices are present and positive, for example 1000 − 900 = 100.
		/// It can be negative when the contract price exceeds the notice price, and it is null
		/// otherwise.
		/// </summary>
		public decimal? Сумма_экономии => Извещение_НМЦК != null && Контракт_НМЦК != null && Извещение_НМЦК > 0 && Контракт_НМЦК > 0 ? Извещение_НМЦК - Контракт_НМЦК : null;

		public decimal? Сумма_экономии_в_выбранном_году
		{
			get
			{
				// Both yearly plans must exist, since a missing year entry gives null rather than
				// zero.
				if (Запланировано_выплатить_в_году_по_закупке == null)
					return null;
				if (Запланировано_выплатить_в_году_по_контракту == null)
					return null;
				// Negative differences are clamped. Planned 500 against contracted 650 gives 0,
				// while 800 against 650 gives 150.
				return Math.Max(decimal.Zero, Запланировано_выплатить_в_году_по_закупке.Value - Запланировано_выплатить_в_году_по_контракту.Value);
			}
		}

		public DateTime? Дата_проведения { get; set; }

		public СовместныеТорги? СовместныеТорги { get; set; }

		public string ОКВЭД { get; set; }

		public string Примечание { get; set; }

		public string Номер_протокола { get; set; }

		/// <summary>
		/// Depends only on whether a contract id is present. The other Контракт_* fields are not
		/// consulted.
		/// </summary>
		public bool Заключен_контракт => КонтрактId.HasValue;

		public int? КонтрактId { get; set; }

		[JsonIgnore]
		public bool? Проведена => Результат_проведения != null;

		[JsonIgnore]
		public string Основание_заключения_контракта_у_единственного_поставщика => GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(ОснованиеЗаключенияКонтрактаЕП, Способ_закупки, Результат_проведения);

		public int Количество_поступивших_заявок { get; set; }

		public int Количество_недопущенных_заявок { get; set; }

		public bool НеобходимоПрименитьАнтидемпинговыеМеры { get; set; }
	    public int Количество_отозванных_заявок { get; set; }
		public int Количество_неявившихся_на_аукцион { get; set; }

		[JsonIgnore]
		public EntityDto<Справочники.ОтветственноеЛицо> Ответственное_лицо
		{
			get
			{
				// With no id the responsible person is absent, even if the name fields are filled.
				if (!ОтветственноеЛицо_Id.HasValue)
					return null;

				var o = new Справочники.ОтветственноеЛицо
				{
					Должность = ОтветственноеЛицо_Должность,
					Комментарий = ОтветственноеЛицо_Комментарий,
					Имя = ОтветственноеЛицо_Имя,
					Отчество = ОтветственноеЛицо_Отчество,
					Фамилия = ОтветственноеЛицо_Фамилия,
				};
				// Id is set after the initializer, and the value is guaranteed to exist because of
				// the check above.
				o.Id = ОтветственноеЛицо_Id.GetValueOrDefault();

				return EntityDto<Справочники.ОтветственноеЛицо>.Create(o);
			}
		}

		public int? ОтветственноеЛицо_Id { get; set; }

		public string ОтветственноеЛицо_Фамилия { get; set; }

		public string ОтветственноеЛицо_Имя { get; set; }

		public string ОтветственноеЛицо_Отчество { get; set; }

		public string ОтветственноеЛицо_Должность { get; set; }

		public string ОтветственноеЛицо_Комментарий { get; set; }

		/// <summary>
		/// The notice price takes precedence. The contract-derived price is used only when the
		/// notice has none.
		/// </summary>
		public decimal? Начальная_цена_закупки => Извещение_НМЦК ?? Контракт_НМЦК;

		public decimal? Извещение_НМЦК { get; set; }

		/// <summary>
		/// Null without a contract. Otherwise the four contract values go to
		/// Контракт.GetНачальнаяСуммаКонтракта, which picks the starting sum.
		/// </summary>
		public decimal? Контракт_НМЦК => КонтрактId.HasValue
			? (decimal?) Контракты.Контракт.GetНачальнаяСуммаКонтракта(
				Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора,
				Контракт_НевозможноОпределитьКоличество,
				Контракт_Цена,
				Контракт_Спецификации_Сумма)
			: null;

		public decimal? Контракт_Спецификации_Сумма { get; set; }

		public decimal? Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора { get; set; }

		public decimal? Контракт_Цена { get; set; }

		public decimal? Контракт_ЭкономияПриРасторжении { get; set; }

		public bool? Содержит_Мед_Изделие { get; set; }

		public bool? Содержит_ЛП { get; set; }

		public string Спецификации { get; set; }

		/// <summary>
		/// Null whenever the notice marks the term as relative (a null flag counts as false).
		/// Otherwise the date from the notice stages is used, falling back to the date in the
		/// notice description.
		/// </summary>
		public DateTime? Срок_исполнения_контракта => Срок_исполнения_контракта_относительный_в_изв.GetValueOrDefault() ? null : (Срок_исполнения_контракта_в_этапах_изв ?? Срок_исполнения_контракта_в_описании_изв);
		public DateTime? Срок_исполнения_контракта_в_описании_изв { get; set; }

		public DateTime? Срок_исполнения_контракта_в_этапах_изв { get; set; }

		public bool? Срок_исполнения_контракта_относительный_в_изв { get; set; }

		public string КБК { get; set; }

		public string Описание_контракта { get; set; }

		/// <summary>
		/// Null without a contract. When the quantity is flagged as indeterminable the contract
		/// price is the sum, and otherwise the specification total is. A null flag picks the
		/// specification total.
		/// </summary>
		public decimal? Сумма_контракта => КонтрактId.HasValue ? (Контракт_НевозможноОпределитьКоличество.GetValueOrDefault() ? Контракт_Цена : Контракт_Спецификации_Сумма) : null;

		public decimal? Поставлено_на_сумму { get; set; }

		/// <summary>
		/// Null without a contract and zero after termination. Otherwise contract sum minus
		/// delivered, for example 1000 − 400 = 600, and null if either operand is null.
		/// </summary>
		public decimal? Осталось_поставить_на_сумму => !КонтрактId.HasValue ? (decimal?) null : (!КонтрактРасторгнут ? Сумма_контракта - Поставлено_на_сумму : (decimal?) 0.0m);

		public decimal? Осталось_оплатить_поставки_на_сумму
		{
			get
			{
				// Delivered minus paid. This is null if either amount is null, which the next
				// check passes through.
				var остаток = Поставлено_на_сумму - Контракт_оплачен_на_сумму;
				if (остаток == null)
					return null;
				// Overpayment is clamped to zero. For example, 300 delivered against 500 paid
				// gives −200, which becomes 0.
				return Math.Max(остаток.Value, 0.0m);
			}
		}

		public bool? Исполнение_завершено { get; set; }

		public СтатусИсполнения? СтатусИсполнения { get; set; }

		public bool? Без_бумажного_договора { get; set; }

		/// <summary>
		/// The current contract sum minus the contract starting price. Both are null without a
		/// contract, so the result is too.
		/// </summary>
		public decimal? Изменение_суммы_контракта_доп_соглашениями => Сумма_контракта != null && Контракт_НМЦК != null ? Сумма_контракта - Контракт_НМЦК : null;

		public DateTime? Начало_действия_контракта { get; set; }

		public DateTime? Окончание_действия_контракта { get; set; }

		public DateTime? Дата_расторжения_контракта { get; set; }

		public string Причина_расторжения_контракта_Code { get; set; }

		public string Причина_расторжения_контракта_доп { get; set; }

		public string Поставщики_ТипПоставщика { get; set; }

		public string Поставщики_Руководитель { get; set; }

		public string Поставщики_Юр_адрес { get; set; }

		public string Поставщики_Факт_адрес { get; set; }

		public string Поставщики_Организационно_правовая_форма { get; set; }

		public string Поставщики_Инн { get; set; }

		public string Поставщики_Кпп { get; set; }

		public string Поставщики_Email { get; set; }

		public string Поставщики_Телефон { get; set; }

		public string Поставщики_Title { get; set; }

		public string Поставщики_СтатусныеСвойства { get; set; }

		public bool? ИсполнениеПросрочено
		{
			get
			{
				// Only contracts under ФЗ_44 are evaluated. For every other law the flag is null.
				if (Закон != Закон.ФЗ_44)
					return null;
				// A null end date makes the lifted comparison false. The result is therefore true
				// or null, never false.
				if (Окончание_действия_контракта < Today && СтатусИсполнения == Закупки.СтатусИсполнения.ЗаключенКонтракт)
					return true;
				return null;
			}
		}

		public string Примечание_контракта { get; set; }

		public DateTime? Дата_полной_оплаты { get; set; }

		public DateTime? Дата_последней_оплаты { get; set; }

		public DateTime? Дата_последней_поставки { get; set; }

		public DateTime? Дата_заключения_последнего_доп_соглашения { get; set; }

		public string Реквизиты_документа_подтверждающего_основание_заключения_контракта { get; set; }

		public string Подразделения { get; set; }

		public string Статьи { get; set; }

		public string Источники_финансирования { get; set; }

		public string Виды_расходов { get; set; }

		public bool Предоставляются_преференции_ТРУ_из_ТС { get; set; }

		public string Категория_расходов_закупки { get; set; }

		public string Места_поставки { get; set; }

		public string Места_поставки_Гар { get; set; }

		public string Коды_кладр { get; set; }

		public string Срок_поставки { get; set; }

		public bool Закупка_отменена { get; set; }

		public string Размер_аванса_в_извещении { get; set; }

		[JsonIgnore]
		public ОрганизаторТоргов Организатор_совместных_торгов
		{
			get
			{
				// Null only when both fields are null. Empty strings still produce an organizer
				// object.
				if(Организатор_совместных_торгов_наименование == null && Организатор_совместных_торгов_спз == null)
					return null;
				return new ОрганизаторТоргов{Наименование = Организатор_совместных_торгов_наименование, РеестровыйНомерВСПЗ = Организатор_совместных_торгов_спз};
			}
		}

		public string Организатор_совместных_торгов_наименование { get; set; }

		public string Организатор_совместных_торгов_спз { get; set; }

		public string ЭТП_name { get; set; }

		[JsonIgnore]
		public string Размер_аванса_в_контракте => Контракт_ЕдиницаИзмеренияРазмераАванса != ЕдиницаИзмеренияРазмераАванса.Неанализируемый ? $"{Контракт_РазмерАванса:N2} {Контракт_ЕдиницаИзмеренияРазмераАванса.GetDescription()}" : null;

		public ЕдиницаИзмеренияРазмераАванса? Контракт_ЕдиницаИзмеренияРазмераАванса { get; set; }

		public decimal? Контракт_РазмерАванса { get; set; }

		public decimal? НДС { get; set; }

		[JsonIgnore]
		public bool Невозможно_определить_количество
		{
			get
			{
				// An explicit notice flag wins, even when it is false.
				if (Извещение_НевозможноОпределитьКоличество.HasValue)
					return Извещение_НевозможноОпределитьКоличество.Value;
				// Without a contract, and with no notice flag, the quantity counts as
				// determinable.
				if (!Заключен_контракт)
					return false;
				// The contract flag is consulted only for single-supplier methods or ФЗ_223
				// procurements, and a null contract flag counts as false.
				if (!Способ_закупки.ЕдинственныйПоставщик() && Способ_закупки_Закон != Закон.ФЗ_223)
					return false;
				return Контракт_НевозможноОпределитьКоличество.GetValueOrDefault();
			}
		}

		public bool? Извещение_НевозможноОпределитьКоличество { get; set; }

		public bool? Контракт_НевозможноОпределитьКоличество { get; set; }

		public ОснованиеЗаключенияКонтрактаЕП? ОснованиеЗаключенияКонтрактаЕП { get; set; }

		public decimal? Сумма_контракта_с_учетом_расторжения { get; set; }

		[JsonIgnore]
		public bool ГарантииКачестваТРУ => !new Контракты.ГарантииКачестваТРУ
		{
			СрокДо = ГарантииКачестваТРУ_СрокДо,
			СрокС = ГарантииКачестваТРУ_СрокС,
			СрокТекстом = ГарантииКачестваТРУ_СрокТекстом,
			ВидОбеспечения = СпособОбеспеченияГарантииКачестваТруВКонтракте,
			СуммаОбеспечения = СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте,
			РеестровыйНомерБГ = ГарантииКачестваТРУ_РеестровыйНомерБГ,
			ТребованияКГарантииПроизводителяТовара = ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара,
			ТребованияКГарантийномуОбслуживаниюТовара = ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара,
			ТребуетсяОбеспечениеИсполненияОбязательств = ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств,
		}.IsEmpty;

		public DateTime? ГарантииКачестваТРУ_СрокС { get; set; }

		public DateTime? ГарантииКачестваТРУ_СрокДо { get; set; }

		public string ГарантииКачестваТРУ_СрокТекстом { get; set; }

		public string ГарантииКачестваТРУ_РеестровыйНомерБГ { get; set; }

		public string ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара { get; set; }

		public string ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара { get; set; }

		public bool? ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств { get; set; }

		public decimal? СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте { get; set; }

		public Контракты.ВидОбеспеченияГарантии? СпособОбеспеченияГарантииКачестваТруВКонтракте { get; set; }

		[JsonIgnore]
		public DateTime? Дата_публикации => ЕдинственныйПоставщикHelper.IsПрямойДоговор(ОснованиеЗаключенияКонтрактаЕП) ? null : Извещение_ДатаПубликации;

		public DateTime? Извещение_ДатаПубликации { get; set; }

		public string ПредметКонтракта { get; set; }

		public decimal? Процент_работ_по_субподряду { get; set; }

		/// <summary>
		/// Starting price times percentage over 100, for example 1000 × 15 / 100 = 150. It is null
		/// if either input is null.
		/// </summary>
		public decimal? Стоимость_работ_по_субподряду => Контракт_НМЦК * Процент_работ_по_субподряду / 100.0m;

		/// <summary>
		/// The year key used for every dictionary lookup in GetЗаТекущийГод. When it is null, all
		/// year figures are null except the paid amount, which becomes 0.
		/// </summary>
		public int? ТекущийГод { get; set; }

		public bool? ПреференцииУИС { get; set; }

		public bool? ПриоритетОрганизациямИнвалидов { get; set; }

		public string ЭтапыКонтракта { get; set; }

		public СтатусПоставщика? СтатусПоставщика { get; set; }

		public string СтранаПроизводителя { get; set; }

		public string Номер_Бюджетного_Обязательства { get; set; }

		public DateTime? Дата_Бюджетного_Обязательства { get; set; }

		public bool Многолотовая { get; set; }

		public bool? ЗапретНаИностранныеТовары { get; set; }

		/// <summary>
		/// Each JSON-backed amount keeps two fields: the raw string, returned unchanged by the
		/// getter, and the dictionary parsed from it.
		/// </summary>
		private string _суммыНачисленнойНеустойкиПоГодамJson;
		private Dictionary<int, decimal> суммыНачисленнойНеустойкиПоГодам;

		public string СуммыНачисленнойНеустойкиПоГодамJson
		{
			get => _суммыНачисленнойНеустойкиПоГодамJson;
			set
			{
				// The raw string is stored first so that the parse works on the new value. When
				// parsing fails, the getter still returns this string while the dictionary becomes
				// null.
				_суммыНачисленнойНеустойкиПоГодамJson = value;
				UpdateJsonDict(_суммыНачисленнойНеустойкиПоГодамJson, ref суммыНачисленнойНеустойкиПоГодам);
			}
		}

		private string _поставленоНаСуммуВВыбранномГодуJson;
		private Dictionary<int, decimal> _поставленоНаСуммуВвыбранномГоду;

		public string ПоставленоНаСуммуВВыбранномГодуJson
		{
			get => _поставленоНаСуммуВВыбранномГодуJson;
			set
			{
				_поставленоНаСуммуВВыбранномГодуJson = value;
				UpdateJsonDict(_поставленоНаСуммуВВыбранномГодуJson, ref _поставленоНаСуммуВвыбранномГоду);
			}
		}

		/// <summary>
		/// The delivered amount for ТекущийГод, or null when the year or its entry is missing.
		/// </summary>
		public decimal? ПоставленоНаСуммуВВыбранномГоду => GetЗаТекущийГод(_поставленоНаСуммуВвыбранномГоду);

		/// <summary>
		/// The penalties accrued in ТекущийГод, read from the dictionary parsed out of
		/// СуммыНачисленнойНеустойкиПоГодамJson.
		/// </summary>
		public decimal? ПениИШтрафы => GetЗаТекущийГод(суммыНачисленнойНеустойкиПоГодам);

		private string _запланировано_выплатить_в_году_по_закупке_Json;
		private Dictionary<int, decimal> _запланировано_выплатить_в_году_по_закупке_Dict;

		public string Запланировано_выплатить_в_году_по_закупке_Json
		{
			get => _запланировано_выплатить_в_году_по_закупке_Json;
			set
			{
				_запланировано_выплатить_в_году_по_закупке_Json = value;
				UpdateJsonDict(_запланировано_выплатить_в_году_по_закупке_Json, ref _запланировано_выплатить_в_году_по_закупке_Dict);
			}
		}

		/// <summary>
		/// The planned amount for the year by procurement. Together with the contract plan it feeds
		/// Сумма_экономии_в_выбранном_году.
		/// </summary>
		public decimal? Запланировано_выплатить_в_году_по_закупке => GetЗаТекущийГод(_запланировано_выплатить_в_году_по_закупке_Dict);

		private string _запланировано_выплатить_в_году_по_контракту_Json;
		private Dictionary<int, decimal> _запланировано_выплатить_в_году_по_контракту_Dict;

		public string Запланировано_выплатить_в_году_по_контракту_Json
		{
			get => _запланировано_выплатить_в_году_по_контракту_Json;
			set
			{
				_запланировано_выплатить_в_году_по_контракту_Json = value;
				UpdateJsonDict(_запланировано_выплатить_в_году_по_контракту_Json, ref _запланировано_выплатить_в_году_по_контракту_Dict);
			}
		}

		/// <summary>
		/// The planned amount for the year by contract. A missing entry gives null here, which
		/// makes the savings figure null as well.
		/// </summary>
		public decimal? Запланировано_выплатить_в_году_по_контракту => GetЗаТекущийГод(_запланировано_выплатить_в_году_по_контракту_Dict);

		public string UrlEis223 { get; set; }

		/// <summary>
		/// Backing pairs for the five document-date yearly amounts below, each kept as a raw JSON
		/// string and a parsed dictionary.
		/// </summary>
		private string _фактически_оплачено_в_году_по_дате_документа_Json;
		private Dictionary<int, decimal> _фактически_оплачено_в_году_по_дате_документа_Json_Dict;
		private string _возвраты_в_году_по_дате_документа_Json;
		private Dictionary<int, decimal> _возвраты_в_году_по_дате_документа_Json_Dict;
		private string _переплаты_в_году_по_дате_документа_Json;
		private Dictionary<int, decimal> _переплаты_в_году_по_дате_документа_Json_Dict;
		private string _оплаченнная_неустойка_в_году_по_дате_документа_Json;
		private Dictionary<int, decimal> _оплаченнная_неустойка_в_году_по_дате_документа_Json_Dict;
		private string _списанная_неустойка_в_году_Json;
		private Dictionary<int, decimal> _списанная_неустойка_в_году_Json_Dict;

		public string Фактически_оплачено_в_году_по_дате_документа_Json
		{
			get => _фактически_оплачено_в_году_по_дате_документа_Json;
			set
			{
				_фактически_оплачено_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_фактически_оплачено_в_году_по_дате_документа_Json, ref _фактически_оплачено_в_году_по_дате_документа_Json_Dict);
			}
		}

		/// <summary>
		/// Unlike its siblings, this yields 0 instead of null when the year or its entry is
		/// missing.
		/// </summary>
		public decimal? Оплачено_в_году_по_дате_документа => GetФактическиОплаченоЗаТекущийГод();

		public string Возвраты_в_году_по_дате_документа_Json
		{
			get => _возвраты_в_году_по_дате_документа_Json;
			set
			{
				_возвраты_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_возвраты_в_году_по_дате_документа_Json, ref _возвраты_в_году_по_дате_документа_Json_Dict);
			}
		}

		public decimal? Возвраты_в_году_по_дате_документа => GetЗаТекущийГод(_возвраты_в_году_по_дате_документа_Json_Dict);

		public string Переплаты_в_году_по_дате_документа_Json
		{
			get => _переплаты_в_году_по_дате_документа_Json;
			set
			{
				_переплаты_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_переплаты_в_году_по_дате_документа_Json, ref _переплаты_в_году_по_дате_документа_Json_Dict);
			}
		}

		public decimal? Переплаты_в_году_по_дате_документа => GetЗаТекущийГод(_переплаты_в_году_по_дате_документа_Json_Dict);

		public string Оплаченнная_неустойка_в_году_по_дате_документа_Json
		{
			get => _оплаченнная_неустойка_в_году_по_дате_документа_Json;
			set
			{
				_оплаченнная_неустойка_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_оплаченнная_неустойка_в_году_по_дате_документа_Json, ref _оплаченнная_неустойка_в_году_по_дате_документа_Json_Dict);
			}
		}

		public decimal? Оплаченнная_неустойка_в_году_по_дате_документа => GetЗаТекущийГод(_оплаченнная_неустойка_в_году_по_дате_документа_Json_Dict);

		public string Списанная_неустойка_в_году_Json
		{
			get => _списанная_неустойка_в_году_Json;
			set
			{
				_списанная_неустойка_в_году_Json = value;
				UpdateJsonDict(_списанная_неустойка_в_году_Json, ref _списанная_неустойка_в_году_Json_Dict);
			}
		}

		public decimal? Списанная_неустойка_в_году => GetЗаТекущийГод(_списанная_неустойка_в_году_Json_Dict);

		/// <summary>
		/// Depends only on whether a termination date is set. The reason fields are not consulted.
		/// </summary>
		public bool КонтрактРасторгнут => Дата_расторжения_контракта != null;

		public Контракты.ВидОбеспеченияКонтракта? СпособОбеспеченияИсполненияКонтрактаВКонтракте { get; set; }

		/// <summary>
		/// ОКПД/КТРУ, указанный в Извещении
		/// </summary>
		public string ОкпдИлиКтруИзИзвещения { get; set; }

		/// <summary>
		/// ОКПД/КТРУ, указанный в Контракте
		/// </summary>
		public string ОкпдИлиКтруИзКонтракта { get; set; }

		/// <summary>
		/// The amount and size type of the notice's contract security, formatted by
		/// FormatОбеспечение.
		/// </summary>
		public string РазмерОбеспеченияИсполненияКонтрактаВИзвещении => FormatОбеспечение(ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения, ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения);

		public decimal? ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения { get; set; }

		public ТипРазмераОбеспечения? ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения { get; set; }

		public string ОбеспечениеЗаявок => FormatОбеспечение(ОбеспечениеЗаявок_РазмерОбеспечения, ОбеспечениеЗаявок_ТипРазмераОбеспечения);

		public decimal? ОбеспечениеЗаявок_РазмерОбеспечения { get; set; }

		public ТипРазмераОбеспечения? ОбеспечениеЗаявок_ТипРазмераОбеспечения { get; set; }

		public string ОбеспечениеГарантииКачестваВИзвещении => FormatОбеспечение(ОбеспечениеГарантииВИзвещении_РазмерОбеспечения, ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения);

		public decimal? ОбеспечениеГарантииВИзвещении_РазмерОбеспечения { get; set; }

		public ТипРазмераОбеспечения? ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения { get; set; }

		public decimal? СуммаОбеспеченияИсполненияКонтрактаВКонтракте
		{
			get
			{
				// Selects the stored sum that matches the security method. Any other method, or no
				// method at all, yields null.
				if (СпособОбеспеченияИсполненияКонтрактаВКонтракте == null)
					return null;
				if (СпособОбеспеченияИсполненияКонтрактаВКонтракте == ВидОбеспеченияКонтракта.ВнесениеСредств)
					return СуммаОбеспеченияИсполненияКонтрактаВКонтрактеВнесениемСредств;
				if (СпособОбеспеченияИсполненияКонтрактаВКонтракте == ВидОбеспеченияКонтракта.БанковскаяГарантия)
					return СуммаОбеспеченияИсполненияКонтрактаВКонтрактеБанковскойГарантией;
				return null;
			}
		}

		public decimal? СуммаОбеспеченияИсполненияКонтрактаВКонтрактеБанковскойГарантией { get; set; }

		public decimal? СуммаОбеспеченияИсполненияКонтрактаВКонтрактеВнесениемСредств { get; set; }

		public bool Требования223_НеВключениеВПланЗакупки { get; set; }

		public bool Требования223_ОтсутствиеВРеестреНедобросовестных { get; set; }

		public bool Требования223_ПривлекающимСМП { get; set; }

		public bool Требования223_ТолькоСмпИСсп { get; set; }

		public bool ПривлекающимСМП { get; set; }

		/// <summary>
		/// True if either the general flag or the ФЗ_223 requirement flag is set.
		/// </summary>
		public bool ПривлекающимСМП_Агрегированное => ПривлекающимСМП || Требования223_ПривлекающимСМП;

		public decimal? СуммаИзвещенияПоЦелевойСтатье { get; set; }

		public bool ЗакупкаНаркотическихЛекПрепаратов { get; set; }

		public string ЦелеваяСтатьяВИзвещении { get; set; }

		public virtual DateTime? ЗапросЦен_ДатаСоздания { get; set; }

		public virtual string ЗапросЦен_НаименованиеОбъектаЗакупки { get; set; }

		public virtual DateTime? ЗапросЦен_RequestStartDate { get; set; }

		public virtual DateTime? ЗапросЦен_RequestEndDate { get; set; }

		public virtual string ЗапросЦен_МестоПредоставленияЦеновойИнформации { get; set; }

		[JsonIgnore]
		public EntityDto<Справочники.ОтветственноеЛицо> ЗапросЦен_ОтветственноеЛицо
		{
			get
			{
				// Same construction as Ответственное_лицо, but built from the
				// ЗапросЦен_ОтветственноеЛицо_* fields. It is null without an id.
				if (!ЗапросЦен_ОтветственноеЛицо_Id.HasValue)
					return null;

				var o = new Справочники.ОтветственноеЛицо
				{
					Должность = ЗапросЦен_ОтветственноеЛицо_Должность,
					Комментарий = ЗапросЦен_ОтветственноеЛицо_Комментарий,
					Имя = ЗапросЦен_ОтветственноеЛицо_Имя,
					Отчество = ЗапросЦен_ОтветственноеЛицо_Отчество,
					Фамилия = ЗапросЦен_ОтветственноеЛицо_Фамилия,
				};
				o.Id = ЗапросЦен_ОтветственноеЛицо_Id.GetValueOrDefault();

				return EntityDto<Справочники.ОтветственноеЛицо>.Create(o);
			}
		}

		public int? ЗапросЦен_ОтветственноеЛицо_Id { get; set; }

		public string ЗапросЦен_ОтветственноеЛицо_Фамилия { get; set; }

		public string ЗапросЦен_ОтветственноеЛицо_Имя { get; set; }

		public string ЗапросЦен_ОтветственноеЛицо_Отчество { get; set; }

		public string ЗапросЦен_ОтветственноеЛицо_Должность { get; set; }

		public string ЗапросЦен_ОтветственноеЛицо_Комментарий { get; set; }

		private static string FormatОбеспечение(decimal? размерОбеспечения, ТипРазмераОбеспечения? типРазмераОбеспечения)
		{
			// Null when no amount is set. Otherwise the amount is written with two decimals,
			// followed by the type description. Callers must set the type whenever the amount is
			// set, because .Value throws InvalidOperationException on a null type.
			return размерОбеспечения == null
				? null
				: $"{размерОбеспечения:N2} {типРазмераОбеспечения.Value.GetDescription()}";
		}

		public static string GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(
			ОснованиеЗаключенияКонтрактаЕП? основание,
			СпособЗакупки способЗакупки,
			РезультатПроведения? результатПроведения)
		{
			// A missing basis is treated the same as НеОснованиеДляВыгрузки, so the basis is
			// derived from the method and the result instead.
			if (основание == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.НеОснованиеДляВыгрузки || основание == null)
			{
				// НеОснованиеДляВыгрузки is passed as the explicit basis, leaving the helper to
				// infer one from the procurement method and the result.
				var e = ЕдинственныйПоставщикHelper.ОснованиеЗаключенияЕПДляКонтракта(
					способЗакупки,
					Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.НеОснованиеДляВыгрузки,
					результатПроведения);
				// When the helper also finds no basis the result is null rather than the
				// description of НеОснованиеДляВыгрузки.
				return e != Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.НеОснованиеДляВыгрузки ? e.GetDescription() : null;
			}

			// An explicitly stored basis is described as it is, without consulting the method or
			// the result.
			return основание.GetDescription();
		}

		public static string GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщикаString([CanBeNull] Закупка закупка)
		{
			if (закупка == null)
				return null;
			// Reads the same three inputs from the entity. A missing
			// ExplicitSpecifiedПроведениеЗакупки passes a null result through the null-conditional
			// access.
			return GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(
				закупка.ОснованиеЗаключенияКонтрактаЕП,
				закупка.СпособЗакупки,
				закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения);
		}

		private decimal? GetЗаТекущийГод(Dictionary<int, decimal> dict)
		{
			// A null dictionary (empty or unparseable JSON) and an unset year both give null.
			if (dict == null || !ТекущийГод.HasValue)
				return null;
			// There is no fallback to other years. With {2023: 100.5}, a ТекущийГод of 2023 yields
			// 100.5 and 2024 yields null.
			if (!dict.TryGetValue(ТекущийГод.Value, out var v))
				return null;
			return v;
		}

		private decimal? GetФактическиОплаченоЗаТекущийГод()
		{
			// Wraps the common lookup so that a missing year or entry reads as zero paid.
			return GetЗаТекущийГод(_фактически_оплачено_в_году_по_дате_документа_Json_Dict) ?? 0.0m;
		}

		private void UpdateJsonDict(string json, ref Dictionary<int, decimal> dict)
		{
			// Null or empty input clears the dictionary, so a stale parse from an earlier value
			// never remains.
			if (string.IsNullOrEmpty(json))
			{
				dict = null;
				return;
			}

			try
			{
				// Newtonsoft parses object property names as int keys. For example,
				// {"2024":1500.00} becomes a single entry with key 2024 and value 1500.00.
				dict = JsonConvert.DeserializeObject<Dictionary<int, decimal>>(json);
			}
			catch
			{
				// Any parse failure is swallowed and leaves the dictionary null, so the dependent
				// year figures read as null (paid reads as 0).
				dict = null;
			}
		}
	}
}
