/*
 * A flat, JSON-serializable record of one procurement holds its method, customer, notice,
 * contract, supplier, security and payment data as plain settable properties, with read-only
 * properties computed from them. Grouped objects such as the procurement method, customer,
 * responsible person and quality guarantee are rebuilt on each access from prefixed flat fields,
 * and JsonIgnore keeps them out of JSON so that only the flat fields are serialized. Per-year
 * amounts arrive as JSON strings. Their setters parse each string into an int-to-decimal
 * dictionary, and the per-year getters then read the entry keyed by ТекущийГод. Several contract
 * amounts are null unless КонтрактId is set, and a non-null Дата_расторжения_контракта forces the
 * remaining-amount getters to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Закупки
{
	public class ЗакупкаDto : EntityDto<Закупка>
	{
		/// <summary>
		/// The getter builds a fresh СпособЗакупки from the eleven Способ_закупки_* fields on every
		/// access, so edits made to the returned value are not written back to this DTO. To change
		/// the method, assign a whole value so the setter copies it into the flat fields.
		/// </summary>
		[JsonIgnore]
		public СпособЗакупки Способ_закупки
		{
			get { return new СпособЗакупки { ВЭлектроннойФорме = Способ_закупки_ВЭлектроннойФорме, Закон = Способ_закупки_Закон, ПодтипРазмещения = Способ_закупки_ПодтипРазмещения, СлучайРазмещения = Способ_закупки_СлучайРазмещения, ТипРазмещения = Способ_закупки_ТипРазмещения, ПоСтатье111 = Способ_закупки_статья111, Актуальный = Способ_закупки_Актуальный, Перманентный = Способ_закупки_Перманентный, Наименование = Способ_закупки_Наименование, КодыВЕисЧерезЗапятую = Способ_закупки_КодВЕис, ГлавныйКодВЕис = Способ_закупки_ГлавныйКодВЕис}; }
			// The setter copies each member into its flat field. Those flat fields, not this
			// property, are what gets serialized and what every later getter call rebuilds from.
			set
			{
				var value1 = value;
				Способ_закупки_ВЭлектроннойФорме = value1.ВЭлектроннойФорме;
				Способ_закупки_Закон = value1.Закон;
				Способ_закупки_ПодтипРазмещения = value1.ПодтипРазмещения;
				Способ_закупки_СлучайРазмещения = value1.СлучайРазмещения;
				Способ_закупки_ТипРазмещения = value1.ТипРазмещения;
				Способ_закупки_статья111 = value1.ПоСтатье111;
				Способ_закупки_Актуальный = value1.Актуальный;
				Способ_закупки_Перманентный = value1.Перманентный;
				Способ_закупки_КодВЕис = value1.КодыВЕисЧерезЗапятую;
				Способ_закупки_Наименование = value1.Наименование;
				Способ_закупки_ГлавныйКодВЕис = value1.ГлавныйКодВЕис;
			}
		}

		/// <summary>
		/// The composite Способ_закупки property neither reads nor writes this Id. Its getter and
		/// setter touch only the flat descriptive fields.
		/// </summary>
		public int? СпособЗакупки_Id { get; set; }

		public string Способ_закупки_Наименование { get; set; }

		public Mirivex.Domain.Standard_1_2.Закон Способ_закупки_Закон { get; set; }

		public Mirivex.Domain.Standard_1_2.ТипРазмещения Способ_закупки_ТипРазмещения { get; set; }

		public Mirivex.Domain.Standard_1_2.ПодтипРазмещения Способ_закупки_ПодтипРазмещения { get; set; }

		public Mirivex.Domain.Standard_1_2.СлучайРазмещения Способ_закупки_СлучайРазмещения { get; set; }

		public bool Способ_закупки_ВЭлектроннойФорме { get; set; }

		public bool Способ_закупки_статья111 { get; set; }

		public bool Способ_закупки_Перманентный { get; set; }

		public bool Способ_закупки_Актуальный { get; set; }

		public string Способ_закупки_КодВЕис { get; set; }

		public string Способ_закупки_ГлавныйКодВЕис { get; set; }

		public string НпаПоСтатье14Строкой { get; set; }
		public decimal? ПланОплатыСуммаНацПроект { get; set; }
		public string ПланОплатыЦелеваяСтатьяНацПроектCsv { get; set; }

		/// <summary>
		/// This is a read-only alias of Способ_закупки_Закон. It has no JsonIgnore, so Newtonsoft
		/// writes it out. Because it has no setter, it is skipped when JSON is read back.
		/// </summary>
		public Mirivex.Domain.Standard_1_2.Закон Закон
		{
			get { return Способ_закупки_Закон; }
		}

		/// <summary>
		/// Each access wraps a new Заказчик built from the name and Id. An unset Заказчик_Id is a
		/// non-nullable int, so it yields Id 0, not null.
		/// </summary>
		[JsonIgnore]
		public EntityDto<Заказчик> Заказчик
		{
			get { return EntityDto<Заказчик>.Create(new Заказчик(Заказчик_Наименование) { Id = Заказчик_Id }); }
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

		/// <summary>
		/// The direct-contract ИКЗ wins only when it holds non-whitespace text. For example, "  "
		/// there falls through to Извещение_ИКЗ, which may itself be null.
		/// </summary>
		[JsonIgnore]
		public string ИКЗ
		{
			get
			{
				var fromContract = ИКЗДляПрямогоДоговора;
				if (!string.IsNullOrWhiteSpace(fromContract))
					return fromContract;
				return Извещение_ИКЗ;
			}
		}

		public string ИКЗДляПрямогоДоговора { get; set; }

		public string Извещение_ИКЗ { get; set; }

		public РезультатПроведения? Результат_проведения { get; set; }

		public bool? Размещается_у_СМП_и_СОНО { get; set; }

		public bool? Размещается_у_СМП_и_СОНО_ПоСтатье30 { get; set; }

		/// <summary>
		/// Each nullable flag counts only when it is exactly true, so null behaves as false. The
		/// 223 "only SMP and SSP" requirement alone is also enough to make this true.
		/// </summary>
		public bool Размещается_у_СМП_и_СОНО_Агрегированное
		{
			get { return (Размещается_у_СМП_и_СОНО == true) || (Размещается_у_СМП_и_СОНО_ПоСтатье30 == true) || (Требования223_ТолькоСмпИСсп); }
		}

		public bool? Контракт_закрыт_на_сайте_госзакупок { get; set; }

		public DateTime? EntityCreationUtc { get; set; }

		public DateTime? EntityModificationUtc { get; set; }

		public DateTime? ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc { get; set; }

		public string Номер_закупки { get; set; }

		public decimal? Контракт_оплачен_на_сумму { get; set; }

		/// <summary>
		/// A terminated contract reports 0 regardless of the amounts. Otherwise the result is the
		/// contract sum minus the paid sum when both are known, and null when either is missing.
		/// The result is not clamped: a contract sum of 1000 with 1200 paid gives -200.
		/// </summary>
		public decimal? Контракт_осталось_оплатить_на_сумму
		{
			get
			{
				decimal? result = null;
				switch (КонтрактРасторгнут)
				{
					case false:
						var сумма_контракта = this.Сумма_контракта;
						var контракт_оплачен_на_сумму = this.Контракт_оплачен_на_сумму;
						if (сумма_контракта != null && контракт_оплачен_на_сумму != null)
							result = сумма_контракта.GetValueOrDefault() - контракт_оплачен_на_сумму.GetValueOrDefault();
						break;
					default:
						result = 0.0M;
						break;
				}
				return result;
			}
		}

		/// <summary>
		/// Savings are computed only when both the notice and contract maximum prices are positive.
		/// For example, 500 and 450 give 50, while a zero or missing price gives null.
		/// Контракт_НМЦК is itself null without КонтрактId, so no contract means no savings.
		/// </summary>
		public decimal? Сумма_экономии
		{
			get
			{
				if (this.Извещение_НМЦК != null && this.Контракт_НМЦК != null && this.Извещение_НМЦК > 0M && this.Контракт_НМЦК > 0M)
					return this.Извещение_НМЦК.Value - this.Контракт_НМЦК.Value;
				return null;
			}
		}

		/// <summary>
		/// Both planned amounts are looked up for ТекущийГод. A missing year entry on either side
		/// returns null. The difference is floored at zero: a procurement plan of 300 against a
		/// contract plan of 350 gives 0, not -50.
		/// </summary>
		public decimal? Сумма_экономии_в_выбранном_году
		{
			get
			{
				decimal? result = null;
				if (!Запланировано_выплатить_в_году_по_закупке.HasValue)
					return result;
				if (!Запланировано_выплатить_в_году_по_контракту.HasValue)
					return result;
				result = Math.Max(decimal.Zero, Запланировано_выплатить_в_году_по_закупке.Value - Запланировано_выплатить_в_году_по_контракту.Value);
				return result;
			}
		}

		public DateTime? Дата_проведения { get; set; }

		public СовместныеТорги? СовместныеТорги { get; set; }

		public string ОКВЭД { get; set; }

		public string Примечание { get; set; }

		public string Номер_протокола { get; set; }

		/// <summary>
		/// Whether a contract is concluded depends solely on whether КонтрактId has a value.
		/// Several getters below use the same test.
		/// </summary>
		public bool Заключен_контракт { get { return this.КонтрактId.HasValue; } }
		public int? КонтрактId { get; set; }

		/// <summary>
		/// Although typed bool?, this is never null. It is true exactly when Результат_проведения
		/// has a value.
		/// </summary>
		[JsonIgnore]
		public bool? Проведена
		{
			get { return Результат_проведения.HasValue; }
		}

		/// <summary>
		/// The current basis, a freshly built procurement method and the result are passed to the
		/// static resolver below. When no basis is stored, this can still return a default
		/// description.
		/// </summary>
		[JsonIgnore]
		public string Основание_заключения_контракта_у_единственного_поставщика
		{
			get { return GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(ОснованиеЗаключенияКонтрактаЕП, Способ_закупки, Результат_проведения); }
		}

		public bool НеобходимоПрименитьАнтидемпинговыеМеры { get; set; }

		public int Количество_поступивших_заявок { get; set; }

		public int Количество_недопущенных_заявок { get; set; }

		public int Количество_отозванных_заявок { get; set; }

		public int Количество_неявившихся_на_аукцион { get; set; }

		/// <summary>
		/// Returns null when no responsible person Id is stored. Otherwise it assembles the person
		/// from the flat name, position and comment fields.
		/// </summary>
		[JsonIgnore]
		public EntityDto<Справочники.ОтветственноеЛицо> Ответственное_лицо
		{
			get
			{
				if (ОтветственноеЛицо_Id == null)
					return null;
				return EntityDto<Справочники.ОтветственноеЛицо>.Create(new Справочники.ОтветственноеЛицо { Должность = ОтветственноеЛицо_Должность, Комментарий = ОтветственноеЛицо_Комментарий, Имя = ОтветственноеЛицо_Имя, Отчество = ОтветственноеЛицо_Отчество, Фамилия = ОтветственноеЛицо_Фамилия, Id = ОтветственноеЛицо_Id.GetValueOrDefault() });
			}
		}

		public int? ОтветственноеЛицо_Id { get; set; }

		public string ОтветственноеЛицо_Фамилия { get; set; }

		public string ОтветственноеЛицо_Имя { get; set; }

		public string ОтветственноеЛицо_Отчество { get; set; }

		public string ОтветственноеЛицо_Должность { get; set; }

		public string ОтветственноеЛицо_Комментарий { get; set; }

		/// <summary>
		/// The notice maximum price takes precedence. The contract value is used only when the
		/// notice price is null, and that value in turn requires КонтрактId.
		/// </summary>
		public decimal? Начальная_цена_закупки
		{
			get { return Извещение_НМЦК ?? Контракт_НМЦК; }
		}

		public decimal? Извещение_НМЦК { get; set; }

		/// <summary>
		/// The result is null without a contract. Otherwise the explicit initial sum, the quantity
		/// flag, the price and the specification sum are all handed to
		/// Контракт.GetНачальнаяСуммаКонтракта, which decides among them.
		/// </summary>
		public decimal? Контракт_НМЦК
		{
			get { return this.КонтрактId != null ? (decimal?)Контракт.GetНачальнаяСуммаКонтракта(this.Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора, Контракт_НевозможноОпределитьКоличество, this.Контракт_Цена, Контракт_Спецификации_Сумма) : null; }
		}

		public decimal? Контракт_Спецификации_Сумма { get; set; }

		public decimal? Контракт_ЯвноУказаннаяНачальнаяСуммаДоговора { get; set; }

		public decimal? Контракт_Цена { get; set; }

		public bool? Содержит_Мед_Изделие { get; set; }

		public bool? Содержит_ЛП { get; set; }

		public string Спецификации { get; set; }

		/// <summary>
		/// A relative deadline in the notice suppresses any date and yields null. Otherwise the
		/// stage-derived date wins over the description date, and the result is null when neither
		/// is set.
		/// </summary>
		public DateTime? Срок_исполнения_контракта
		{
			get { return Срок_исполнения_контракта_относительный_в_изв == true ? null : Срок_исполнения_контракта_в_этапах_изв != null ? Срок_исполнения_контракта_в_этапах_изв.Value : Срок_исполнения_контракта_в_описании_изв; }
		}

		public DateTime? Срок_исполнения_контракта_в_описании_изв { get; set; }

		public DateTime? Срок_исполнения_контракта_в_этапах_изв { get; set; }

		public bool? Срок_исполнения_контракта_относительный_в_изв { get; set; }

		public string КБК { get; set; }

		public string Описание_контракта { get; set; }

		/// <summary>
		/// The result is null without a contract. When the "quantity cannot be determined" flag is
		/// not true (false or null), the specification sum is used; when it is true, Контракт_Цена
		/// is used instead.
		/// </summary>
		public decimal? Сумма_контракта
		{
			get { return this.КонтрактId != null ? (this.Контракт_НевозможноОпределитьКоличество != true ? this.Контракт_Спецификации_Сумма : Контракт_Цена) : null; }
		}

		public decimal? Поставлено_на_сумму { get; set; }

		/// <summary>
		/// The result is null without a contract and 0 once the contract is terminated. Otherwise
		/// it is the contract sum minus the delivered sum, for example 1000 - 400 = 600, or null if
		/// either is missing.
		/// </summary>
		public decimal? Осталось_поставить_на_сумму
		{
			get
			{
				if (КонтрактId == null)
					return null;
				decimal? result;
				switch (КонтрактРасторгнут)
				{
					case false:
						var x = Сумма_контракта;
						var y = Поставлено_на_сумму;
						result = (x == null || y == null) ? (decimal?)null : x.GetValueOrDefault() - y.GetValueOrDefault();
						break;
					default:
						result = 0.0M;
						break;
				}
				return result;
			}
		}

		/// <summary>
		/// The amount delivered but not yet paid is floored at zero. For example, 400 delivered
		/// with 500 paid gives 0, and a missing side gives null. Unlike the neighbouring
		/// remaining-amount getters, termination does not change this result.
		/// </summary>
		public decimal? Осталось_оплатить_поставки_на_сумму
		{
			get
			{
				var result = (Поставлено_на_сумму != null && Контракт_оплачен_на_сумму != null) ? (decimal?)(Поставлено_на_сумму.GetValueOrDefault() - Контракт_оплачен_на_сумму.GetValueOrDefault()) : null;
				return result == null ? null : (decimal?)Math.Max(result.Value, 0.0M);
			}
		}

		public bool? Исполнение_завершено { get; set; }

		public bool? Без_бумажного_договора { get; set; }

		/// <summary>
		/// The contract sum is compared with the contract initial price, for example 1100 - 1000 =
		/// 100. Both values are null without КонтрактId, so the result is then null.
		/// </summary>
		public decimal? Изменение_суммы_контракта_доп_соглашениями
		{
			get
			{
				if (Сумма_контракта != null && Контракт_НМЦК != null)
					return Сумма_контракта.Value - Контракт_НМЦК.Value;
				return null;
			}
		}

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

		public string Коды_кладр { get; set; }

		public string Срок_поставки { get; set; }

		public bool Закупка_отменена { get; set; }

		public string Размер_аванса_в_извещении { get; set; }

		/// <summary>
		/// The organizer object is created if either the name or the registry number is non-null.
		/// Empty strings still produce an object.
		/// </summary>
		[JsonIgnore]
		public ОрганизаторТоргов Организатор_совместных_торгов
		{
			get
			{
				if (Организатор_совместных_торгов_наименование == null && Организатор_совместных_торгов_спз == null)
					return null;
				return new ОрганизаторТоргов
					{
						Наименование = Организатор_совместных_торгов_наименование,
						РеестровыйНомерВСПЗ = Организатор_совместных_торгов_спз
					};
			}
		}

		public string Организатор_совместных_торгов_наименование { get; set; }

		public string Организатор_совместных_торгов_спз { get; set; }

		public string ЭТП_name { get; set; }

		/// <summary>
		/// The result is null only when the unit is Нет. Otherwise the amount is formatted as N2 in
		/// the current culture followed by the unit description, so 1234.5 prints as 1,234.50 under
		/// an English culture. A null amount formats as empty text, leaving only a leading space
		/// and the unit.
		/// </summary>
		[JsonIgnore]
		public string Размер_аванса_в_контракте
		{
			get
			{
				return Контракт_ЕдиницаИзмеренияРазмераАванса == ПГ.ЕдиницаИзмеренияРазмераАванса.Нет
					? null
					: $"{Контракт_РазмерАванса:N2} {Контракт_ЕдиницаИзмеренияРазмераАванса.GetDescription()}";
			}
		}

		public ПГ.ЕдиницаИзмеренияРазмераАванса? Контракт_ЕдиницаИзмеренияРазмераАванса { get; set; }

		public decimal? Контракт_РазмерАванса { get; set; }

		public decimal? НДС { get; set; }

		/// <summary>
		/// The notice flag decides whenever it is non-null. Without a contract the result is false.
		/// With a contract it is true only when the method is single-supplier or falls under the
		/// ДоТрехСот law, and the contract flag is also true.
		/// </summary>
		[JsonIgnore]
		public bool Невозможно_определить_количество
		{
			get
			{
				return Извещение_НевозможноОпределитьКоличество ??
					(!Заключен_контракт
						? false
						: (this.Способ_закупки.ЕдинственныйПоставщик() || Способ_закупки_Закон == Mirivex.Domain.Standard_1_2.Закон.ДоТрехСот) && Контракт_НевозможноОпределитьКоличество == true);
			}
		}

		public bool? Извещение_НевозможноОпределитьКоличество { get; set; }

		public bool? Контракт_НевозможноОпределитьКоличество { get; set; }

		public Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП? ОснованиеЗаключенияКонтрактаЕП { get; set; }

		public decimal? Сумма_контракта_с_учетом_расторжения { get; set; }

		/// <summary>
		/// The guarantee object is assembled from the ГарантииКачестваТРУ_* fields plus the two
		/// contract guarantee fields. The property reports true when that object is not IsEmpty, so
		/// the emptiness rule lives in Контракты.ГарантииКачестваТРУ.
		/// </summary>
		[JsonIgnore]
		public bool ГарантииКачестваТРУ => !new Контракты.ГарантииКачестваТРУ { СрокДо = ГарантииКачестваТРУ_СрокДо, СрокС = ГарантииКачестваТРУ_СрокС, СрокТекстом = ГарантииКачестваТРУ_СрокТекстом, ВидОбеспечения = this.СпособОбеспеченияГарантииКачестваТруВКонтракте, СуммаОбеспечения = this.СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте, РеестровыйНомерБГ = ГарантииКачестваТРУ_РеестровыйНомерБГ, ТребованияКГарантииПроизводителяТовара = ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара, ТребованияКГарантийномуОбслуживаниюТовара = ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара, ТребуетсяОбеспечениеИсполненияОбязательств = ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств }.IsEmpty;
		public DateTime? ГарантииКачестваТРУ_СрокС { get; set; }

		public DateTime? ГарантииКачестваТРУ_СрокДо { get; set; }

		public string ГарантииКачестваТРУ_СрокТекстом { get; set; }

		public string ГарантииКачестваТРУ_РеестровыйНомерБГ { get; set; }

		public string ГарантииКачестваТРУ_ТребованияКГарантииПроизводителяТовара { get; set; }

		public string ГарантииКачестваТРУ_ТребованияКГарантийномуОбслуживаниюТовара { get; set; }

		public bool? ГарантииКачестваТРУ_ТребуетсяОбеспечениеИсполненияОбязательств { get; set; }

		public decimal? СуммаОбеспеченияИсполненияГарантииКачестваВКонтракте { get; set; }

		public Контракты.ВидОбеспеченияГарантии? СпособОбеспеченияГарантииКачестваТруВКонтракте { get; set; }

		/// <summary>
		/// Direct contracts, as identified from the single-supplier basis, have no publication
		/// date. Every other case returns the notice date as stored.
		/// </summary>
		[JsonIgnore]
		public DateTime? Дата_публикации
		{
			get
			{
				if (ЕдинственныйПоставщикHelper.IsПрямойДоговор(ОснованиеЗаключенияКонтрактаЕП))
					return null;
				return Извещение_ДатаПубликации;
			}
		}

		public DateTime? Извещение_ДатаПубликации { get; set; }

		public string ПредметКонтракта { get; set; }

		public decimal? Процент_работ_по_субподряду { get; set; }

		/// <summary>
		/// The value is a percentage of the contract initial price. For example, 200000 at 15 gives
		/// 200000 * 15 / 100 = 30000. It is null if either input is missing, including when there
		/// is no contract.
		/// </summary>
		public decimal? Стоимость_работ_по_субподряду
		{
			get
			{
				return (Контракт_НМЦК == null || Процент_работ_по_субподряду == null) ? null : (decimal?)(Контракт_НМЦК.GetValueOrDefault() * Процент_работ_по_субподряду.GetValueOrDefault() / 100M);
			}
		}

		/// <summary>
		/// This is the dictionary key for every per-year getter. While it is null, those getters
		/// return null, except the paid-amount getter, which returns 0.
		/// </summary>
		public int? ТекущийГод { get; set; }

		public bool? ПреференцииУИС { get; set; }

		public bool? ПриоритетОрганизациямИнвалидов { get; set; }

		public string ЭтапыКонтракта { get; set; }

		public Справочники.СтатусПоставщика? СтатусПоставщика { get; set; }

		public string СтранаПроизводителя { get; set; }

		public string Номер_Бюджетного_Обязательства { get; set; }

		public DateTime? Дата_Бюджетного_Обязательства { get; set; }

		public bool Многолотовая { get; set; }

		public bool? ЗапретНаИностранныеТовары { get; set; }

		/// <summary>
		/// Сумма начисленных пеней и штрафов по контракту по годам
		/// </summary>
		private string _суммыНачисленнойНеустойкиПоГодамJson;
		/// <summary>
		/// The setter keeps the raw text and immediately reparses it into the dictionary. This
		/// setter is the only place the dictionary is refreshed, so the JSON must be assigned
		/// through the property. The text must be a JSON object whose property names parse as
		/// integers.
		/// </summary>
		public string СуммыНачисленнойНеустойкиПоГодамJson
		{
			get { return _суммыНачисленнойНеустойкиПоГодамJson; }
			set
			{
				_суммыНачисленнойНеустойкиПоГодамJson = value;
				UpdateJsonDict(_суммыНачисленнойНеустойкиПоГодамJson, ref суммыНачисленнойНеустойкиПоГодам);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> суммыНачисленнойНеустойкиПоГодам;

		private string _поставленоНаСуммуВВыбранномГодуJson;
		public string ПоставленоНаСуммуВВыбранномГодуJson
		{
			get { return _поставленоНаСуммуВВыбранномГодуJson; }
			set
			{
				_поставленоНаСуммуВВыбранномГодуJson = value;
				UpdateJsonDict(_поставленоНаСуммуВВыбранномГодуJson, ref _поставленоНаСуммуВвыбранномГоду);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _поставленоНаСуммуВвыбранномГоду;
		/// <summary>
		/// Returns the delivered amount for ТекущийГод. The result is null when the JSON was empty
		/// or malformed, or when it has no entry for that year.
		/// </summary>
		public decimal? ПоставленоНаСуммуВВыбранномГоду => GetЗаТекущийГод(_поставленоНаСуммуВвыбранномГоду);

		/// <summary>
		/// Сумма пеней и штрафов по текущему году
		/// </summary>
		public decimal? ПениИШтрафы => GetЗаТекущийГод(суммыНачисленнойНеустойкиПоГодам);

		private string _запланировано_выплатить_в_году_по_закупке_Json;
		public string Запланировано_выплатить_в_году_по_закупке_Json
		{
			get { return _запланировано_выплатить_в_году_по_закупке_Json; }
			set
			{
				_запланировано_выплатить_в_году_по_закупке_Json = value;
				UpdateJsonDict(_запланировано_выплатить_в_году_по_закупке_Json, ref _запланировано_выплатить_в_году_по_закупке_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _запланировано_выплатить_в_году_по_закупке_Dict;
		public decimal? Запланировано_выплатить_в_году_по_закупке => GetЗаТекущийГод(_запланировано_выплатить_в_году_по_закупке_Dict);

		private string _запланировано_выплатить_в_году_по_контракту_Json;
		public string Запланировано_выплатить_в_году_по_контракту_Json
		{
			get { return _запланировано_выплатить_в_году_по_контракту_Json; }
			set
			{
				_запланировано_выплатить_в_году_по_контракту_Json = value;
				UpdateJsonDict(_запланировано_выплатить_в_году_по_контракту_Json, ref _запланировано_выплатить_в_году_по_контракту_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _запланировано_выплатить_в_году_по_контракту_Dict;
		public decimal? Запланировано_выплатить_в_году_по_контракту => GetЗаТекущийГод(_запланировано_выплатить_в_году_по_контракту_Dict);

		public string UrlEis223 { get; set; }

		private string _фактически_оплачено_в_году_по_дате_документа_Json;
		public string Фактически_оплачено_в_году_по_дате_документа_Json
		{
			get { return _фактически_оплачено_в_году_по_дате_документа_Json; }
			set
			{
				_фактически_оплачено_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_фактически_оплачено_в_году_по_дате_документа_Json, ref _фактически_оплачено_в_году_по_дате_документа_Json_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _фактически_оплачено_в_году_по_дате_документа_Json_Dict;

		/// <summary>
		/// Unlike the sibling per-year getters, a missing year, a missing dictionary or a null
		/// ТекущийГод yields 0 instead of null.
		/// </summary>
		public decimal? Оплачено_в_году_по_дате_документа => GetФактическиОплаченоЗаТекущийГод();

		private string _возвраты_в_году_по_дате_документа_Json;
		public string Возвраты_в_году_по_дате_документа_Json
		{
			get { return _возвраты_в_году_по_дате_документа_Json; }
			set
			{
				_возвраты_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_возвраты_в_году_по_дате_документа_Json, ref _возвраты_в_году_по_дате_документа_Json_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _возвраты_в_году_по_дате_документа_Json_Dict;
		public decimal? Возвраты_в_году_по_дате_документа => GetЗаТекущийГод(_возвраты_в_году_по_дате_документа_Json_Dict);

		private string _переплаты_в_году_по_дате_документа_Json;
		public string Переплаты_в_году_по_дате_документа_Json
		{
			get { return _переплаты_в_году_по_дате_документа_Json; }
			set
			{
				_переплаты_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_переплаты_в_году_по_дате_документа_Json, ref _переплаты_в_году_по_дате_документа_Json_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _переплаты_в_году_по_дате_документа_Json_Dict;
		public decimal? Переплаты_в_году_по_дате_документа => GetЗаТекущийГод(_переплаты_в_году_по_дате_документа_Json_Dict);

		private string _оплаченнная_неустойка_в_году_по_дате_документа_Json;
		public string Оплаченнная_неустойка_в_году_по_дате_документа_Json
		{
			get { return _оплаченнная_неустойка_в_году_по_дате_документа_Json; }
			set
			{
				_оплаченнная_неустойка_в_году_по_дате_документа_Json = value;
				UpdateJsonDict(_оплаченнная_неустойка_в_году_по_дате_документа_Json, ref _оплаченнная_неустойка_в_году_по_дате_документа_Json_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _оплаченнная_неустойка_в_году_по_дате_документа_Json_Dict;
		public decimal? Оплаченнная_неустойка_в_году_по_дате_документа => GetЗаТекущийГод(_оплаченнная_неустойка_в_году_по_дате_документа_Json_Dict);

		private string _списанная_неустойка_в_году_Json;
		public string Списанная_неустойка_в_году_Json
		{
			get { return _списанная_неустойка_в_году_Json; }
			set
			{
				_списанная_неустойка_в_году_Json = value;
				UpdateJsonDict(_списанная_неустойка_в_году_Json, ref _списанная_неустойка_в_году_Json_Dict);
			}
		}
		System.Collections.Generic.Dictionary<int, decimal> _списанная_неустойка_в_году_Json_Dict;
		public decimal? Списанная_неустойка_в_году => GetЗаТекущийГод(_списанная_неустойка_в_году_Json_Dict);

		/// <summary>
		/// Termination is inferred only from the presence of a termination date. It drives the
		/// zeroing in both remaining-amount getters above.
		/// </summary>
		public bool КонтрактРасторгнут { get { return Дата_расторжения_контракта.HasValue; } }

		public Контракты.ВидОбеспеченияКонтракта? СпособОбеспеченияИсполненияКонтрактаВКонтракте { get; set; }

		public string ОкпдИлиКтруИзИзвещения { get; set; }

		public string ОкпдИлиКтруИзКонтракта { get; set; }

		public string РазмерОбеспеченияИсполненияКонтрактаВИзвещении
		{
			get { return FormatОбеспечение(ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения, ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения); }
		}

		public decimal? ОбеспечениеКонтрактаВИзвещении_РазмерОбеспечения { get; set; }

		public ТипРазмераОбеспечения? ОбеспечениеКонтрактаВИзвещении_ТипРазмераОбеспечения { get; set; }

		public string ОбеспечениеЗаявок
		{
			get { return FormatОбеспечение(ОбеспечениеЗаявок_РазмерОбеспечения, ОбеспечениеЗаявок_ТипРазмераОбеспечения); }
		}

		public decimal? ОбеспечениеЗаявок_РазмерОбеспечения { get; set; }

		public ТипРазмераОбеспечения? ОбеспечениеЗаявок_ТипРазмераОбеспечения { get; set; }

		/// <summary>
		/// A null size gives null. Otherwise the result is "size type", with the size as N2 and the
		/// type as its description. The type must be set whenever the size is, because .Value on a
		/// null type throws InvalidOperationException.
		/// </summary>
		static string FormatОбеспечение(decimal? размерОбеспечения, ТипРазмераОбеспечения? типРазмераОбеспечения)
		{
			if (размерОбеспечения == null)
				return null;
			return string.Format("{0:N2} {1}", размерОбеспечения.Value, типРазмераОбеспечения.Value.GetDescription());
		}

		public string ОбеспечениеГарантииКачестваВИзвещении
		{
			get { return FormatОбеспечение(ОбеспечениеГарантииВИзвещении_РазмерОбеспечения, ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения); }
		}

		public decimal? ОбеспечениеГарантииВИзвещении_РазмерОбеспечения { get; set; }

		public ТипРазмераОбеспечения? ОбеспечениеГарантииВИзвещении_ТипРазмераОбеспечения { get; set; }

		/// <summary>
		/// The contract security amount is chosen by security kind: cash deposit reads the
		/// deposited sum, and bank guarantee reads the guarantee sum. A null kind or any other kind
		/// gives null.
		/// </summary>
		public decimal? СуммаОбеспеченияИсполненияКонтрактаВКонтракте
		{
			get
			{
				switch (СпособОбеспеченияИсполненияКонтрактаВКонтракте)
				{
					case null: return null;
					case Контракты.ВидОбеспеченияКонтракта.ВнесениеСредств: return СуммаОбеспеченияИсполненияКонтрактаВКонтрактеВнесениемСредств;
					case Контракты.ВидОбеспеченияКонтракта.БанковскаяГарантия: return СуммаОбеспеченияИсполненияКонтрактаВКонтрактеБанковскойГарантией;
					default: return null;
				}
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
		/// Either the 44-law flag or the 223 requirement flag alone makes this true.
		/// </summary>
		public bool ПривлекающимСМП_Агрегированное { get { return ПривлекающимСМП || Требования223_ПривлекающимСМП; } }

		public decimal? СуммаИзвещенияПоЦелевойСтатье { get; set; }

		public string ЦелеваяСтатьяВИзвещении { get; set; }

		/// <summary>
		/// The constructor is empty, so all per-year dictionaries stay null until their JSON
		/// setters run.
		/// </summary>
		public ЗакупкаDto()
		{ }

		/// <returns>Если основание не указано, то берётся доступное по умолчанию основание для данной закупки</returns>
		public static string GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП? основание, СпособЗакупки способЗакупки, РезультатПроведения? результатПроведения)
		{
			// A null basis and an explicit None are both treated as missing. The helper is then
			// asked for a default based on the method and the result; its description is returned,
			// or null if it also yields None. An explicit basis is described directly.
			if (основание == Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.None || основание == null)
			{
				var dефолтное = ЕдинственныйПоставщикHelper.ОснованиеЗаключенияЕПДляКонтракта(способЗакупки, Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.None, результатПроведения);
				if (dефолтное != Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП.None)
					return dефолтное.GetDescription();
				return null;
			}
			return основание.GetDescription();
		}

		public static string GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщикаString([CanBeNull] Закупка закупка)
		{
			// A null procurement yields null. The result is read through
			// ExplicitSpecifiedПроведениеЗакупки with ?., so a missing explicit conduct record
			// passes a null result to the resolver.
			if (закупка == null)
				return null;
			return GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщика(закупка.ОснованиеЗаключенияКонтрактаЕП, закупка.СпособЗакупки, закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения);
		}

		/// <summary>
		/// Returns null when the dictionary is null, ТекущийГод is null or the year key is absent.
		/// For example, with entries {5: 10}, year 5 gives 10 and year 6 gives null.
		/// </summary>
		decimal? GetЗаТекущийГод(Dictionary<int, decimal> dict)
		{
			if (dict == null || ТекущийГод == null)
				return null;
			decimal result;
			if (!dict.TryGetValue(ТекущийГод.Value, out result))
				return null;
			return result;
		}

		decimal? GetФактическиОплаченоЗаТекущийГод()
		{
			// Absence of data is converted to 0 here, so callers can total paid amounts without
			// null checks.
			return GetЗаТекущийГод(_фактически_оплачено_в_году_по_дате_документа_Json_Dict) ?? 0.0M;
		}

		/// <summary>
		/// The dict parameter is passed by ref so that this method can replace the caller's backing
		/// field.
		/// </summary>
		void UpdateJsonDict(string json, ref Dictionary<int, decimal> dict)
		{
			// Null or empty JSON clears the dictionary, so later per-year reads return null.
			if (string.IsNullOrEmpty(json))
			{
				dict = null;
				return;
			}
			try
			{
				// Any deserialization error is swallowed and the dictionary set to null. Malformed
				// JSON therefore reads as missing data, while the property getter still returns
				// the unparsed text.
				dict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int, decimal>>(json);
			}
			catch
			{
				dict = null;
			}
		}
	}
}
