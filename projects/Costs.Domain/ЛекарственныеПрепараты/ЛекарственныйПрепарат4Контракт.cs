/*
 * Represents a medicinal product tied to a contract as a versioned aggregate root. It can be built
 * from a ЛекарственныйПрепаратDto, filled from another instance through AssignFrom, or cloned with
 * CreateCopy. The packaging quantity is either an explicit summary value or the primary count
 * times the secondary count, and PrintКоличество and GetУпаковкаInfo format it for display.
 * Validate reports missing registration, manufacturer and package data as errors, while
 * ValidateForЭкспортКонтракта only raises warnings. ValidateМннCompatibility checks that a group
 * of products carries one external МНН code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using MoreLinq;
using Costs.Decree.Dictionary;
using JetBrains.Annotations;

namespace Costs.Domain.ЛекарственныеПрепараты
{
	/// <summary>
	/// Each data field is listed by hand in the dto constructor, AssignFrom and IsEmpty, so a new
	/// property has to be added to each of them separately.
	/// </summary>
	[Description("Лекарственный препарат")]
	public class ЛекарственныйПрепарат4Контракт : VersionedEntityImpl, ICopyFactory<ЛекарственныйПрепарат4Контракт>, IAggregateRoot, IЛекарственныйПрепаратДляПостановлений, IValidable
	{
		/// <summary>
		/// Messages used by Validate and ValidateForЭкспортКонтракта; each is added with item index
		/// 0.
		/// </summary>
		private const string MESSAGE_ЕдиницаИзмеренияДозировки = "Не указана единица измерения дозировки";
		private const string MESSAGE_НеУказаноТорговоеНаименование = "Не указано торговое наименование";
		private const string MESSAGE_НомерРегУдостоверения = "Не указан номер регистрационного удостоверения";
		private const string MESSAGE_ВладелецРегУдостоверения = "Не указан владелец регистрационного удостоверения";
		private const string MESSAGE_НеУказанаСтранаПроизводителя = "Не указана страна производителя";
		private const string MESSAGE_НеУказанПроизводитель = "Не указан производитель";
		private const string MESSAGE_НеУказаноНазваниеУпаковки = "Не указано название упаковки";

		// NH only
		public ЛекарственныйПрепарат4Контракт()
		{
		}

		/// <summary>
		/// Copies the dto field by field. Only the КодОКЕИ of the dosage unit is kept, and a null
		/// unit gives a null code. DrugTradeNameSid is not taken from the dto and stays null.
		/// </summary>
		public ЛекарственныйПрепарат4Контракт(ЛекарственныйПрепаратDto dto)
		{
			КодТН = dto.КодТН;
			КодМНН = dto.КодМНН;
			НаименованиеМНН = dto.НаименованиеМНН;
			ТорговоеНаименование = dto.ТорговоеНаименование;
			ЯвляетсяЖНВЛП = dto.ЯвляетсяЖНВЛП;
			ЛекарственнаяФорма = dto.ЛекарственнаяФорма;
			ЗначениеДозировки = dto.ЗначениеДозировки;
			НомерРегУдостоверения = dto.НомерРегУдостоверения;
			ВладелецРегУдостоверения = dto.ВладелецРегУдостоверения;
			Производитель = dto.Производитель;
			СтранаПроизводителя = dto.СтранаПроизводителя;
			НазваниеУпаковки = dto.НазваниеУпаковки;
			КолвоУпаковкиПервичное = dto.КолвоУпаковкиПервичное;
			КолвоУпаковкиВторичное = dto.КолвоУпаковкиВторичное;
			SumaryPackagingQuantity = dto.SumaryPackagingQuantity;
			КомплектностьУпаковки = dto.КомплектностьУпаковки;
			ПолнаяФормаДозировки = dto.ПолнаяФормаДозировки;
			ДатаОбновленияРегУдостоверения = dto.ДатаОбновленияРегУдостоверения;
			ВнешнийКодМНН = dto.ВнешнийКодМНН;
			ВнешнийКодТН = dto.ВнешнийКодТН;
			ПричинаИзмененияCode = dto.ПричинаИзмененияCode;
			ЕдиницаИзмеренияДозировкиКодОКЕИ = dto.ЕдиницаИзмеренияДозировки?.КодОКЕИ;
		}

		/// <summary>
		/// Runs the parameterless constructor first, then copies every field that AssignFrom
		/// handles, DrugTradeNameSid included.
		/// </summary>
		public ЛекарственныйПрепарат4Контракт(ЛекарственныйПрепарат4Контракт template) : this()
		{
			AssignFrom(template);
		}

		/// <summary>
		/// Casts the result of CloneWithoutId back to this type.
		/// </summary>
		public virtual ЛекарственныйПрепарат4Контракт CreateCopy()
		{
			return (ЛекарственныйПрепарат4Контракт)CloneWithoutId();
		}

		/// <summary>
		/// Prefers the МНН name. A null, empty or whitespace name falls back to the trade name,
		/// which may itself be null.
		/// </summary>
		public override string ToString()
		{
			if (string.IsNullOrWhiteSpace(НаименованиеМНН))
			{
				return ТорговоеНаименование;
			}

			return НаименованиеМНН;
		}

		public virtual long? DrugTradeNameSid { get; set; }

		// поля, присутствующие в базовом классе

		// ItemQ1 или ItemQ3
		public virtual string КодМНН { get; set; }

		// в ItemRaw списывается с ItemQ1
		public virtual string ВнешнийКодМНН { get; set; }

		// ItemQ0 или ItemQ2
		public virtual string КодТН { get; set; }

		// в ItemRaw списывается с ItemQ0
		public virtual string ВнешнийКодТН { get; set; }

		// в ItemRaw списывается с ItemQ1
		public virtual string НаименованиеМНН { get; set; }

		// в ItemRaw списывается с ItemQ0
		public virtual string ТорговоеНаименование { get; set; }

		// в ItemRaw списывается с ItemQ1
		public virtual bool ЯвляетсяЖНВЛП { get; set; }

		// в ItemRaw списывается с ItemQ1
		public virtual string ЛекарственнаяФорма { get; set; }

		public virtual decimal ЗначениеДозировки { get; set; }

		public virtual string НомерРегУдостоверения { get; set; }

		public virtual string ВладелецРегУдостоверения { get; set; }

		public virtual string Производитель { get; set; }

		public virtual Страна СтранаПроизводителя { get; set; }

		public virtual string НазваниеУпаковки { get; set; }

		public virtual decimal КолвоУпаковкиПервичное { get; set; }

		public virtual int КолвоУпаковкиВторичное { get; set; }

		public virtual decimal? SumaryPackagingQuantity { get; set; }

		/// <summary>
		/// An explicit summary wins even when it differs from the product of the counts. With no
		/// summary, 10 and 3 give 30; with a summary of 25 and the same counts, the result is 25.
		/// </summary>
		public virtual decimal FinalPackagingQuantity =>
			SumaryPackagingQuantity ?? КолвоУпаковкиПервичное * КолвоУпаковкиВторичное;

		/// <summary>
		/// True only when a non-zero summary disagrees with the product of two non-zero counts.
		/// Summary 25 with 10 x 3 gives true, summary 30 gives false, and a zero primary or
		/// secondary count gives false.
		/// </summary>
		public virtual bool IsSumaryPackagingQuantityNeeded()
		{
			return SumaryPackagingQuantity != null && SumaryPackagingQuantity != 0 &&
					SumaryPackagingQuantity != КолвоУпаковкиПервичное * КолвоУпаковкиВторичное &&
					КолвоУпаковкиПервичное != 0 && КолвоУпаковкиВторичное != 0;
		}

		public virtual string ПолнаяФормаДозировки { get; set; }

		public virtual string КомплектностьУпаковки { get; set; }

		//заменили коды ОКЕИ с ЕдиницаИзмерения на строку
		public virtual string ЕдиницаИзмеренияДозировкиКодОКЕИ { get; set; }

		public virtual DateTime? ДатаОбновленияРегУдостоверения { get; set; }

		//Для совместимости, копия старого признака "ЗагруженоИзСправочникаЕИС"
		public virtual bool ЗагруженоИзСправочникаЕИС => !string.IsNullOrEmpty(ВнешнийКодМНН);

		public virtual string ПричинаИзмененияCode { get; set; }
		
		public virtual string GetУпаковкаInfo()
		{
			return GetУпаковкаInfo(" ");
		}

		/// <summary>
		/// string.Join turns a null package name into an empty part and keeps empty parts. So a
		/// zero quantity with package name "Box" yields "Box " with a trailing separator.
		/// </summary>
		public virtual string GetУпаковкаInfo(string separator)
		{
			return string.Join(separator, НазваниеУпаковки, PrintКоличество());
		}

		public virtual string PrintКоличество()
		{
			// A zero total, for example no summary and a zero count, prints nothing.
			if (FinalPackagingQuantity == 0)
			{
				return string.Empty;
			}

			// With no summary, or one equal to the product, only the counts are shown. G29 drops
			// trailing decimal zeros, so 10.50 and 3 print as "10.5 X 3".
			if (SumaryPackagingQuantity == null ||
				КолвоУпаковкиПервичное * КолвоУпаковкиВторичное == SumaryPackagingQuantity.Value)
			{
				return $"{КолвоУпаковкиПервичное:G29} X {КолвоУпаковкиВторичное}";
			}

			// A differing summary comes first, with the counts in brackets: summary 25 with 10 and
			// 3 gives "25 ( 10 X 3)".
			return $"{SumaryPackagingQuantity.Value:G29} ( {КолвоУпаковкиПервичное:G29} X {КолвоУпаковкиВторичное})";
		}

		/// <summary>
		/// Collects every missing field rather than stopping at the first. Strings count as missing
		/// when null, empty or whitespace; the country counts as missing only when null.
		/// </summary>
		public virtual ValidationResult Validate()
		{
			var result = new ValidationResult();
			const ValidationResult.ErrorType errorType = ValidationResult.ErrorType.Error;
			if (string.IsNullOrWhiteSpace(ТорговоеНаименование))
			{
				result.AddItem(0, MESSAGE_НеУказаноТорговоеНаименование, errorType);
			}

			if (string.IsNullOrWhiteSpace(НомерРегУдостоверения))
			{
				result.AddItem(0, MESSAGE_НомерРегУдостоверения, errorType);
			}

			if (string.IsNullOrWhiteSpace(ВладелецРегУдостоверения))
			{
				result.AddItem(0, MESSAGE_ВладелецРегУдостоверения, errorType);
			}

			if (СтранаПроизводителя == null)
			{
				result.AddItem(0, MESSAGE_НеУказанаСтранаПроизводителя, errorType);
			}

			if (string.IsNullOrWhiteSpace(Производитель))
			{
				result.AddItem(0, MESSAGE_НеУказанПроизводитель, errorType);
			}

			if (string.IsNullOrWhiteSpace(НазваниеУпаковки))
			{
				result.AddItem(0, MESSAGE_НеУказаноНазваниеУпаковки, errorType);
			}

			return result;
		}

		public virtual ValidationResult ValidateForЭкспортКонтракта()
		{
			var result = new ValidationResult();
			if (СтранаПроизводителя == null)
			{
				result.AddItem(0, MESSAGE_НеУказанаСтранаПроизводителя, ValidationResult.ErrorType.Warning);
			}

			//Для ЕИС - Предупреждение
			if (ЗагруженоИзСправочникаЕИС)
			{
				// Products with an external МНН code return here, so the only check that applies
				// to them is the country warning.
				return result;
			}

			if (string.IsNullOrEmpty(ЕдиницаИзмеренияДозировкиКодОКЕИ))
			{
				result.AddItem(0, MESSAGE_ЕдиницаИзмеренияДозировки, ValidationResult.ErrorType.Warning);
			}

			return result;
		}

		/// <summary>
		/// Overwrites each listed field with the template's value, DrugTradeNameSid included. The
		/// country is assigned by reference.
		/// </summary>
		public virtual void AssignFrom(ЛекарственныйПрепарат4Контракт template)
		{
			КодТН = template.КодТН;
			КодМНН = template.КодМНН;
			НаименованиеМНН = template.НаименованиеМНН;
			ТорговоеНаименование = template.ТорговоеНаименование;
			ЯвляетсяЖНВЛП = template.ЯвляетсяЖНВЛП;
			ЛекарственнаяФорма = template.ЛекарственнаяФорма;
			ЗначениеДозировки = template.ЗначениеДозировки;
			НомерРегУдостоверения = template.НомерРегУдостоверения;
			ВладелецРегУдостоверения = template.ВладелецРегУдостоверения;
			Производитель = template.Производитель;
			СтранаПроизводителя = template.СтранаПроизводителя;
			НазваниеУпаковки = template.НазваниеУпаковки;
			КолвоУпаковкиПервичное = template.КолвоУпаковкиПервичное;
			КолвоУпаковкиВторичное = template.КолвоУпаковкиВторичное;
			SumaryPackagingQuantity = template.SumaryPackagingQuantity;
			КомплектностьУпаковки = template.КомплектностьУпаковки;
			ПолнаяФормаДозировки = template.ПолнаяФормаДозировки;
			ДатаОбновленияРегУдостоверения = template.ДатаОбновленияРегУдостоверения;
			ВнешнийКодМНН = template.ВнешнийКодМНН;
			ВнешнийКодТН = template.ВнешнийКодТН;
			ПричинаИзмененияCode = template.ПричинаИзмененияCode;
			ЕдиницаИзмеренияДозировкиКодОКЕИ = template.ЕдиницаИзмеренияДозировкиКодОКЕИ;
			DrugTradeNameSid = template.DrugTradeNameSid;
		}

		/// <summary>
		/// True when no data field is set. DrugTradeNameSid and ПричинаИзмененияCode are not
		/// checked, and the unit code counts as unset when empty as well as when null.
		/// </summary>
		public virtual bool IsEmpty()
		{
			return КодТН == null && КодМНН == null && НаименованиеМНН == null && ТорговоеНаименование == null
					&& ЯвляетсяЖНВЛП == false && ЛекарственнаяФорма == null && ЗначениеДозировки == 0 && НомерРегУдостоверения == null
					&& ВладелецРегУдостоверения == null && Производитель == null && СтранаПроизводителя == null
					&& НазваниеУпаковки == null && КолвоУпаковкиПервичное == 0 && КолвоУпаковкиВторичное == 0
					&& SumaryPackagingQuantity == null
					&& КомплектностьУпаковки == null && ПолнаяФормаДозировки == null
					&& String.IsNullOrEmpty(ЕдиницаИзмеренияДозировкиКодОКЕИ)
					&& ДатаОбновленияРегУдостоверения == null
					&& ВнешнийКодМНН == null
					&& ВнешнийКодТН == null;
		}

		/// <summary>
		/// Runs lazily, so the collection is read only when the result is enumerated. It yields at
		/// most one item, carrying the caller's error type.
		/// </summary>
		[ItemNotNull]
		public static IEnumerable<ValidationResult.ValidationResultItem> ValidateМннCompatibility(
			[NotNull] [ItemNotNull] ICollection<ЛекарственныйПрепарат4Контракт> лекарственныеПрепараты,
			ValidationResult.ErrorType errorType = ValidationResult.ErrorType.Error)
		{
			// Only products with an external МНН code are counted. Codes A, A and B among them
			// give two distinct values and yield the item, while A, A plus a product without a
			// code yields nothing.
			if (лекарственныеПрепараты.Where(x => x.ЗагруженоИзСправочникаЕИС).DistinctBy(x => x.ВнешнийКодМНН).Count() > 1)
			{
				yield return new ValidationResult.ValidationResultItem
				{
					ErrorType = errorType,
					Message = "Лекарственные препараты одной позиции имеют разный внешний код МНН"
				};
			}
		}
	}
}
