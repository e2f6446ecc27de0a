using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Costs.Domain.Аналитики.Поставки
{
	/// <summary>
	/// One report row per specification, or per specification and delivery document. It is filled
	/// by the three static builders below.
	/// </summary>
	public class АналитикаПоПоставкеDto
	{
		public int ЗакупкаId { get; set; }
		public int СпецификацияId { get; set; }
		public ПоставщикВКонтракте Поставщик { get; set; }

		/// <summary>
		/// Недопустимо использовать Поставщик.ИНН - это может привести к ошибкам. Детали в BUG-13718
		/// </summary>
		public string ИННПоставщика { get; set; }
		public Заказчик Заказчик { get; set; }
		public СпособЗакупки СпособЗакупки { get; set; }
		public ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕП { get; set; }
		public string ОкпдИлиКтру { get; set; }
		public List<string> ОкпдИлиКтруСОписанием { get; set; }
		public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
		public ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }
		public СтавкиНДС? СтавкаНДС { get; set; }
		public List<string> ПодразделениеПолностью { get; set; }
		public string Подразделение { get; set; }
		public string КатегорияРасходов { get; set; }
		public List<string> КатегорияРасходовПолностью { get; set; }
		public string НомерКонтракта { get; set; }
		public ОтветственноеЛицо ОтветственноеЛицо { get; set; }
		/// <summary>
		/// Для совместимости с историческими данными. Для новых устанавливается в true без исключений.
		/// </summary>
		public bool БезБумажногоДоговора { get; set; }
		public string Описание { get; set; }
		public РезультатПроведения? РезультатПроведения { get; set; }
		public decimal ЗапланированоЗакупитьНаСумму { get; set; }
		public decimal? ЗапланированоКоличество { get; set; }
		public DateTime? ДатаПубликации { get; set; }
		public DateTime? ДатаПодписанияДокументаОПоставке { get; set; }
		public decimal ЗаключеноНаСумму { get; set; }
		public decimal? ЗаключеноКоличество { get; set; }
		public DateTime? ДатаЗаключения { get; set; }
		public СтатусПоставщика? СтатусПоставщика { get; set; }
		public decimal ПоставленоНаСумму { get; set; }
		public decimal? ПоставленоКоличество { get; set; }
		public decimal ОсталосьЗаключитьНаСумму { get; set; }
		public decimal? ОсталосьЗаключитьКоличество { get; set; }
		public decimal ОсталосьПоставитьНаСумму { get; set; }
		public decimal? ОсталосьПоставитьКоличествоПоПоставке { get; set; }
		public decimal? ОсталосьПоставитьКоличествоПоСпецификации { get; set; }
		public bool Перепоставлено { get; set; }
		public bool ПросроченнаяПоставка { get; set; }
		/// <summary>
		/// Признак, заключен ли контракт. 
		/// С версии АРМ закупки 4.44.0.1200 установка признака опирается на идентификатор разрабатываемого контракта Закупка.Контракт.
		/// бОльшую часть исторических данных этот признак установлен в true при наличии договора на основании разработанных в учреждении данных. 
		/// Для этих данных устнановка признака подрузумевается в false при отсутствии договора, потому что это фактически завершенная закупка.
		/// В исторических данных встречаются и другие случаи, когда признак занулен при наличии договора - неизвестны пути воспроизведения.
		/// Также возможен случай, что в исторических данных договор установлен при незаконченной закупке с этим признаком в false - это данные с закупок, 
		/// удаленных при ручном управлении Контрактом без осознанного понимания этого поля.
		/// Также есть подозрение, что возможны исключения для незавершенных закупок - разработанный установленный контракт может быть без этой метки - пока неясно, в каких случаях.
		/// </summary>
		public bool ЗаключенКонтракт { get; set; }
		/// <summary>
		/// Если идти по условлениям изменения этого дто для План-Графика от 14.04.15 (БД) то можно было бы присваивать этому полю
		/// результат умножения Спецификация.ЦенаПоЗакупке * Количество
		/// Однако, анализируя использование этого поля в 2-х уже получаемых планграфиках - Устанавливающего, и Удаляемого в рамках одного пакета.
		/// Не удалось найти смысла в таком подсчете -  всё время подсчет дает 0, и не понятно зачем выбрано такое вычисление.
		/// Поэтому данный метод, по аналогии с ценой за единицу, используем ее как есть, без вычислений.
		/// </summary>
		public decimal ЦенаКонтракта { get; set; }
		public decimal? ЦенаЗаЕдиницуПоПлану { get; set; }
		public decimal? ЦенаЗаЕдиницуПоКонтракту { get; set; }
		public string ВнутреннийНомерКонтракта { get; set; }
		public virtual IList<СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; }
		public string НомерДокумента { get; set; }
		public DateTime? ДатаДокумента { get; set; }
		public string Примечание { get; set; }
		public DateTime? ДатаПубликацииВЕИС { get; set; }
		public string РеестровыйНомерЗакупки { get; set; }
		public string РеестровыйНомерКонтракта { get; set; }
		/// <summary>
		/// BUG-22803 Признак невозможности определить количество (относится к закупкам с основанием "п.1 ч.1 ст.93")
		/// </summary>
		public bool НевозможноОпределитьКоличество { get; set; }
		/// <summary>
		/// Номенклатура ЛС (BUG-23090)
		/// </summary>
		public string НКМИ { get; set; }
		/// <summary>
		/// ЕСКЛП (BUG-23090)
		/// </summary>
		public string ЕСКЛП { get; set; }
        /// <summary>
        /// МНН (BUG-23090)
        /// </summary>
        public string МНН { get; set; }
		/// <summary>
		/// Текст ТН (BUG-23090)
		/// </summary>
		public string ТН { get; set; }
		/// <summary>
		/// Страна происхождения (из спецификации контракта или документа о поставке)
		/// </summary>
		public string СтранаПроисхождения { get; set; }

		/// <summary>
		/// Fills fields shared by all builders. Contract fields keep their defaults when the
		/// purchase has no contract. Only the first supplier of the contract is used.
		/// </summary>
		public void Init(Закупка закупка, Спецификация спецификация)
		{
			Заказчик = закупка.Заказчик;
			ОтветственноеЛицо = закупка.ОтветственноеЛицо;
			ЗаключенКонтракт = закупка.Контракт != null;
            СпособЗакупки = закупка.СпособЗакупки;
            ОснованиеЗаключенияКонтрактаЕП = закупка.ОснованиеЗаключенияКонтрактаЕП;

			ЗакупкаId = закупка.Id;
			СпецификацияId = спецификация.Id;

			Описание = спецификация.Описание;
			ТипОбъектаЗакупки = спецификация.ТипОбъектаЗакупки;
			ЕдиницаИзмерения = спецификация.ЕдиницаИзмерения;
			// The VAT rate exists only on contract specifications. For purchase specifications it
			// stays null.
			if (спецификация is СпецификацияКонтракта контракт)
			{
				СтавкаНДС = контракт.СтавкаНДС;
			}

			Подразделение = спецификация.Подразделение == null ? null : спецификация.Подразделение.ToString();
			ПодразделениеПолностью = спецификация.Подразделение.GetFullPath();
			КатегорияРасходов = спецификация.КатегорияРасходов == null ? null : спецификация.КатегорияРасходов.ToString();
			КатегорияРасходовПолностью = спецификация.КатегорияРасходов.GetFullPath();
			ДатаПубликации = закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации;
			РезультатПроведения = закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения;
			НевозможноОпределитьКоличество = закупка.НевозможноОпределитьКоличество; // BUG-22803
			НКМИ = спецификация.НКМИ;

			if (закупка.Контракт != null)
			{
				// The INN is copied into its own field even though the supplier object is also
				// stored.
				ИННПоставщика = закупка.Контракт.Поставщики.FirstOrDefault()?.ИНН;
				Поставщик = закупка.Контракт.Поставщики.FirstOrDefault();
				НомерКонтракта = закупка.Контракт.НомерДоговора;
				ВнутреннийНомерКонтракта = закупка.Контракт.ВнутреннийНомер;
				БезБумажногоДоговора = закупка.Контракт.БезБумажногоДоговора;
				ДатаЗаключения = закупка.Контракт.ДатаЗаключения;
				СтатусПоставщика = закупка.Контракт.СтатусПоставщика;
				ДатаПубликацииВЕИС = закупка.Контракт.ДатаПубликации;
				РеестровыйНомерЗакупки = закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки;
				РеестровыйНомерКонтракта = закупка.Контракт.РеестровыйНомерКонтракта;
				ЦенаКонтракта = закупка.Контракт.ЦенаКонтракта; // BUG-18407
			}
		}

		#region Настройка Просроченной Поставки

		/// <summary>
		/// Проверяет, подписан ли документ о поставке позже окончания этапа исполнения
		/// </summary>
		private void UpdateПросроченнаяПоставка(Закупка закупка, ИнформацияОбИсполнении информацияОбИсполнении, ДокументОПоставке документОПоставке)
		{
			// 1 уточняем данные, необходимые для обработки 
			if (закупка != null) // случай с формой "Контроль сроков поставки по спецификации"
			{
				// An empty stage list ends the check early.
				if (закупка.Контракт?.ЭтапыИсполнения?.Count == 0)
				{
					return;
				}
			}

			var этап = закупка.Контракт.ЭтапыИсполнения.FirstOrDefault(c => информацияОбИсполнении.IsSameЭтап(c)); // ищем по паре PID:EID, как в SQL, чтобы определить, надо ли обрабатывать данные
			if (этап == null)
			{
				return;
			}

			// 2. обработка данных по логике как в SQL запросе
			if (документОПоставке.ДатаПодписания != null)
			{
				if (этап.EndDate != null)
				{
					if (документОПоставке.ДатаПодписания.Value.Date > этап.EndDate.Value.Date)
					{
						ПросроченнаяПоставка = true;
					}
				}
			}
		}

		/// <summary>
		/// Scans every execution record and every document of a matched stage. It stops at the
		/// first late document.
		/// </summary>
		private void UpdateПросроченнаяПоставка(Закупка закупка)
		{
			// 1 уточняем данные, необходимые для обработки 
			if (закупка != null)
			{
				if (закупка.Контракт?.ЭтапыИсполнения?.Count == 0)
				{
					return;
				}
			}

			foreach (var информацияОбИсполнении in закупка.Контракт.ИнформацияОбИсполнении)
			{
				var этап = закупка.Контракт.ЭтапыИсполнения.FirstOrDefault(c => информацияОбИсполнении.IsSameЭтап(c)); // ищем по паре PID:EID, как в SQL, чтобы определить, надо ли обрабатывать данные
				if (этап != null)
				{
					// 2. обработка данных по логике как в SQL запросе
					foreach (var документОПоставке in информацияОбИсполнении.ДокументыОПоставке)
					{
						if (документОПоставке.ДатаПодписания != null)
						{
							if (этап.EndDate != null)
							{
								if (документОПоставке.ДатаПодписания.Value.Date > этап.EndDate.Value.Date)
								{
									ПросроченнаяПоставка = true;
									return;
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region Построители объектов

		/// <summary>
		/// Формирует объект.
		/// Форма поставка по плану
		/// </summary>
		public static АналитикаПоПоставкеDto CreateПоДокументуОПоставке(
			Закупка закупка, 
			СпецификацияКонтракта спецификацияКонтракта, 
			ИнформацияОбИсполнении информацияОбИсполнении,
			ДокументОПоставке документОПоставке,
			IКтруLookupService ктруLookupService,
			IПростойСправочник справочникОкпд2)
		{
			var result = new АналитикаПоПоставкеDto();
			result.Init(закупка, спецификацияКонтракта);
			// The code passed is КТРУ when the specification uses КТРУ, otherwise ОКПД.
			FillОкпдИКтру(спецификацияКонтракта.ИспользуетсяКТРУ, спецификацияКонтракта.ИспользуетсяКТРУ ? спецификацияКонтракта.КТРУ : спецификацияКонтракта.ОКПД, result, ктруLookupService, справочникОкпд2);

			result.ПоставленоНаСумму = документОПоставке.ПоставленоНаСумму(спецификацияКонтракта);
			result.ПоставленоКоличество = документОПоставке.ПоставленоКоличество(спецификацияКонтракта);

			result.ДатаДокумента = документОПоставке.Дата;
			result.НомерДокумента = документОПоставке.НомерДокумента;
			result.ДатаПодписанияДокументаОПоставке = документОПоставке.ДатаПодписания;

			// When planning marks the quantity as undeterminable, the contracted sum and quantity
			// are reported as 0 instead of the specification values. This uses the planning stage
			// flag, while the branches below use the purchase-level flag.
			result.ЗаключеноНаСумму = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true ? 0 : спецификацияКонтракта.Сумма;
			result.ЗаключеноКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true ? 0 : спецификацияКонтракта.Количество;

			result.ЦенаЗаЕдиницуПоКонтракту = спецификацияКонтракта.ЦенаЗаЕдиницу;
			// Planned values copy the contracted ones, so ОсталосьЗаключить* below always come out
			// as 0 in this form.
			result.ЗапланированоЗакупитьНаСумму = result.ЗаключеноНаСумму;
			result.ЗапланированоКоличество = result.ЗаключеноКоличество;

			// A terminated contract, or an undeterminable quantity, leaves nothing to deliver.
			if (закупка.Контракт.Расторгнут)
			{
				result.ОсталосьПоставитьНаСумму = 0.00M;
				result.ОсталосьПоставитьКоличествоПоПоставке = 0.00M;
			}
			else if (закупка.НевозможноОпределитьКоличество)
			{
				result.ОсталосьПоставитьНаСумму = 0.00M;
				result.ОсталосьПоставитьКоличествоПоПоставке = 0.00M;
			}
			else
			{
				// Remaining sum subtracts what was delivered under all documents for this
				// specification. Remaining quantity on the next line subtracts only this
				// document's quantity. Example: contracted 10, this document 4, all documents 7
				// gives ПоПоставке 6 and ПоСпецификации 3.
				result.ОсталосьПоставитьНаСумму = result.ЗаключеноНаСумму - закупка.Контракт.СуммаПоставленогоТовара(спецификацияКонтракта);

				result.ОсталосьПоставитьКоличествоПоПоставке = result.ЗаключеноКоличество == null || result.ПоставленоКоличество == null ? null :
				result.ЗаключеноКоличество - result.ПоставленоКоличество;
			}

			// A missing contracted quantity gives 0 here rather than null.
			result.ОсталосьПоставитьКоличествоПоСпецификации = result.ЗаключеноКоличество == null ? 0.00M :
				result.ЗаключеноКоличество - закупка.Контракт.КоличествоПоставленогоТовара(спецификацияКонтракта);

			result.ОсталосьЗаключитьКоличество = result.ЗапланированоКоличество == null ? 0.00M :
				result.ЗапланированоКоличество - (result.ЗаключеноКоличество ?? 0M);

			result.ОсталосьЗаключитьНаСумму = result.ЗапланированоЗакупитьНаСумму - result.ЗаключеноНаСумму;

			// Over-delivery is judged only once today is strictly past the end of the execution
			// period, and never when the quantity is marked undeterminable. Today is at midnight,
			// so an end at today's midnight does not count yet. Otherwise the flag keeps its
			// default false.
			if (закупка.Контракт.ПериодИсполненияОкончаниеДействия != null)
			{
				if (DateTime.Today.CompareTo(закупка.Контракт.ПериодИсполненияОкончаниеДействия) > 0 && !(закупка.НевозможноОпределитьКоличество))
				{
					// Here ПоставленоНаСумму is this one document's amount. Example: contracted
					// 100, document 120 gives a difference of -20, so the row is flagged.
					var разница = result.ЗаключеноНаСумму - result.ПоставленоНаСумму;
					result.Перепоставлено = разница < 0;
				}
			}

			// Only the stage of this execution record and this one document are checked.
			result.UpdateПросроченнаяПоставка(закупка, информацияОбИсполнении, документОПоставке);

			result.ЦенаЗаЕдиницуПоПлану = GetЦенаЗаЕдиницуПоПлану(закупка, спецификацияКонтракта);
			result.СтраныПроизводителяТовара = спецификацияКонтракта.СтраныПроизводителяТовара;

			result.Примечание = документОПоставке.Примечание;
			result.СтранаПроисхождения = GetСтранаПроисхождения(спецификацияКонтракта, документОПоставке);

			return result;
		}

		/// <summary>
		/// Формирует объект.
		/// Контроль сроков поставки по спецификации
		/// </summary>
		public static АналитикаПоПоставкеDto CreateПоСпецификацииКонтракта(Закупка закупка, СпецификацияКонтракта спецификацияКонтракта, IКтруLookupService ктруLookupService, IПростойСправочник справочникОкпд2)
		{
			var result = new АналитикаПоПоставкеDto();
			result.Init(закупка, спецификацияКонтракта);
			FillОкпдИКтру(спецификацияКонтракта.ИспользуетсяКТРУ, спецификацияКонтракта.ИспользуетсяКТРУ ? спецификацияКонтракта.КТРУ : спецификацияКонтракта.ОКПД, result, ктруLookupService, справочникОкпд2);

			result.ПоставленоНаСумму = закупка.Контракт.СуммаПоставленогоТовара(спецификацияКонтракта);
			result.ПоставленоКоличество = закупка.Контракт.КоличествоПоставленогоТовара(спецификацияКонтракта);

			result.ЗаключеноНаСумму = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true ? 0 : спецификацияКонтракта.Сумма;
			result.ЗаключеноКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true ? 0 : спецификацияКонтракта.Количество;

			result.ЦенаЗаЕдиницуПоКонтракту = спецификацияКонтракта.ЦенаЗаЕдиницу;
			result.ЗапланированоЗакупитьНаСумму = result.ЗаключеноНаСумму;
			result.ЗапланированоКоличество = result.ЗаключеноКоличество;

			// Delivered sum and quantity already cover all documents, so the two remaining
			// quantities differ only when a quantity is null.
			if (закупка.НевозможноОпределитьКоличество || закупка.Контракт.Расторгнут)
			{
				result.ОсталосьПоставитьНаСумму = 0.00M;
				result.ОсталосьПоставитьКоличествоПоПоставке = 0.00M;
			}
			else
			{
				result.ОсталосьПоставитьНаСумму = result.ЗаключеноНаСумму - закупка.Контракт.СуммаПоставленогоТовара(спецификацияКонтракта);

				result.ОсталосьПоставитьКоличествоПоПоставке = result.ЗаключеноКоличество == null || result.ПоставленоКоличество == null ? null :
				result.ЗаключеноКоличество - result.ПоставленоКоличество;
			}

			// Unlike ПоПоставке, a missing delivered quantity counts as 0. Example: contracted 10,
			// delivered null gives ПоПоставке null and ПоСпецификации 10.
			result.ОсталосьПоставитьКоличествоПоСпецификации = result.ЗаключеноКоличество == null ? 0.00M :
				result.ЗаключеноКоличество - (result.ПоставленоКоличество ?? 0M);

			result.ОсталосьЗаключитьКоличество = result.ЗапланированоКоличество == null ? 0.00M :
				result.ЗапланированоКоличество - (result.ЗаключеноКоличество ?? 0M);

			result.ОсталосьЗаключитьНаСумму = result.ЗапланированоЗакупитьНаСумму - result.ЗаключеноНаСумму;

			if (закупка.Контракт.ПериодИсполненияОкончаниеДействия != null)
			{
				if (DateTime.Today.CompareTo(закупка.Контракт.ПериодИсполненияОкончаниеДействия) > 0 && !(закупка.НевозможноОпределитьКоличество))
				{
					var разница = result.ЗаключеноНаСумму - result.ПоставленоНаСумму;
					result.Перепоставлено = разница < 0;
				}
			}

			// The specification-level row checks all delivery documents of the contract.
			result.UpdateПросроченнаяПоставка(закупка);

			result.ЦенаЗаЕдиницуПоПлану = GetЦенаЗаЕдиницуПоПлану(закупка, спецификацияКонтракта);
			result.СтраныПроизводителяТовара = спецификацияКонтракта.СтраныПроизводителяТовара;
			// With no document, only the specification's countries are used.
			result.СтранаПроисхождения = GetСтранаПроисхождения(спецификацияКонтракта, null);

			return result;
		}

		/// <summary>
		/// Форма Контроль сроков поставки по спецификации
		/// </summary>
		public static АналитикаПоПоставкеDto CreateПоСпецификацииЗакупки(Закупка закупка, СпецификацияЗакупки спецификацияЗакупки, IКтруLookupService ктруLookupService, IПростойСправочник справочникОкпд2)
		{
			var result = new АналитикаПоПоставкеDto();
			result.Init(закупка, спецификацияЗакупки);
			FillОкпдИКтру(спецификацияЗакупки.ИспользуетсяКТРУ, спецификацияЗакупки.ИспользуетсяКТРУ ? спецификацияЗакупки.КТРУ : спецификацияЗакупки.ОКПД, result, ктруLookupService, справочникОкпд2);


			// No contract exists at this point: nothing is contracted or delivered, and the full
			// plan remains to be contracted. ОсталосьПоставитьКоличествоПоПоставке stays null.
			result.ПоставленоНаСумму = 0.00M;
			result.ПоставленоКоличество = 0.00M;

			result.ЗаключеноНаСумму = 0.00M;
			result.ЗаключеноКоличество = 0.00M;

			result.ЦенаЗаЕдиницуПоКонтракту = null;

			result.ЗапланированоЗакупитьНаСумму = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true ? 0 : спецификацияЗакупки.Сумма;
			result.ЗапланированоКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки?.НевозможноОпределитьКоличество == true ? 0 : спецификацияЗакупки.Количество;
			result.ЦенаЗаЕдиницуПоПлану = спецификацияЗакупки.ЦенаЗаЕдиницу;

			result.ОсталосьПоставитьНаСумму = 0.00M;
			result.ОсталосьПоставитьКоличествоПоСпецификации = 0.00M;

			result.ОсталосьЗаключитьНаСумму = result.ЗапланированоЗакупитьНаСумму;
			// A null planned quantity is reported as 0.
			result.ОсталосьЗаключитьКоличество = result.ЗапланированоКоличество.GetValueOrDefault();

			result.СтранаПроисхождения = null;

			return result;
		}

		/// <summary>
		/// Получение ОКПД или КТРУ и их перевод в описательную часть
		/// </summary>
		private static void FillОкпдИКтру(bool используетсяКТРУ, string кодОкпдИлиКтру, АналитикаПоПоставкеDto result, IКтруLookupService ктруLookupService, IПростойСправочник справочникОкпд2)
		{
			string кодОкпд;
			if (используетсяКТРУ)
			{
				// Runs the async lookup on the thread pool and blocks on Result, so this method
				// stays synchronous. Only the ОКПД of the first returned relation is used. With no
				// relation the code is null, and the hierarchy below is built from a null code.
				// ОкпдИлиКтру takes the КТРУ code as is in this branch.
				result.ОкпдИлиКтру = кодОкпдИлиКтру;
				кодОкпд = Task.Run(() => ктруLookupService.GetOkpdKtruRelationsAsync(new string[] { кодОкпдИлиКтру })).Result?.FirstOrDefault()?.Okpd;
			}
			else
			{
				var okpd = справочникОкпд2.GetЭлемент(кодОкпдИлиКтру);
				result.ОкпдИлиКтру = okpd?.ToString();
				кодОкпд = okpd?.Код;
			}
			// The description path is always built from the ОКПД code, even for a КТРУ item, so a
			// КТРУ row shows its linked ОКПД ancestors.
			result.ОкпдИлиКтруСОписанием = справочникОкпд2.GetИерархия(кодОкпд).Select(x => справочникОкпд2.GetЭлемент(x).ToString()).ToList();
		}

		/// <summary>
		/// Определяет цену по закупке
		/// </summary>
		private static decimal? GetЦенаЗаЕдиницуПоПлану(Закупка закупка, СпецификацияКонтракта спецификацияКонтракта)
		{
			 // The plan price comes from the planning specification whose SID equals the contract
			 // specification's PurchaseObjectSid. It falls back to the contract price when there
			 // is no planning stage, no match, or the matched price is null.
			 return закупка.ExplicitSpecifiedПланированиеЗакупки?.Спецификации.FirstOrDefault(c => c.SID == спецификацияКонтракта.PurchaseObjectSid)?.ЦенаЗаЕдиницу
				?? спецификацияКонтракта.ЦенаЗаЕдиницу;
		}

		/// <summary>
		/// Определяет страну производства
		/// </summary>
		/// <remarks>
		/// Если есть страны в документах о поставке и все значения одинаковые – используем их, в противном случае страны из спецификации контракта.
		/// </remarks>
		private static string GetСтранаПроисхождения(СпецификацияКонтракта спецификацияКонтракта, ДокументОПоставке документОПоставке)
		{
			if (спецификацияКонтракта == null)
			{
				return null;
			}

			var страны = спецификацияКонтракта.СтраныПроизводителяТовара?.Select(x => x?.Страна);
			var кол = спецификацияКонтракта.СтраныПроизводителяТовара?.Count ?? 0;

			// A single country on the contract specification is final. Otherwise, country names
			// from this document's rows for the same specification GUID win whenever they yield
			// any name.
			var формат = FormatСтраны(страны);
			if (кол == 1)
			{
				return формат;
			}

			var страныИзДокумента = документОПоставке?.ОбъемыПоСпецификациям?.Where(x => x.GuidСпецификации == спецификацияКонтракта.GUID).Select(x => x.СтранаПроиcхождения);
			var форматИзДокумента = FormatСтраны(страныИзДокумента);
			if (string.IsNullOrWhiteSpace(форматИзДокумента))
			{
				return формат;
			}

			return форматИзДокумента;
		}

		private static string FormatСтраны(IEnumerable<Страна> страны)
		{
			if (страны == null)
			{
				return null;
			}

			// The name is preferred and the code is the fallback. Duplicates are dropped
			// case-insensitively, keeping the first spelling, and the result is sorted with the
			// default comparer. Example: "b", "A", "a" gives "A, b".
			var названияСтран = страны
				.Where(x => x != null)
				.Select(x => string.IsNullOrWhiteSpace(x.Наименование) ? x.Код : x.Наименование)
				.Where(x => !string.IsNullOrWhiteSpace(x))
				.Distinct(StringComparer.OrdinalIgnoreCase)
				.OrderBy(x => x)
				.ToList();

			// Returns null rather than an empty string, so the caller's blank check falls back to
			// the specification countries.
			if (названияСтран.Count == 0)
			{
				return null;
			}

			return string.Join(", ", названияСтран);
		}
		#endregion
	}




}
