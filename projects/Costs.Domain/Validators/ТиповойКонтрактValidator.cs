/*
 * Warns that typical contracts exist for a purchase's ОКПД codes. The check runs only when all of
 * these hold: there is no contract, no explicit ПроведениеЗакупки, an explicit
 * ПланированиеЗакупки, a law other than ФЗ_94, and an empty НомерТиповогоКонтракта. Codes are
 * taken from specifications that use ОКПД2 and for which the aggregator reports a contract, with
 * duplicates removed.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Validators
{
    public class ТиповойКонтрактValidator
    {
        readonly IТиповойКонтрактAggregator _типовойКонтрактAggregator;

        public ТиповойКонтрактValidator(IТиповойКонтрактAggregator типовойКонтрактAggregator)
        {
            // The aggregator is required, so a null one fails at construction rather than during
            // validation.
            _типовойКонтрактAggregator = типовойКонтрактAggregator ?? throw new ArgumentNullException(nameof(типовойКонтрактAggregator));
        }

        public ValidationResult Validate(Закупка закупка)
        {
            ValidationResult result = new ValidationResult();

            if (закупка.Контракт == null)
            {
                if (закупка.ExplicitSpecifiedПроведениеЗакупки == null && закупка.ExplicitSpecifiedПланированиеЗакупки != null)
                {
                    // A null СпособЗакупки compares unequal to ФЗ_94, so such purchases are still
                    // checked.
                    if (закупка.СпособЗакупки?.Закон != Закон.ФЗ_94 && string.IsNullOrEmpty(закупка.НомерТиповогоКонтракта))
                    {
                        List<Спецификация> спецификации = закупка.ExplicitSpecifiedПланированиеЗакупки.GetСпецификации();
                        if (спецификации != null)
                        {
                            List<string> uniqueКодОКПД = спецификации.Where(x => x.ИспользуетсяОКПД2 && _типовойКонтрактAggregator.ContractExists(x.ОКПД)).Select(x => x.ОКПД).Distinct().ToList();

                            if (uniqueКодОКПД.Count > 0)
                            {
                                // The wording switches between singular and plural by count. For
                                // example, two codes A and B give "Для кодов A, B есть типовые
                                // контракты, используйте их при подготовке проекта контракта".
                                result.AddWarning("Для " + (uniqueКодОКПД.Count == 1 ? "кода" : "кодов") + " " + string.Join(", ", uniqueКодОКПД) + " " + (uniqueКодОКПД.Count == 1 ? "есть типовой контракт" : "есть типовые контракты") + ", используйте " + (uniqueКодОКПД.Count == 1 ? "его" : "их") + " при подготовке проекта контракта");
                            }
                        }

                    }
                }
            }

            return result;
        }
    }
}
