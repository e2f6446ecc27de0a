/*
 * Flattens a payment-analytics Record into a plain object of amounts, key fields and descriptive
 * purchase, contract and supplier data. The plan and actual amounts are copied from the record,
 * and the amount still to pay this period is computed from them. Key entities are wrapped through
 * EntityDto.Create. Contract and supplier fields are read through null-conditional chains, so a
 * key without a purchase or contract leaves them null, while the small-business flag still comes
 * out false.
 */
using System;
using System.Linq;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Контракты;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам
{
	public class RecordDto
	{
		#region Summay

		public decimal ПланОплаты_ПозицияПГ { get; set; }
		public decimal ПланОплаты_Извещение { get; set; }
		public decimal ПланОплаты_Контракт { get; set; }
		public decimal ФактОплаты { get; set; }


		public decimal ВсегоОплаченоЗаПредыдущиеПериоды { get; set; }
		public decimal ВсегоНадоОплатитьПоКонтракту { get; set; }
		public decimal ОсталосьОплатитьВТекущемПериоде { get; set; }

		#endregion


		#region Key-Value
		
		public КБКStub КБК { get; set; }
		public EntityDto<Статья> Статья { get; set; }
		public EntityDto<ИсточникФинансирования> ИсточникФинансирования { get; set; }
		public EntityDto<Закупка> Закупка { get; set; }
		public EntityDto<IПозицияПланГрафика> ПозицияПланГрафика { get; set; }
		public int? Месяц { get; set; }
		public int Год { get; set; }
		public int ОплатаИзБюджета { get; set; }
		public EntityDto<Подразделение> Подразделение { get; set; }
		public EntityDto<Заказчик> Заказчик { get; set; }
		public СпособЗакупки СпособЗакупки { get; set; }
		public EntityDto<ПоставщикВКонтракте> Поставщик { get; set; }

		#endregion

		#region Additional

		public string ИННПоставщика { get; set; }
		public string НомерДоговора { get; set; }
		public DateTime? ДатаЗаключенияКонтракта { get; set; }
		public bool? СМПиСОНО { get; set; }
		public EntityDto<ОтветственноеЛицо> ОтветственноеЛицо { get; set; }
		public bool? ЗакупкаОтменена { get; set; }
		public string ОснованиеУЕП { get; set; }
		public DateTime? ДатаДокумента { get; set; }
		public string НомерДокумента { get; set; }
		public string Примечание { get; set; }
		public DateTime? ДатаПубликацииВЕИС { get; set; }
		public string РеестровыйНомерЗакупки { get; set; }
		public string РеестровыйНомерКонтракта { get; set; }

		#endregion

		/// <summary>
		/// Leaves every property at its default value.
		/// </summary>
		public RecordDto()
		{
			
		}

		#region Constructor for Record

		public RecordDto(Record x)
		{
			ПланОплаты_ПозицияПГ = x.ПланОплаты_ПозицияПГ;
			ПланОплаты_Извещение = x.ПланОплаты_Извещение;
			ПланОплаты_Контракт = x.ПланОплаты_Контракт;
			// Must be set before the remainder that follows: a terminated contract gives 0,
			// otherwise contract plan minus actual payments, e.g. 500 − 300 = 200, and negative
			// when payments exceed the plan.
			ФактОплаты = x.ФактОплаты;
			// дополнительные поля
			ОсталосьОплатитьВТекущемПериоде = x.Key?.ЗакупкаInfo.Закупка?.Контракт != null && x.Key.ЗакупкаInfo.Закупка.Контракт.Расторгнут
				? 0
				: ПланОплаты_Контракт - ФактОплаты;
			ВсегоНадоОплатитьПоКонтракту = x.ВсегоНадоОплатитьПоКонтракту;
			ВсегоОплаченоЗаПредыдущиеПериоды = x.ВсегоОплаченоЗаПредыдущиеПериоды;
			// Из Key
			КБК = x.Key.КБК;
			Статья = EntityDto.Create(x.Key.Статья);
			ИсточникФинансирования = EntityDto.Create(x.Key.ИсточникФинансирования);
			Подразделение = EntityDto.Create(x.Key.Подразделение);
			ОплатаИзБюджета = x.Key.ОплатаИзБюджета;
			Закупка = EntityDto.Create(x.Key.ЗакупкаInfo.Закупка);
			Месяц = x.Key.Месяц;
			Год = x.Key.Год;
			ПозицияПланГрафика = EntityDto.Create(x.Key.ЗакупкаInfo.ПозицияПланГрафика);
			Заказчик = EntityDto.Create(x.Key.ЗакупкаInfo.Заказчик);
			// Takes the purchase's procurement method and falls back to the plan-schedule
			// position's when the purchase or its method is null.
			СпособЗакупки = x.Key.ЗакупкаInfo.Закупка?.СпособЗакупки ?? x.Key.ЗакупкаInfo.ПозицияПланГрафика?.СпособЗакупки;
			// Only the first supplier in the contract is used, and the INN on the next line comes
			// from that same supplier.
			Поставщик = EntityDto.Create(x.Key.ЗакупкаInfo.Закупка?.Контракт?.Поставщики?.FirstOrDefault());
			ИННПоставщика =
				x.Key.ЗакупкаInfo.Закупка?.Контракт?.Поставщики?.FirstOrDefault()?.ИНН;
			НомерДоговора = x.Key.ЗакупкаInfo.Закупка?.Контракт?.НомерДоговора;
			ДатаЗаключенияКонтракта = x.Key.ЗакупкаInfo.Закупка?.Контракт?.ДатаЗаключения;
			// True if either preference flag is true; because of the comparisons with true it is
			// false, never null, when no purchase or planning data exists.
			СМПиСОНО = x.Key.ЗакупкаInfo.Закупка
				?.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.СМПиСОНО == true ||
				x.Key.ЗакупкаInfo.Закупка?.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования
					?.ПреференцияСМПиСОНО == true;
			ОтветственноеЛицо = EntityDto.Create(x.Key.ЗакупкаInfo.Закупка?.ОтветственноеЛицо);
			// Null when the key has no purchase.
			ЗакупкаОтменена = x.Key.ЗакупкаInfo.Закупка?.ЗакупкаОтменена;
			ОснованиеУЕП =
				ЗакупкаDto.GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщикаString(
					x.Key.ЗакупкаInfo.Закупка);
			НомерДокумента = x.Key.НомерДокумента;
			ДатаДокумента = x.Key.ДатаДокумента;
			Примечание = x.Key.Примечание;
			var закупка = x.Key?.ЗакупкаInfo.Закупка;
			// Publication date and both registry numbers are set only when a contract exists; the
			// purchase registry number also needs integration info.
			if (закупка?.Контракт != null)
			{
				ДатаПубликацииВЕИС = закупка.Контракт.ДатаПубликации;
				РеестровыйНомерЗакупки = закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
				РеестровыйНомерКонтракта = закупка.Контракт.РеестровыйНомер;
			}
		}

		#endregion
	}
}
