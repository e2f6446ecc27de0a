/*
 * Checks the report breakdown for purchase records counted under indicators that must not share a
 * contract, returning one ValidationResult. Records are paired with their indicator, pooled across
 * a fixed set of indicators, grouped by record and reported when a group satisfies Several().
 * Indicators absent from the breakdown contribute nothing instead of failing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using static Costs.Tools.Core.ПоказательОтчетаСМП;

namespace Costs.Tools.Core
{
    public class CustomОтчетСМПValidator
    {
        /// <summary>
        /// Runs both duplicate checks and merges their errors; an empty result means no conflicts
        /// were found.
        /// </summary>
        public ValidationResult Validate(CustomОтчетСМПCalculator calculator)
        {
            var validationResult = new ValidationResult();
            validationResult.AddFromAnotherValidationResult(ValidateПовторыВСтроках_21_25(calculator));
            validationResult.AddFromAnotherValidationResult(ValidateПовторыВСтрока_22_5(calculator));

            return validationResult;
        }

        /// <summary>
        /// Pools records from six indicators; grouping uses the record type's equality, so each
        /// offending record yields one error listing every indicator it appeared under.
        /// </summary>
        private ValidationResult ValidateПовторыВСтроках_21_25(CustomОтчетСМПCalculator calculator)
        {
            var validationResult = new ValidationResult();
            var grouped = GetPairs(calculator, Оборона_2_1)
                .Concat(GetPairs(calculator, Кредиты_2_2))
                .Concat(GetPairs(calculator, ЕП_выгружаемый_2_3))
                .Concat(GetPairs(calculator, ЗакрытыйСпособ_2_5))
                .Concat(GetPairs(calculator, ЛпИМедизделия_2_6))
                .Concat(GetPairs(calculator, АтомнаяЭнергия_2_4))
                .GroupBy(x => x.Dto)
                .Where(x => x.Several());

            foreach (var group in grouped)
            {
                validationResult.AddError(CreateErrorMessage_ПовторВСтроках_21_25(group.Key, group.Select(x => x.Показатель)));
            }

            return validationResult;
        }

        /// <summary>
        /// The record is inserted through its string form, followed by one line per indicator
        /// description and a closing rule sentence.
        /// </summary>
        private string CreateErrorMessage_ПовторВСтроках_21_25(CustomОтчетСМПЗакупкаDto dto, IEnumerable<ПоказательОтчетаСМП> показатели)
        {
            var result = new StringBuilder();
            result.AppendLine("Контракт \"{0}\" присутствует в следующих строках:", dto);
            foreach (var item in показатели.WithEnumerable())
                result.AppendLine(" - {0};", item.GetDescription());
            result.Append("однако согласно ПП РФ №238 от 17.03.2015 г. повторный учет одного и того же контракта в этих строках не допускается");

            return result.ToString();
        }

        /// <summary>
        /// Same grouping as the six-indicator check, but only over the credit-services and SMP
        /// indicators, so a record in both produces an error.
        /// </summary>
        private ValidationResult ValidateПовторыВСтрока_22_5(CustomОтчетСМПCalculator calculator)
        {
            var validationResult = new ValidationResult();
            var grouped = GetPairs(calculator, Кредиты_2_2)
                .Concat(GetPairs(calculator, СМП_5))
                .GroupBy(x => x.Dto)
                .Where(x => x.Several());

            foreach (var group in grouped)
            {
                validationResult.AddError(CreateErrorMessage_ПовторВСтроках_22_5(group.Key, group.Select(x => x.Показатель)));
            }

            return validationResult;
        }

        private string CreateErrorMessage_ПовторВСтроках_22_5(CustomОтчетСМПЗакупкаDto dto, IEnumerable<ПоказательОтчетаСМП> показатели)
        {
            var result = new StringBuilder();
            result.AppendLine("Контракт \"{0}\" присутствует в следующих строках:", dto);
            foreach (var item in показатели.WithEnumerable())
                result.AppendLine(" - {0};", item.GetDescription());
            result.Append("однако cогласно ч. 1.2 ст. 30 44-ФЗ закупки услуг по предоставлению кредитов не учитываются в объеме закупок по СМП");

            return result.ToString();
        }

        /// <summary>
        /// Uses ContainsKey before indexing, so unlike the calculator's methods a missing indicator
        /// gives an empty sequence.
        /// </summary>
        private IEnumerable<Pair> GetPairs(CustomОтчетСМПCalculator calculator, ПоказательОтчетаСМП показатель)
        {
            if(!calculator.Расшифровка.ContainsKey(показатель))
                return Enumerable.Empty<Pair>();

            return calculator.Расшифровка[показатель].Dtos.WithEnumerable().Select(x => new Pair { Dto = x, Показатель = показатель });
        }

        /// <summary>
        /// Keeps a record together with the indicator it came from, so grouped errors can name
        /// every source indicator.
        /// </summary>
        struct Pair
        {
            public ПоказательОтчетаСМП Показатель;
            public CustomОтчетСМПЗакупкаDto Dto;
        }
    }
}
