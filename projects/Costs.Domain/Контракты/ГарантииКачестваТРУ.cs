/*
 * Holds the quality-guarantee terms for goods, works and services and checks them. The guarantee
 * term is either a date range (СрокС to СрокДо) or free text, and a non-blank СрокТекстом switches
 * both validation and ToString to the text form. Validate reports missing or inconsistent terms as
 * errors, or as warnings when the purpose is ExportToEis, while the checks on the kind of security
 * are always warnings. IsEmpty, and the IsNullOrEmpty extension that also treats null as empty,
 * tell whether anything was entered at all.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Параметры гарантии качества ТРУ
	/// </summary>
	public class ГарантииКачестваТРУ : IValidable, ICopyFactory<ГарантииКачестваТРУ>
	{
		/// <summary>
		/// Дата начала гарантии качества
		/// </summary>
		public virtual DateTime? СрокС
		{
			get;
			set;
		}

		/// <summary>
		/// Дата окончания гарантии качества
		/// </summary>
		public virtual DateTime? СрокДо
		{
			get;
			set;
		}

		/// <summary>
		/// Срок гарантии текстом
		/// </summary>
		public virtual string СрокТекстом
		{
			get;
			set;
		}

		/// <summary>
		/// Использовать для указания срока гарантии СрокТекстом
		/// </summary>
		public virtual bool ИспользуетсяСрокТекстом
		{
			// Derived only from the text. When it is set, the stored dates are kept but no longer
			// validated or shown.
			get { return !string.IsNullOrWhiteSpace(this.СрокТекстом); }
		}

		/// <summary>
		/// Требования к гарантийному обслуживанию товара
		/// </summary>
		public virtual string ТребованияКГарантийномуОбслуживаниюТовара
		{
			get;
			set;
		}

		/// <summary>
		/// Требования к гарантии производителя товара, работ
		/// </summary>
		public virtual string ТребованияКГарантииПроизводителяТовара
		{
			get;
			set;
		}

		/// <summary>
		/// Требуется обеспечение исполнения обязательств
		/// </summary>
		public virtual bool? ТребуетсяОбеспечениеИсполненияОбязательств
		{
			get;
			set;
		}

		/// <summary>
		/// Реестровый номер ЕРБГ
		/// </summary>
		public virtual string РеестровыйНомерБГ
		{
			get;
			set;
		}

		/// <summary>
		/// Сумма обеспечения гарантии
		/// </summary>
		public virtual decimal? СуммаОбеспечения
		{
			get;
			set;
		}

		/// <summary>
		/// Вид обеспечения гарантии
		/// </summary>
		public virtual ВидОбеспеченияГарантии? ВидОбеспечения
		{
			get;
			set;
		}

		/// <inheritdoc />
		[NotNull]
		public virtual ValidationResult Validate()
		{
			// The parameterless overload validates for the form, so missing terms stay errors
			// rather than warnings.
			return Validate(Domain.ValidationPurpose.FormValidation);
		}

		[NotNull]
		public virtual ValidationResult Validate([NotNull] Domain.ValidationPurpose validationPurpose)
		{
			var result = new ValidationResult();

			// This local function captures result and validationPurpose, and lowers the severity
			// to Warning only for ExportToEis.
			void AddValidationItem([NotNull] string s)
				=> result.AddItem(s,
				                  validationPurpose == ValidationPurpose.ExportToEis
					                  ? ValidationResult.ErrorType.Warning
					                  : ValidationResult.ErrorType.Error);

			if (!this.ИспользуетсяСрокТекстом)
			{
				// A lifted comparison of nullable dates is false when either date is null. It
				// fires only when both are set and the end comes first, for example a start in May
				// and an end in April.
				if (this.СрокДо < this.СрокС)
					AddValidationItem("Дата, до которой предоставляется гарантия, меньше чем дата, с которой предоставляется гарантия");

				// If exactly one date is set, both are requested. If neither is set, only the
				// general "specify the term" message is added, not both messages.
				if (this.СрокДо.HasValue != this.СрокС.HasValue)
					AddValidationItem("Укажите дату начала и окончания срока предоставления гарантии");
				else if (!this.СрокДо.HasValue && !this.СрокС.HasValue)
					AddValidationItem("Укажите срок предоставления гарантии");
			}

			// Added with AddWarning directly, so this stays a warning for every purpose.
			if (this.ВидОбеспечения == ВидОбеспеченияГарантии.БанковскаяГарантия &&
			    string.IsNullOrEmpty(this.РеестровыйНомерБГ))
				result.AddWarning("Для выбранного вида обеспечения гарантии должен быть введен реестровый номер гарантии");

			if (this.ВидОбеспечения == ВидОбеспеченияГарантии.ВнесениеДенежныхСредств && !this.СуммаОбеспечения.HasValue)
				result.AddWarning("Для выбранного вида обеспечения гарантии должна быть введена сумма обеспечения");

			// This is checked whether the term is given as dates or as text.
			if (this.ТребованияКГарантийномуОбслуживаниюТовара.IsNullOrEmpty())
				AddValidationItem("Нужно заполнить требования к гарантийному обслуживанию товара");

			return result;
		}

		[NotNull]
		public virtual ГарантииКачестваТРУ CreateCopy()
		{
			// Shallow member-wise copy. Every member is a string or a nullable value type.
			return (ГарантииКачестваТРУ) this.MemberwiseClone();
		}

		/// <summary>Returns a string that represents the current object.</summary>
		public override string ToString()
		{
			// The "d" short-date format renders a null date as an empty string.
			return !this.ИспользуетсяСрокТекстом
				       ? $"Гарантии качества ТРУ даны на период с {this.СрокС:d} до {this.СрокДо:d}: {this.ТребованияКГарантийномуОбслуживаниюТовара}"
				       : $"Гарантии качества ТРУ даны на период {this.СрокТекстом}: {this.ТребованияКГарантийномуОбслуживаниюТовара}";
		}

		public bool IsEmpty
		{
			get
			{
				// Any entered value makes the object non-empty, with three exceptions: a security
				// amount of 0, a false security flag, and whitespace-only term text all count as
				// empty. Reference fields count once they are non-null, even if they hold an empty
				// string.
				if (this.ВидОбеспечения.HasValue)
					return false;
				if (this.РеестровыйНомерБГ != null)
					return false;
				if (this.СрокДо.HasValue)
					return false;
				if (this.СрокС.HasValue)
					return false;
				if (this.ИспользуетсяСрокТекстом)
					return false;
				if (this.СуммаОбеспечения.HasValue &&
				    this.СуммаОбеспечения != 0)
					return false;
				if (this.ТребованияКГарантииПроизводителяТовара != null)
					return false;
				if (this.ТребованияКГарантийномуОбслуживаниюТовара != null)
					return false;
				if (this.ТребуетсяОбеспечениеИсполненияОбязательств.GetValueOrDefault())
					return false;
				return true;
			}
		}
	}

	public static class ГарантияКачестваТРУExtension
	{
		public static bool IsNullOrEmpty(this ГарантииКачестваТРУ гарантия)
		{
			// Null-safe: a null guarantee counts as empty, so callers need no separate null check.
			return гарантия == null || гарантия.IsEmpty;
		}
	}
}
