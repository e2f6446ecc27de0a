using System;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Объем поставленного товара в поставке. Представляеит собой единицу учета факта поставки в контракте. Содержит информацию 
	/// о характеристиках поставленного товара, его объема и цены.
	/// </summary>
	public class ОбъемПоставленногоТовара : VersionedEntityImpl, ICopyFactory<ОбъемПоставленногоТовара>, IValidable {
		private НДС _НДС;

		/// <summary>
		/// Строковый GUID спецификации. ВАЖНО: значение должно быть представлено в виде строки без скобок.
		/// </summary>
		public virtual string GuidСпецификации { get; set; } = "";

		public virtual string ContractPositionEisGuid { get; set; }

		/// <summary>
		/// Порядковый номер в заказе из ЕИС
		/// </summary>
		public virtual int? ContractPositionEisOrdinalNumber { get; set; }

		/// <summary>
		/// Ссылка на запись в таблице «Спецификации к контрактам по 44-ФЗ» (SpecificationData44).
		/// </summary>
		public virtual long? SIDСпецификации44 { get; set; }

		/// <summary>
		/// Наименование торговое (руссское) для случаев, когда это поле невозможно определить из справочника. Устаревшее поле.
		/// </summary>
		public virtual string TextDrugTradeName { get; set; }

		public virtual string TextDrugНомерРегУдостоверения { get; set; }

		public virtual string RefDrugTradeNameExternalCode { get; set; }

		public virtual string ExternalSIDСпецификации44 { get; set; }

		/// <summary>
		/// Поставлено. Количество товара - численное значение. ЕИ = шт, уп, кг ...
		/// </summary>
		public virtual decimal? ОбъемПоставки { get; set; }

		/// <summary>
		/// Поставлено текстом. Устаревшее поле. ЕИ - шт, уп, кг ...
		/// </summary>
		public virtual string ОбъемПоставкиТекстом { get; set; }

		/// <summary>
		/// Наименование документа подтверждающего поставку. Устаревшее поле, хранится по инерции для справки в teh случае, когда невозможно сопоставить документ и спецификацию.
		/// </summary>
		public virtual string ОбъектЗакупкиПоДокументу { get; set; }

		/// <summary>
		/// Страна производителя, сопоставляемая значению из классификатора
		/// </summary>
		public virtual Страна СтранаПроиcхождения { get; set; }

		/// <summary>
		/// Поставлено на сумму в рублях.
		/// </summary>
		public virtual decimal? ПоставленоНаСумму { get; set; }

		/// <summary>
		/// Наименование товара, заполняемое вручную. Устаревшее поле, хранится по инерции для справки в teh случае, когда невозможно сопоставить поставку и спецификацию.
		/// </summary>
		public virtual string Наименование { get; set; }

		/// <summary>
		/// Стоимость поставленного товара без НДС.
		/// </summary>
		public virtual decimal? WithoutVATFulfilledCost { get; set; }

		/// <summary>
		/// Возвращает архитектурный класс, представляющий НДС.
		/// </summary>
		public virtual НДС НДС {
			// The getter creates an НДС on first read and the setter swaps null for a new one, so
			// callers never see null here.
			get { return _НДС ?? (_НДС = new НДС()); }
			set { _НДС = (value ?? new НДС()); }
		}
		
		/// <summary>
		/// Значение поставке НДС в рублях.
		/// </summary>
		public virtual decimal? ЗначениеНДСВРублях {
			get {
				// Unit price is the amount rounded to kopecks divided by quantity; e.g. 100.005
				// for 3 units gives 100.01 / 3. Null or zero quantity, or no amount, passes null
				// instead of dividing.
				var result = НДС.ЗначениеНДСВРублях(ОбъемПоставки.HasValue && ПоставленоНаСумму.HasValue && ОбъемПоставки != 0
					? Math.Round(ПоставленоНаСумму.Value, 2, MidpointRounding.AwayFromZero )/ОбъемПоставки
					: null, 2);
				return result;
			}
		}

		/// <summary>
		/// Значение поставке НДС в процентах.
		/// </summary>
		public virtual decimal? ЗначениеНДСВПроцентах {
			get {
				// Uses the same unit price as the ruble value above, so both VAT figures come from
				// one base; keep the two expressions in step.
				var result = НДС.ЗначениеНДСВПроцентах(ОбъемПоставки.HasValue && ПоставленоНаСумму.HasValue && ОбъемПоставки != 0
					? Math.Round(ПоставленоНаСумму.Value, 2, MidpointRounding.AwayFromZero) / ОбъемПоставки
					: null);
				return result;
			}
		}

		/// <summary>
		/// Срок годности. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual DateTime? СрокГодности { get; set; }

		/// <summary>
		/// Серия препарата. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual string Серия { get; set; }

		/// <summary>
		/// Предельная отпускная цена. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual decimal? ПредельнаяОтпускнаяЦена { get; set; }

		/// <summary>
		/// Фактическая отпускная цена. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual decimal? ФактическаяОтпускнаяЦена { get; set; }

		/// <summary>
		/// Суммарная оптовая надбавка в рублях. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual decimal? СуммарнаяОптоваяНадбавкаВРублях { get; set; }

		/// <summary>
		/// Суммарная оптовая надбавка в процентах. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual decimal? СуммарнаяОптоваяНадбавкаВПроцентах { get; set; }

		/// <summary>
		/// Количество товара в упаковке. Указывается только для лекарственных препаратов.
		/// </summary>
		public virtual decimal? КоличествоВУпаковке { get; set; }
		public virtual decimal? ЗагруженноеИзЕисКоличествоВЕд { get; set; }

		/// <summary>
		/// Количество товара - количество упаковок в поставке.  ЕИ = упаковка
		/// </summary>
		public virtual bool КоличествоВУпаковках { get; set; }

		/// <summary>
		/// Объем поставки, пересчитанный в единицы товара в зависимости от установленного на поставку признака "Количество во упаковках"
		/// </summary>
		/// <param name="спецификация"></param>
		/// <returns></returns>
		public virtual decimal ОбъемПоставкиПересчитанный( СпецификацияКонтракта спецификация )
		{
			// No quantity counts as zero rather than null, so sums over deliveries can add this
			// directly.
			if ( ОбъемПоставки == null )
				return decimal.Zero;
			// When the quantity is in packages it is multiplied by the per-package count; e.g. 5
			// packages of 10 give 50. With no specification the factor is 1.
			return КоличествоВУпаковках
				? ОбъемПоставки.Value * (спецификация?.GetFinalPackagingQuantity() ?? decimal.One)
				: ОбъемПоставки.Value;
		}

		/// <summary>
		/// Количество поставленного товара в единицах (ОбъемПоставкиПересчитанный); null when no
		/// quantity is given.
		/// </summary>
		public virtual decimal? GetКоличествоВЕд(СпецификацияКонтракта спецификация)
		{
			return ОбъемПоставки == null ? (decimal?)null : ОбъемПоставкиПересчитанный(спецификация);
		}

		/// <summary>
		/// Соответствует ли данный объем поставки указанной спецификации по GUID
		/// </summary>
		/// <param name="спецификация">Спецификация для проверки соответствия</param>
		/// <returns>true, если GUID совпадает</returns>
		public virtual bool СоответствуетСпецификацииПоGuid(СпецификацияКонтракта спецификация) {
			// Plain ordinal string comparison, so the stored GUID must use the same form as the
			// specification's (no braces, same case). Throws if the specification is null.
			return GuidСпецификации == спецификация.GUID;
		}

		public virtual ОбъемПоставленногоТовара CreateCopy() {
			// Copy without an identifier, so it is stored as a new record.
			return (ОбъемПоставленногоТовара) CloneWithoutId();
		}

		/// <summary>
		/// Создает копию объема поставленного товара. В копии заполняется все поля, в том числе и идентификатор.
		/// </summary>
		/// <returns></returns>
		public virtual ОбъемПоставленногоТовара CreateFullCopy() {
			// Shallow copy that keeps Id and shares references such as НДС and СтранаПроиcхождения
			// with the source.
			return (ОбъемПоставленногоТовара)MemberwiseClone();
		}

		/// <summary>
		/// Validates correctness of the object, so that it can be saved or used
		/// </summary>
		public virtual ValidationResult Validate() {
			var result = new ValidationResult();
			// Negative quantity or amount only raises a warning, so the object can still be saved;
			// null values are not checked.
			if (ОбъемПоставки != null) {
				if(ОбъемПоставки.Value < 0) result.AddWarning("Указан объем поставки меньше нуля");
			}
			if (ПоставленоНаСумму != null) {
				if (ПоставленоНаСумму.Value < 0) result.AddWarning("Указана сумма поставки меньше нуля");
			}
			return result;
		}

		/// <summary>
		/// Falls back to the quoted text quantity when the numeric one is missing.
		/// </summary>
		public override string ToString() {
			return string.Format("Объем поставки: {0}, Поставлено на сумму: {1}",
				(ОбъемПоставки?.ToString() ?? "\"" + ОбъемПоставкиТекстом + "\""), ПоставленоНаСумму);
		}

		/// <summary>
		/// Обновляет поля объекта класса, отвечающие за ссылку на ЛП, используя объект класса,
		/// хранящегося в карточке ЛП.
		/// </summary>
		/// <param name="лп">ЛП из карточки</param>
		public virtual void AssignЛп(ЛекарственныйПрепарат4Контракт лп) {
			// Null clears all three drug fields.
			if (лп == null) {
				RefDrugTradeNameExternalCode = null;
				TextDrugTradeName = null;
				TextDrugНомерРегУдостоверения = null;
				return;
			}
			if (лп.ЗагруженоИзСправочникаЕИС) {
				RefDrugTradeNameExternalCode = лп.ВнешнийКодТН;
				TextDrugTradeName = null;
				TextDrugНомерРегУдостоверения = null;
			} else {
				RefDrugTradeNameExternalCode = null;
				TextDrugTradeName = лп.ТорговоеНаименование;
				TextDrugНомерРегУдостоверения = лп.НомерРегУдостоверения;
			}
		}

		/// <summary>
		/// Определяет соответствует ли данный объект поставленного товара указанному ЛП.
		/// </summary>
		/// <param name="drug">Проверяемый на соответствие ЛП</param>
		/// <returns>Соответствует ли</returns>
		public virtual bool HasЛп(ЛекарственныйПрепарат4Контракт drug) {
			// Mirrors AssignЛп: an EIS drug matches only by a non-blank external code with both
			// text fields blank; any other drug matches only by exact name and registration number
			// with no external code.
			if (drug == null) {
				return false;
			}
			if (drug.ЗагруженоИзСправочникаЕИС) {
				return !string.IsNullOrWhiteSpace(RefDrugTradeNameExternalCode) &&
				       string.Equals(RefDrugTradeNameExternalCode, drug.ВнешнийКодТН) &&
				       string.IsNullOrWhiteSpace(TextDrugTradeName) &&
				       string.IsNullOrWhiteSpace(TextDrugНомерРегУдостоверения);
			} else {
				return string.IsNullOrWhiteSpace(RefDrugTradeNameExternalCode) &&
				       string.Equals(TextDrugTradeName, drug.ТорговоеНаименование) &&
				       string.Equals(TextDrugНомерРегУдостоверения, drug.НомерРегУдостоверения);
			}
		}
	}
}
