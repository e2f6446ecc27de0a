/*
 * Holds a contract's warranty terms and checks them. The warranty period is either free text in
 * СрокТекстом or a СрокС–СрокДо date range, alongside security type, amount and registry number.
 * The severity of Validate's period and service-requirement findings depends on the purpose:
 * errors for ValidationPurpose.ExportToEis, warnings otherwise, while the two security checks
 * always warn. IsEmpty, and the null-tolerant IsNullOrEmpty extension, let callers treat an unset
 * object like a missing one.
 */
using System;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
    public class ГарантииКачестваТРУ : IValidable, ICopyFactory<ГарантииКачестваТРУ>
    {
        public virtual DateTime? СрокС { get; set; }
        public virtual DateTime? СрокДо { get; set; }
        public virtual string СрокТекстом { get; set; }
        /// <summary>
        /// Any non-whitespace text switches to text mode: Validate then skips every date check, and
        /// ToString prints the text instead of the dates.
        /// </summary>
        public virtual bool ИспользуетсяСрокТекстом => !string.IsNullOrWhiteSpace(СрокТекстом);
        public virtual string ТребованияКГарантийномуОбслуживаниюТовара { get; set; }
        public virtual string ТребованияКГарантииПроизводителяТовара { get; set; }
        public virtual bool? ТребуетсяОбеспечениеИсполненияОбязательств { get; set; }
        public virtual string РеестровыйНомерБГ { get; set; }
        #region Поля, влияющие на множественность

        public virtual decimal? СуммаОбеспечения { get; set; }
        public virtual ВидОбеспеченияГарантии? ВидОбеспечения { get; set; }

        #endregion

        #region Валидация

        public virtual ValidationResult Validate()
        {
            // Validates for the form, so every finding from AddValidationItem comes out as a
            // warning.
            return Validate(ValidationPurpose.FormValidation);
        }

        public virtual ValidationResult Validate(ValidationPurpose validationPurpose)
        {
            var result = new ValidationResult();
            // Only ExportToEis turns these findings into errors; every other purpose gives
            // warnings.
            void AddValidationItem(string s)
            {
                result.AddItem(s, validationPurpose == ValidationPurpose.ExportToEis ?
                    ValidationResult.ErrorType.Error : ValidationResult.ErrorType.Warning);
            }

            if (!ИспользуетсяСрокТекстом)
            {
                // A lifted comparison is false when either date is null, so this fires only for
                // two reversed dates, e.g. С = 10.03 and До = 01.03.
                if (СрокДо < СрокС) AddValidationItem("Дата, до которой предоставляется гарантия, меньше чем дата, с которой предоставляется гарантия");
                // The inequality of null tests is an exclusive or: exactly one date set asks for
                // both, neither set asks for a period, and both set adds nothing here.
                if ((СрокДо == null) != (СрокС == null)) AddValidationItem("Укажите дату начала и окончания срока предоставления гарантии");
                else if (СрокДо == null && СрокС == null) AddValidationItem("Укажите срок предоставления гарантии");
            }

            // Only a null or "" number triggers this; a whitespace-only number passes.
            if (ВидОбеспечения == ВидОбеспеченияГарантии.БанковскаяГарантия && string.IsNullOrEmpty(РеестровыйНомерБГ))
            {
                result.AddWarning(
                    "Для выбранного вида обеспечения гарантии должен быть введен реестровый номер гарантии");
            }

            // Only a null amount is flagged; an amount of 0 passes.
            if (ВидОбеспечения.GetValueOrDefault() == ВидОбеспеченияГарантии.ВнесениеДенежныхСредств && СуммаОбеспечения == null)
            {
                result.AddWarning(
                    "Для выбранного вида обеспечения гарантии должна быть введена сумма обеспечения");
            }

            // Checked in both period modes, with severity taken from the purpose.
            if (ТребованияКГарантийномуОбслуживаниюТовара.IsNullOrEmpty())
            {
                AddValidationItem("Нужно заполнить требования к гарантийному обслуживанию товара");
            }

            return result;
        }

        #endregion

        public virtual ГарантииКачестваТРУ CreateCopy()
        {
            // A shallow field copy; every property here is a value type or a string.
            return (ГарантииКачестваТРУ) MemberwiseClone();
        }

        public override string ToString()
        {
            // The :d format uses the current culture's short date, and a null date prints as
            // nothing.
            return ИспользуетсяСрокТекстом
                ? $"Гарантии качества ТРУ даны на период {СрокТекстом}: {ТребованияКГарантийномуОбслуживаниюТовара}"
                : $"Гарантии качества ТРУ даны на период с {СрокС:d} до {СрокДо:d}: {ТребованияКГарантийномуОбслуживаниюТовара}";
        }

        /// <summary>
        /// A zero amount counts as empty, and so does a false or null security flag. The strings
        /// must be exactly null: "" in РеестровыйНомерБГ makes the object non-empty, while a
        /// whitespace-only СрокТекстом still counts as empty.
        /// </summary>
        public bool IsEmpty => ВидОбеспечения == null
                               && РеестровыйНомерБГ == null
                               && СрокДо == null
                               && СрокС == null
                               && !ИспользуетсяСрокТекстом
                               && (СуммаОбеспечения == null || СуммаОбеспечения == 0)
                               && ТребованияКГарантииПроизводителяТовара == null
                               && ТребованияКГарантийномуОбслуживаниюТовара == null
                               && ТребуетсяОбеспечениеИсполненияОбязательств != true;
    }

    public static class ГарантияКачестваТРУExtension
    {
        public static bool IsNullOrEmpty(this ГарантииКачестваТРУ гарантия)
        {
            return гарантия == null || гарантия.IsEmpty;
        }
    }
}
