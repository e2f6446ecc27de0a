/*
 * Describes one execution stage of a purchase by a start and an end. Each is given either as a
 * date or as a day offset with a day type, and the start may also be the conclusion date. ToString
 * renders start and end joined by a dash, Validate and IsValid check order and completeness, and
 * ToCode packs the compared fields into one pipe-separated string. ==, != and Equals compare the
 * same eight fields and leave out the identifiers and the receipt code.
 */
using System;
using System.Globalization;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// 1130124732722
	/// </summary>
	public class ЭтапИсполненияЗакупки : VersionedEntityImpl, ICopyFactory<ЭтапИсполненияЗакупки>, IValidable
	{
		public virtual long? SID { get; set; }
		public virtual string ExternalSid { get; set; }
		public virtual ПланыОплат.КодПоступленияСредств? КодПоступления { get; set; }

		public virtual DateTime? StartDate { get; set; }

		public virtual ТипДней? StartDateOffsetType { get; set; }

		public virtual int? StartDateOffset { get; set; }

		public virtual DateTime? EndDate { get; set; }

		public virtual ТипДней? EndDateOffsetType { get; set; }

		public virtual int? EndDateOffset { get; set; }

		public virtual bool IsFromConclusionDate { get; set; }


		public virtual bool isNotEarlierConclusionDate { get; set; }

		public ЭтапИсполненияЗакупки()
		{
		}

		public virtual ЭтапИсполненияЗакупки CreateCopy()
		{
			return (ЭтапИсполненияЗакупки)CloneWithoutId();
		}


		public override string ToString()
		{
			return $"{FirstPartAsString()} - {SecondPartAsString()}";
		}

		private string FirstPartAsString()
		{
			// A date takes priority over an offset, and an offset over the conclusion-date flag.
			// With none set the part is empty, so a blank stage prints as " - ".
			if (StartDate.HasValue)
				return StartDate.Value.ToString("d", CultureInfo.CurrentCulture);
			if (StartDateOffset.HasValue)
				return $"{StartDateOffset.Value}{(StartDateOffsetType.HasValue ? GetOffsetTypeString(StartDateOffsetType, StartDateOffset.Value) + GetDaysString(StartDateOffset.Value) : string.Empty)}";
			if (IsFromConclusionDate)
				return "дата заключения";
			return string.Empty;
		}

		private string SecondPartAsString()
		{
			if (EndDate.HasValue)
				return EndDate.Value.ToString("d", CultureInfo.CurrentCulture);
			if (EndDateOffset.HasValue)
				return $"{EndDateOffset.Value}{(EndDateOffsetType.HasValue ? GetOffsetTypeString(EndDateOffsetType, EndDateOffset.Value) + GetDaysString(EndDateOffset.Value) : string.Empty)}";
			return string.Empty;
		}

		private string GetOffsetTypeString(ТипДней? типДней, int number)
		{
			switch (типДней)
			{
				case ТипДней.Календарные:
					// Passes three forms of the word and the count to Склонение. An unset or other
					// day type adds no text.
					return $" {"календарный".Склонение("календарных", "календарных", number)}";
				case ТипДней.Рабочие:
					return $" {"рабочий".Склонение("рабочих", "рабочих", number)}";
				default:
					return string.Empty;
			}
		}

		private string GetDaysString(int number)
		{
			return $" {"день".Склонение("дня", "дней", number)}";
		}

		public virtual ValidationResult Validate()
		{
			var result = new ValidationResult();
			if (IsReversed())
			{
				if (StartDate.HasValue && EndDate.HasValue)
					result.AddError(
						"Начало этапа не может быть позднее конца этапа ( {0:dd.MM.yyyy} - {1:dd.MM.yyyy} )",
						StartDate.Value,
						EndDate.Value);
				else if (StartDateOffset.HasValue && EndDateOffset.HasValue)
					result.AddError(
						"Начало этапа не может быть позднее конца этапа ( {0} - {1} )",
						StartDateOffset.Value,
						EndDateOffset.Value);
			}

			return result;
		}

		/// <summary>Заполнен ли этап</summary>
		public virtual bool IsValid()
		{
			return !IsReversed() && HasValue();
		}

		private bool IsReversed()
		{
			// Comparisons of nullable values are false when either side is null, so a missing
			// start or end never counts as reversed. For example, a start offset of 10 with an end
			// offset of 5 does count.
			if (StartDate > EndDate)
				return true;
			if (StartDateOffset > EndDateOffset)
				return true;
			return false;
		}

		private bool HasValue()
		{
			// If the start has neither a date nor the conclusion-date flag, or the end has no
			// date, the stage must carry both offsets and both day types instead. For example, a
			// start date with no end date is incomplete unless all four offset fields are set.
			if ((!StartDate.HasValue && !IsFromConclusionDate) || !EndDate.HasValue)
				return StartDateOffset.HasValue
					&& EndDateOffset.HasValue
					&& StartDateOffsetType.HasValue
					&& EndDateOffsetType.HasValue;
			return true;
		}

		public static bool operator ==(ЭтапИсполненияЗакупки этап1, ЭтапИсполненияЗакупки этап2)
		{
			// Null-conditional access makes a null stage read every field as null. Two null stages
			// are equal, while a null and a non-null stage differ at least on the two bool flags.
			if (этап1?.StartDate == этап2?.StartDate)
				if (этап1?.EndDate == этап2?.EndDate)
					if (этап1?.StartDateOffset == этап2?.StartDateOffset)
						if (этап1?.EndDateOffset == этап2?.EndDateOffset)
							if (этап1?.StartDateOffsetType == этап2?.StartDateOffsetType)
								if (этап1?.EndDateOffsetType == этап2?.EndDateOffsetType)
									if (этап1?.IsFromConclusionDate == этап2?.IsFromConclusionDate)
										if (этап1?.isNotEarlierConclusionDate == этап2?.isNotEarlierConclusionDate)
											return true;
			return false;
		}

		public static bool operator !=(ЭтапИсполненияЗакупки этап1, ЭтапИсполненияЗакупки этап2)
		{
			// Checks the same eight fields as ==, so the two operators always give opposite
			// results.
			if (этап1?.StartDate != этап2?.StartDate)
				return true;
			if (этап1?.EndDate != этап2?.EndDate)
				return true;
			if (этап1?.StartDateOffset != этап2?.StartDateOffset)
				return true;
			if (этап1?.EndDateOffset != этап2?.EndDateOffset)
				return true;
			if (этап1?.StartDateOffsetType != этап2?.StartDateOffsetType)
				return true;
			if (этап1?.EndDateOffsetType != этап2?.EndDateOffsetType)
				return true;
			if (этап1?.IsFromConclusionDate != этап2?.IsFromConclusionDate)
				return true;
			if (этап1?.isNotEarlierConclusionDate != этап2?.isNotEarlierConclusionDate)
				return true;
			return false;
		}

		public override bool Equals(object obj)
		{
			return this == (ЭтапИсполненияЗакупки)obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public virtual void EnsureExternalSid()
		{
			if (string.IsNullOrEmpty(ExternalSid))
				ExternalSid = GenerateUniqueString();
		}

		private string GenerateUniqueString()
		{
			// Path.GetRandomFileName returns eleven letters and digits plus a dot. Two calls with
			// the dots removed leave 22 characters, and the first 12 form p-xxxx-xxxx-xxxx.
			string chars = (System.IO.Path.GetRandomFileName()
							+ System.IO.Path.GetRandomFileName()).Replace(".", "");
			return "p-" + chars.Substring(0, 4) + "-" + chars.Substring(4, 4) + "-" + chars.Substring(8, 4);
		}

		/// <summary>
		/// Код для формирования правила кратного указанию в извещении.
		/// </summary>
		public virtual string ToCode()
		{
			// Example: offsets of 1 and 10 calendar days, no dates and both flags false give
			// yyyyMMdd|yyyyMMdd|1|10|c|c|f|f.
			return string.Join("|", new[]
			{
				CodeDate(StartDate), CodeDate(EndDate), CodeOffset(StartDateOffset), CodeOffset(EndDateOffset),
				CodeDayType(StartDateOffsetType), CodeDayType(EndDateOffsetType),
				CodeBool(IsFromConclusionDate), CodeBool(isNotEarlierConclusionDate)
			});
		}

		private string CodeBool(bool value)
		{
			return value ? "t" : "f";
		}

		private string CodeDayType(ТипДней? типДней)
		{
			switch (типДней)
			{
				case ТипДней.Календарные:
					return "c";
				case ТипДней.Рабочие:
					return "w";
				default:
					return "u";
			}
		}

		private string CodeOffset(int? i)
		{
			return i == null ? "0" : i.Value.ToString(CultureInfo.InvariantCulture);
		}

		private string CodeDate(DateTime? date)
		{
			// A missing date is written as the literal text yyyyMMdd, which no formatted date
			// equals. A missing offset becomes 0 and a missing day type becomes u.
			return date == null ? "yyyyMMdd" : date.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}
	}
}
