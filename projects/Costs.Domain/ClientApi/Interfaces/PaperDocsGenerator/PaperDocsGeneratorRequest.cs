/*
 * Describes a request to generate paper documents as received in JSON, and checks and normalizes
 * it in place. Validate runs every check in a fixed order and collects all messages in one
 * ValidationResult instead of stopping at the first failure, so a caller sees every problem at
 * once. It also overwrites Inn, Kpp and Customer with trimmed values, so those fields should be
 * read only after Validate has run. Enum fields are checked against their defined members and
 * numeric fields against inclusive ranges, and one cross-field rule ties the EedSupport product to
 * the payment terms listed in PaperDocsGeneratorRequestOptions.
 */
namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    using System;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;

    public sealed class PaperDocsGeneratorRequest : IValidable
    {
        /// <summary>
        /// Required.Always makes Newtonsoft.Json reject a payload where "inn" is missing or null;
        /// the empty default matters only for objects built in code.
        /// </summary>
        [JsonProperty("inn", Required = Required.Always)]
        public string Inn { get; set; } = string.Empty;

        [JsonProperty("kpp", Required = Required.Always)]
        public string Kpp { get; set; } = string.Empty;

        /// <summary>
        /// StringEnumConverter reads enum member names and by default also accepts integers, so an
        /// undefined number can land in these fields; ValidateEnum catches that.
        /// </summary>
        [JsonProperty("counterparty")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CounterpartyOption? Counterparty { get; set; }

        [JsonProperty("product")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ProductOption? Product { get; set; }

        [JsonProperty("law")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LawOption? Law { get; set; }

        [JsonProperty("paymentTerms")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentTermsOption? PaymentTerms { get; set; }

        [JsonProperty("signatory")]
        [JsonConverter(typeof(StringEnumConverter))]
        public SignatoryOption? Signatory { get; set; }

        [JsonProperty("workplaceCount")]
        public int? WorkplaceCount { get; set; }

        [JsonProperty("licenseDurationMonths")]
        public int? LicenseDurationMonths { get; set; }

        [JsonProperty("amount")]
        public decimal? Amount { get; set; }

        [JsonProperty("customer")]
        public string Customer { get; set; }

        [JsonProperty("payer")]
        public PaperDocsGeneratorPayerInfo Payer { get; set; } = new PaperDocsGeneratorPayerInfo();

        [JsonProperty("organizationInfo")]
        public PaperDocsGeneratorOrganizationInfo OrganizationInfo { get; set; } = new PaperDocsGeneratorOrganizationInfo();

        public ValidationResult Validate()
        {
            var result = new ValidationResult();

            // The normalized values are written back, so a padded " 1234567890 " is stored trimmed
            // even when other checks fail.
            this.Inn = NormalizeAndValidateInn(result, this.Inn);
            this.Kpp = NormalizeAndValidateKpp(result, this.Kpp);

            ValidateEnum(result, this.Counterparty, "Контрагент");
            ValidateEnum(result, this.Product, "Продукт");
            ValidateEnum(result, this.Law, "Закон");
            ValidateEnum(result, this.PaymentTerms, "Условия оплаты");
            ValidateEnum(result, this.Signatory, "Подписант");

            // For EedSupport the terms must be one of PaymentTermsForSupport. A null PaymentTerms
            // is not in that list, so leaving the terms unset is also an error here.
            if (this.Product == ProductOption.EedSupport &&
                !PaperDocsGeneratorRequestOptions.PaymentTermsForSupport.Contains(this.PaymentTerms))
            {
                // The message lists each allowed term by its Description text, joined with commas,
                // through GetDescription.
                var descriptionAvailableTermsForSupport = string.Join(", ", PaperDocsGeneratorRequestOptions.PaymentTermsForSupport.Select(PaperDocsGeneratorRequestOptions.GetDescription));
                result.AddError($"Для продукта '{PaperDocsGeneratorRequestOptions.GetDescription(this.Product)}' доступна только оплата: {descriptionAvailableTermsForSupport}.");
            }
                
            // Unset counts are allowed. Set ones must fall in the inclusive ranges, so 0 or 1000
            // workplaces fail while 1 and 999 pass.
            ValidateRange(result, this.WorkplaceCount, 1, 999, "Количество рабочих мест");
            ValidateRange(result, this.LicenseDurationMonths, 1, 60, "Срок лицензии (месяцев)");
            // Unlike the other numeric fields, Amount is required: ValidateAmount reports a
            // missing value as out of range.
            ValidateAmount(result, this.Amount);

            // Customer is only normalized, never rejected: a null becomes empty and surrounding
            // spaces are removed.
            this.Customer = this.Customer?.Trim() ?? string.Empty;

            return result;
        }

        private static string NormalizeAndValidateInn(ValidationResult result, string value)
        {
            // There is no early return, so a blank value collects this error and then the format
            // error below as well.
            if (string.IsNullOrWhiteSpace(value))
            {
                result.AddError("ИНН обязателен.");
            }

            var normalized = value.Trim();
            // The length and digit tests run first and short-circuit, so ИННChecker.IsValid is
            // called only for a ten-digit string.
            if (normalized.Length != 10 || !normalized.All(char.IsDigit) || !ИННChecker.IsValid(normalized))
            {
                result.AddError("ИНН должен состоять из 10 цифр и иметь корректную контрольную сумму.");
            }

            return normalized;
        }

        private static string NormalizeAndValidateKpp(ValidationResult result, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                result.AddError("КПП обязателен.");
            }

            var normalized = value.Trim();
            // char.IsLetterOrDigit admits letters as well as digits, so a value such as
            // "12345678A" passes.
            if (normalized.Length != 9 || !normalized.All(char.IsLetterOrDigit))
            {
                result.AddError("КПП должен состоять из 9 символов.");
            }

            return normalized;
        }

        private static void ValidateRange(ValidationResult result, int? actual, int min, int max, string argumentName)
        {
            if (!actual.HasValue)
            {
                return;
            }

            // Both bounds are inclusive. actual is known to have a value at this point.
            if (actual < min || actual > max)
            {
                result.AddError($"Неверное значение '{actual}' для поля {argumentName}. Значение должно быть в диапазоне [{min}; {max}].");
            }
        }

        private static void ValidateAmount(ValidationResult result, decimal? amount)
        {
            // A missing amount, one below 1000 or one above 999999.99 gets one error and returns,
            // so the decimal-places check runs only on in-range amounts.
            if (!amount.HasValue || amount < 1_000m || amount > 999_999.99m)
            {
                result.AddError("Сумма договора должна быть в диапазоне 1000.00-999999.99.");
                return;
            }

            // Rounding to two places changes only values with more precision. 1500.125 rounds to
            // 1500.13 and is rejected, while 1500.10 and 1500.100 equal their rounded form and
            // pass.
            if (decimal.Round(amount.Value, 2, MidpointRounding.AwayFromZero) != amount.Value)
            {
                result.AddError("Сумма договора должна иметь не более двух знаков после запятой.");
            }
        }

        private static void ValidateEnum<TEnum>(ValidationResult result, TEnum? value, string argumentName)
            where TEnum : struct, Enum
        {
            if (!value.HasValue)
            {
                return;
            }

            // A defined member passes. A number with no matching member, such as 42, adds an error
            // quoting that number.
            if (!Enum.IsDefined(typeof(TEnum), value))
            {
                result.AddError($"Неверное значение '{value}' для поля {argumentName}.");
            }
        }
    }
}
