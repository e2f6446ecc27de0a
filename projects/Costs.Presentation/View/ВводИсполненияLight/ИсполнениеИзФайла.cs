/*
 * Turns one scan-recognition result for a document file into a row: the constructor copies number,
 * date and type from the recognition and pre-fills a payment sum or a list of delivered items into
 * a result document whose class follows the type. Validate checks the row, stopping at the first
 * blocking error. MergeFrom folds another row into this one, filling mostly fields that are still
 * empty or default. Setting ТипИсполнения always replaces the result document, discarding anything
 * entered into it before.
 */
using System;
using System.Collections.Generic;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using System.Linq;
using System.IO;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.View.ВводИсполненияLight
{
	public class ИсполнениеИзФайла
	{
		public bool Выбрано { get; set; }
		public ИсполнениеScanRecognitionResult РаспознанноеИсполнение { get; private set; }
		public ДокументОбИсполненииLight РезультирующееИсполнение { get; set; }
		public string Файл { get; set; }
		public string ФайлБезПути { get { return Path.GetFileName(Файл); } }
		public DateTime ДатаДокумента { get; set; }
		public string НомерДокумента { get; set; }
		public Закупка Закупка { get; set; }
		public bool ЗакрытьВЕис { get; set; }
		private ТипДокументаОбИсполнении? типИсполнения;
		public ТипДокументаОбИсполнении? ТипИсполнения
		{
			get { return типИсполнения; }
			// Any value other than Поставка, null included, creates a payment document named
			// "Платежное поручение", and the old document is replaced even when the value is
			// unchanged.
			set
			{
				if (value == ТипДокументаОбИсполнении.Поставка)
				{
					РезультирующееИсполнение = new ДокументОПоставкеLight();
				}
				else
				{
					РезультирующееИсполнение = new ДокументОбОплатеLight
					{
						НазваниеДокумента = "Платежное поручение"
					};
				}
				типИсполнения = value;
			}
		}
		public int? НомерИсполненияВРамкахЭтапа { get; set; }

		public ИсполнениеИзФайла(ИсполнениеScanRecognitionResult результатРаспознавания, Закупка закупка, string filePath)
		{
			Выбрано = true;
			РаспознанноеИсполнение = результатРаспознавания;
			Файл = filePath;
			НомерДокумента = результатРаспознавания.Number?.ToString();
			Закупка = закупка;
			// A missing recognized date falls back to today, which MergeFrom later treats as "not
			// set".
			ДатаДокумента = результатРаспознавания.Date ?? DateTime.Today;
			if (результатРаспознавания.Type != null)
			{
				switch (результатРаспознавания.Type.Value)
				{
					case ТипРаспознанногоДокумента.Оплата:
						ТипИсполнения = ТипДокументаОбИсполнении.Оплата;
						break;
					case ТипРаспознанногоДокумента.Поставка:
						ТипИсполнения = ТипДокументаОбИсполнении.Поставка;
						break;
					// An unknown or missing type leaves ТипИсполнения null; the setter still
					// builds a payment document, but Validate rejects the row.
					default:
						ТипИсполнения = null;
						break;
				}
			}
			else
			{
				ТипИсполнения = null;
			}

			// This must follow the type assignment, since the setter created the document filled
			// here; a missing sum becomes 0.
			if (ТипИсполнения == ТипДокументаОбИсполнении.Оплата)
			{
				(РезультирующееИсполнение as ДокументОбОплатеLight).ФактическиОплачено = результатРаспознавания.Sum ?? 0;
			}
			if (ТипИсполнения == ТипДокументаОбИсполнении.Поставка
				&& результатРаспознавания.Items != null)
			{
				(РезультирующееИсполнение as ДокументОПоставкеLight).ОбъемПоставленногоТовара =
					результатРаспознавания.Items.Select((SupplyItem supplyItem) =>
					{
						var ret = new ОбъемПоставленногоТовараLight();
						// Each item gets either its SumWithNDS or, only without one, its Count (0
						// if missing), never both.
						if (supplyItem.SumWithNDS != null)
						{
							ret.ПоставленоНаСумму = supplyItem.SumWithNDS;
						}
						else
						{
							ret.ОбъемПоставки = supplyItem.Count ?? 0;
						}
						// The specification is the first whose description equals the item name
						// exactly; null if the contract, its specifications or a match is missing.
						ret.Спецификация = закупка?.Контракт?.Спецификации?.FirstOrDefault(x => x.Описание == supplyItem.Name);
						return ret;
					}).ToList();
			}
		}

		public enum ОшибкаВалидации
		{
			НетКонтракта = 1,
			НетДатыЭтапа = 2,
			НетНазванияДокументаОплаты = 3,
			НевернаяСуммаВФактическиОплачено = 4,
			НетТипаДокументаПоставки = 5,
			НетТипаИсполнения = 6
		}

		public ValidationResult<ОшибкаВалидации> Validate() {
			var result = new ValidationResult<ОшибкаВалидации>();
			// With no type nothing else is checked, so only this error is returned.
			if (ТипИсполнения == null) {
				return result.AddError(ОшибкаВалидации.НетТипаИсполнения, "Не выбран тип исполнения");
			}
			if (ТипИсполнения == ТипДокументаОбИсполнении.Оплата) {
				var opl = РезультирующееИсполнение as ДокументОбОплатеLight;
				// This error does not stop checking, so a blank name and a sum of -5 yield two
				// errors.
				if (string.IsNullOrWhiteSpace(opl?.НазваниеДокумента)) {
					result.AddError(ОшибкаВалидации.НетНазванияДокументаОплаты, "Нет названия документа");
				}
				if (opl.ФактическиОплачено < 0) { 
					return result.AddError(ОшибкаВалидации.НевернаяСуммаВФактическиОплачено, "Сумма должна больше или равна нулю");
				}
			}
			if (ТипИсполнения == ТипДокументаОбИсполнении.Поставка)
			{
				// The constructor never sets ТипДокумента, so a freshly recognized delivery fails
				// here until it is chosen.
				if ((РезультирующееИсполнение as ДокументОПоставкеLight)?.ТипДокумента == null) {
					return result.AddError(ОшибкаВалидации.НетТипаДокументаПоставки, "Не выбран тип документа поставки");
				}
			}
			return result;
		}

		public ИсполнениеИзФайла MergeFrom(ИсполнениеИзФайла other) {
			РаспознанноеИсполнение = other.РаспознанноеИсполнение;
			if (string.IsNullOrEmpty(Файл)) {
				Файл = other.Файл;
			}
			if (string.IsNullOrEmpty(НомерДокумента)) {
				НомерДокумента = other.НомерДокумента;
			}
			// Unlike the neighbouring fields, the purchase is overwritten whenever the other row
			// has one.
			if (other.Закупка != null) {
				Закупка = other.Закупка;
			}
			// A document genuinely dated today is also overwritten.
			if (ДатаДокумента == DateTime.Today) {
				ДатаДокумента = other.ДатаДокумента;
			}
			// Adopting the type goes through the setter, giving a fresh document: if the other row
			// is a payment of 100, this sum becomes 0 and is then copied as 100 below.
			if (ТипИсполнения == null) {
				ТипИсполнения = other.ТипИсполнения;
			}
			if (ТипИсполнения == ТипДокументаОбИсполнении.Оплата)
			{
				if (other.ТипИсполнения == ТипДокументаОбИсполнении.Оплата && (РезультирующееИсполнение as ДокументОбОплатеLight).ФактическиОплачено == 0)
				{
					(РезультирующееИсполнение as ДокументОбОплатеLight).ФактическиОплачено = (other.РезультирующееИсполнение as ДокументОбОплатеLight).ФактическиОплачено;
				}
			}
			if (ТипИсполнения == ТипДокументаОбИсполнении.Поставка)
			{
				if (other.ТипИсполнения == ТипДокументаОбИсполнении.Поставка)
				{
					// Items are copied only into a null or empty list, and the same item objects
					// are added, so both rows hold them.
					if ((РезультирующееИсполнение as ДокументОПоставкеLight).ОбъемПоставленногоТовара == null || !(РезультирующееИсполнение as ДокументОПоставкеLight).ОбъемПоставленногоТовара.Any())
					{
						(РезультирующееИсполнение as ДокументОПоставкеLight).ОбъемПоставленногоТовара = new List<ОбъемПоставленногоТовараLight>();
						foreach (var item in (other.РезультирующееИсполнение as ДокументОПоставкеLight).ОбъемПоставленногоТовара)
						{
							(РезультирующееИсполнение as ДокументОПоставкеLight).ОбъемПоставленногоТовара.Add(item);
						}
					}
				}
			}
			return this;
		}
	}
}
