/*
 * A contract execution stage with an optional SID, external id, name and start and end dates. The
 * ==, != and Equals members compare only the two dates, ignoring SID and name, and GetHashCode
 * follows them. IsSameЭтап prefers SIDs when both are set. Other members format the dates as text,
 * check their order, generate an external id once, and build a compact code string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
	public class ЭтапИсполненияВКонтракте : VersionedEntityImpl, ICopyFactory<ЭтапИсполненияВКонтракте>, IValidable
	{
		public virtual long? SID { get; set; }

		public virtual string ExternalSid { get; set; }

		public virtual string НаименованиеЭтапа { get; set; }

		public virtual DateTime? StartDate { get; set; }

		public virtual DateTime? EndDate { get; set; }

		public ЭтапИсполненияВКонтракте()
		{
		}

		public virtual ЭтапИсполненияВКонтракте CreateCopy()
		{
			return (ЭтапИсполненияВКонтракте)CloneWithoutId();
		}

		public override string ToString()
		{
			// Missing dates become empty parts, e.g. start only gives "01.02.2023 - " in a Russian
			// culture.
			return FirstPartAsString() + " - " + SecondPartAsString();
		}

		/// <summary>
		/// A stage as reports show it: its name, then its dates as ToString gives them.
		/// </summary>
		public static string FormatЭтап(DateTime? startDate, DateTime? endDate, string наименование)
		{
			var dates = new ЭтапИсполненияВКонтракте { StartDate = startDate, EndDate = endDate }.ToString();
			// E.g. name "Этап 1" gives "Этап 1 (01.02.2023 - 31.03.2023)"; a blank name gives the
			// dates alone.
			return string.IsNullOrWhiteSpace(наименование) ? dates : наименование + " (" + dates + ")";
		}

		private string FirstPartAsString()
		{
			if (StartDate.HasValue)
			{
				return StartDate.Value.ToString("d", CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		private string SecondPartAsString()
		{
			if (EndDate.HasValue)
			{
				return EndDate.Value.ToString("d", CultureInfo.CurrentCulture);
			}
			return string.Empty;
		}

		public virtual ValidationResult Validate()
		{
			ValidationResult validationResult = new ValidationResult();
			// Missing dates are not reported here; only a start after the end is an error.
			if (!IsReversed())
			{
				return validationResult;
			}
			if (StartDate.HasValue && EndDate.HasValue)
			{
				validationResult.AddError("Начало этапа не может быть позднее конца этапа ( {0:dd.MM.yyyy} - {1:dd.MM.yyyy} )", new object[2] { StartDate.Value, EndDate.Value });
			}
			return validationResult;
		}

		/// <summary>
		/// Valid means both dates are set and start is not after end; equal dates pass.
		/// </summary>
		public virtual bool IsValid()
		{
			if (!IsReversed())
			{
				return HasValue();
			}
			return false;
		}

		private bool IsReversed()
		{
			DateTime? startDate = StartDate;
			DateTime? endDate = EndDate;
			// With either date missing, the order counts as not reversed.
			if (startDate.HasValue && endDate.HasValue)
			{
				return startDate.GetValueOrDefault() > endDate.GetValueOrDefault();
			}
			return false;
		}

		private bool HasValue()
		{
			if (StartDate.HasValue)
			{
				return EndDate.HasValue;
			}
			return false;
		}

		/// <summary>
		/// The same stage: by SID when both have one, else by equal start and end dates.
		/// </summary>
		public static bool IsSameЭтап((long? SID, DateTime? EndDate, DateTime? StartDate) этап1, (long? SID, DateTime? EndDate, DateTime? StartDate) этап2)
		{
			if (этап1.SID.HasValue && этап2.SID.HasValue)
				return этап1.SID == этап2.SID;
			// If only one side has a SID, the dates decide.
			return этап1.StartDate == этап2.StartDate && этап1.EndDate == этап2.EndDate;
		}

		/// <summary>
		/// Dates only: two nulls match, present values must be equal, and a null operand acts like
		/// a stage with no dates.
		/// </summary>
		public static bool operator ==(ЭтапИсполненияВКонтракте этап1, ЭтапИсполненияВКонтракте этап2)
		{
			DateTime? startDate = этап1?.StartDate;
			DateTime? startDate2 = этап2?.StartDate;
			if (startDate.HasValue == startDate2.HasValue && (!startDate.HasValue || startDate.GetValueOrDefault() == startDate2.GetValueOrDefault()))
			{
				DateTime? endDate = этап1?.EndDate;
				startDate = этап2?.EndDate;
				if (endDate.HasValue != startDate.HasValue)
				{
					return false;
				}
				if (!endDate.HasValue)
				{
					return true;
				}
				return endDate.GetValueOrDefault() == startDate.GetValueOrDefault();
			}
			return false;
		}

		/// <summary>
		/// The exact negation of ==, branch by branch.
		/// </summary>
		public static bool operator !=(ЭтапИсполненияВКонтракте этап1, ЭтапИсполненияВКонтракте этап2)
		{
			DateTime? startDate = этап1?.StartDate;
			DateTime? startDate2 = этап2?.StartDate;
			if (!(startDate.HasValue != startDate2.HasValue || (startDate.HasValue && startDate.GetValueOrDefault() != startDate2.GetValueOrDefault())))
			{
				DateTime? endDate = этап1?.EndDate;
				startDate = этап2?.EndDate;
				if (endDate.HasValue != startDate.HasValue)
				{
					return true;
				}
				if (!endDate.HasValue)
				{
					return false;
				}
				return endDate.GetValueOrDefault() != startDate.GetValueOrDefault();
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			// Delegates to ==, so the same date-only rule applies.
			return this == (ЭтапИсполненияВКонтракте)obj;
		}

		/// <summary>
		/// The hash is built from the start and end dates, matching equality, so stages with equal
		/// dates hash the same.
		/// </summary>
		public override int GetHashCode()
		{
			return unchecked((StartDate.GetHashCode() * 397) ^ EndDate.GetHashCode());
		}

		public virtual void EnsureExternalSid()
		{
			// An existing ExternalSid is kept, so the value is set only once.
			if (string.IsNullOrEmpty(ExternalSid))
			{
				ExternalSid = GenerateUniqueString();
			}
		}

		private string GenerateUniqueString()
		{
			// Two random 8.3 file names without dots give 24 characters; the first 12 are grouped
			// as "p-xxxx-xxxx-xxxx".
			string text = (Path.GetRandomFileName() + Path.GetRandomFileName()).Replace(".", "");
			return "p-" + text.Substring(0, 4) + "-" + text.Substring(4, 4) + "-" + text.Substring(8, 4);
		}

		public virtual string ToCode()
		{
			// E.g. 1 Feb to 31 Mar 2023 gives "20230201|20230331".
			List<string> list = new List<string>
			{
				CodeDate(StartDate),
				CodeDate(EndDate)
			};
			return string.Join("|", list);
		}

		private string CodeDate(DateTime? date)
		{
			if (!date.HasValue)
			{
				// An absent date is written as the literal pattern text.
				return "yyyyMMdd";
			}
			return date.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}
	}
}
