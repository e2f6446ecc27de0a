/*
 * Warns when a 44-FZ purchase specification uses a valid KTRU code and also gives additional
 * characteristics, while the OKPD2 code behind that KTRU, or any code GetИерархия returns for it,
 * is in a fixed set. Validate walks each planning specification, and CheckСпец adds at most one
 * warning per specification to a shared result.
 */
using System.Collections.Generic;
using Costs.Decree.Models;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Mirivex.Clr.Standard;

namespace Costs.DecreeValidation.ПостановлениеValidators
{
    public class Постановление145_08_02_2017 : IПостановлениеValidator
    {
        private readonly IКтруLookupService ктруLookupService;
        private readonly IОкпд2Service окпд2Service;

        /// <summary>
        /// These codes are matched with Overlaps against every code in the OKPD2 hierarchy, not
        /// just the specification's own code.
        /// </summary>
        private ISet<string> окпд2Codes = new HashSet<string>
        {
            "26.11.30", "26.12.30", "26.20.11", "26.20.13", "26.20.14", "26.20.15",
            "27.40.39"
        };

        public Постановление145_08_02_2017(IКтруLookupService ктруLookupService, IОкпд2Service окпд2Service)
        {
            this.ктруLookupService = ктруLookupService;
            this.окпд2Service = окпд2Service;
        }

        public ValidationResult Validate(IИнформацияОЗакупке информацияОзакупке, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            ValidationResult validationResult = new ValidationResult();
            // A null purchase or null method compares unequal to ФЗ_44, so the empty result is
            // returned rather than an exception thrown.
            if (информацияОзакупке?.СпособЗакупки?.Закон != Mirivex.Domain.Standard_1_2.Закон.ФЗ_44)
                return validationResult;
            if (информацияОзакупке.Закупка.ПланированиеЗакупки == null)
                return validationResult;

            foreach (var спецификация in информацияОзакупке.Закупка.ПланированиеЗакупки.Спецификации)
                CheckСпец(спецификация, validationResult);

            return validationResult;
        }

        private void CheckСпец(IСпецификацияДляПостановлений спец, ValidationResult validationResult)
        {
            // Any failed precondition ends the check silently: no additional characteristics, KTRU
            // not used, or a code that КТРУ.IsValidКтру rejects.
            if (!спец.ДополнительныеХарактеристикиExist() || 
                !спец.ИспользуетсяКТРУ || 
                !КТРУ.IsValidКтру(спец.КТРУ))
                return;

            var окпдДляСпецификации = ктруLookupService.LookupКтруWoChars(спец.КТРУ)?.КодОКПД;
            // A lookup miss, an empty OKPD2 code or a code absent from окпд2Service.All ends the
            // check before GetИерархия is called.
            if (string.IsNullOrEmpty(окпдДляСпецификации) || !окпд2Service.All.Contains(окпдДляСпецификации)) 
                return;

            var окпдСтруктура = окпд2Service.All.GetИерархия(окпдДляСпецификации);
            if (!окпд2Codes.Overlaps(окпдСтруктура)) 
                return;

            validationResult.AddWarning($"Указание дополнительных характеристик для кода: {спец.КТРУ} запрещено (подп.\"а\" п. 5 Правил использования КТРУ ПП РФ от 08.02.2017 N 145)");
        }
    }
}
