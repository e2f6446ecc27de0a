/*
 * Holds the accumulated sums for one analytics key and converts a record into a DTO for output. A
 * record starts with the contract total and then adds notice-plan, contract-plan and
 * actual-payment amounts through its Add methods. ConvertToDto combines these sums with fields
 * read from the key and from the purchase and contract behind it. These include supplier data,
 * registry numbers, advance size and the amount still due.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard.Периоды;
using Costs.Domain.Справочники;
using System.Linq;
using Mirivex.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;

namespace Costs.Server.Core.BackendServices.Аналитики.Оплаты
{
	public class АналитикаПоОплатамRecord
	{
		public ОплатыKey Key { get; private set; }
		public decimal ПланОплаты_Извещение { get; private set; }
		public decimal ПланОплаты_Контракт { get; private set; }
		public decimal ФактОплаты { get; private set; }
		public decimal ВсегоНадоОплатитьПоКонтракту { get; private set; }
		public string Примечание { get; private set; }

		public override string ToString()
		{
			// Short debug form: И is the notice plan, К the contract plan, Ф the actual payments.
			return $"И{ПланОплаты_Извещение} К{ПланОплаты_Контракт} Ф{ФактОплаты}".ToString();
		}

		public АналитикаПоОплатамRecord(ОплатыKey key)
		{
			this.Key = key;
			// The contract total is taken once at construction; it is 0 when the purchase or
			// contract is null.
			ВсегоНадоОплатитьПоКонтракту = Key.Закупка?.Контракт?.GetСуммаКонтракта() ?? 0;
		}
		public void AddПланОплатыКонтракта(ПланОплатыКонтракта планОплатыКонтракта) {
			ПланОплаты_Контракт += планОплатыКонтракта.СуммаВРублях;
		}
		public void AddПланОплатыИзвещение(ПланОплатыЗакупки планОплатыЗакупки) {
			// Key.Месяц must have a value, otherwise .Value throws; the month picks that month's
			// share from the plan's monthly amounts.
			ПланОплаты_Извещение += планОплатыЗакупки.MonthlyAmount.GetAmount(Key.Месяц.Value.GetЧастьГодаМесяц());
		}
		public void AddДокументОбОплате(ДокументОбОплате документОбОплате, decimal сумма) {			
			ФактОплаты += сумма;
			// Each document overwrites the note, so the record keeps the note of the last document
			// added.
			Примечание = документОбОплате.Примечание;
		}
		/// <summary>
		/// ВсегоНадоОплатитьПоКонтракту is left out, so a record with only a contract total counts
		/// as zero.
		/// </summary>
		public bool IsZero() => ПланОплаты_Извещение == decimal.Zero && ПланОплаты_Контракт == decimal.Zero && ФактОплаты == decimal.Zero;
	}

	public static class АналитикаПоОплатамRecordHelpers
	{
		public static АналитикаПоОплатамRecordDto ConvertToDto(this АналитикаПоОплатамRecord x) {
			// A null record maps to null rather than throwing.
			if (x == null) return null;

			var result = new АналитикаПоОплатамRecordDto() {
				ПланОплаты_Извещение = x.ПланОплаты_Извещение,
				ПланОплаты_Контракт = x.ПланОплаты_Контракт,
				ФактОплаты = x.ФактОплаты,

				КБК = x.Key.КБК,
				Статья = EntityDto.Create<Статья>(x.Key.Статья),
				ИсточникФинансирования = EntityDto.Create(x.Key.ИсточникФинансирования),
				Подразделение = EntityDto.Create(x.Key.Подразделение),
				ОплатаИзБюджета = x.Key.ОплатаИзБюджета,
				Закупка = EntityDto.Create(x.Key.Закупка),
				Год = x.Key.Год,
				Заказчик = EntityDto.Create(x.Key.Закупка.Заказчик),
								
			};

			result.СпособЗакупки = x.Key.Закупка?.СпособЗакупки;
			result.Поставщик = EntityDto.Create(x.Key.Закупка?.Контракт?.Поставщики?.FirstOrDefault());
			result.ИННПоставщика = x.Key.Закупка?.Контракт?.Поставщики?.FirstOrDefault()?.ИНН;
			result.НомерДоговора = x.Key.Закупка?.Контракт?.НомерДоговора;
			result.ДатаЗаключенияКонтракта = x.Key.Закупка?.Контракт?.ДатаЗаключения;
			// True when either flag, СМПиСОНО or ПреференцияСМПиСОНО, is set; a null at any level
			// counts as false.
			result.СМПиСОНО = x.Key.Закупка?.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.СМПиСОНО == true || x.Key.Закупка?.ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.ПреференцияСМПиСОНО == true;
			result.ОтветственноеЛицо = EntityDto.Create(x.Key.Закупка?.ОтветственноеЛицо);
			result.ЗакупкаОтменена = x.Key.Закупка?.ЗакупкаОтменена;
			result.ОснованиеУЕП = ЗакупкаDto.GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщикаString(x.Key.Закупка);
			result.НомерДокумента = x.Key.НомерДокумента;
			result.ДатаДокумента = x.Key.ДатаДокумента;
			result.Примечание = x.Key.Примечание;
			// A terminated contract owes 0; otherwise the amount is contract plan minus actual
			// payments, for example 100 − 30 = 70. It becomes negative when more was paid than
			// planned.
			result.ОсталосьОплатитьВТекущемПериоде = x.Key?.Закупка?.Контракт != null && x.Key.Закупка.Контракт.Расторгнут ? 0 : x.ПланОплаты_Контракт - x.ФактОплаты;
			result.Месяц = x.Key.Месяц;
			result.ВсегоНадоОплатитьПоКонтракту = x.ВсегоНадоОплатитьПоКонтракту;
			
			//анализ ЕИС
			var zUpdated = x.Key?.Закупка;
			// These registry and contract fields stay unset when the purchase has no contract.
			if (zUpdated?.Контракт != null) {
				result.ДатаПубликацииВЕИС = zUpdated.Контракт.ДатаПубликации;
				result.РеестровыйНомерЗакупки = zUpdated.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки;
				result.РеестровыйНомерКонтракта = zUpdated.Контракт.РеестровыйНомерКонтракта;
				result.КонтрактЗакрытВЕИС = zUpdated.Контракт.ЗакрытНаСайтеГосЗакупок;
				result.ПредметКонтракта = zUpdated.Контракт.ПредметКонтракта;
				result.РазмерАванса = zUpdated.Контракт.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты);
				var расторжение = zUpdated.Контракт.GetРасторжение();
				// Set only when a termination exists: the amount actually paid by the customer on
				// termination, or else the contract's paid sum. Without a termination it is null.
				result.СуммаКонтрактаСУчетомРасторжения = расторжение != null ? расторжение.ФактическиОплаченоЗаказчиком ?? zUpdated.Контракт.GetОплаченнаяСумма() : (decimal?)null;
				result.НМЦК = zUpdated.Контракт.GetНачальнаяСуммаКонтракта();
			}
			// Uses the planning name, or else the description of the first specification whose
			// description is non-empty.
			result.НазваниеЗакупкиИлиСпецификации = zUpdated?.ExplicitSpecifiedПланированиеЗакупки?.Название ?? zUpdated?.ExplicitSpecifiedПланированиеЗакупки?.Спецификации?.FirstOrDefault(c => !string.IsNullOrEmpty(c.Описание))?.Описание;
			result.КатегорияРасходов = zUpdated?.GetCommaSeparatedКатегорияРасходов();
			return result;
		}
	}
}
