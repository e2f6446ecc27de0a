/*
 * Checks the contract-performance security amount of a purchase position against percentage bands
 * of НМЦК and returns two results. Item1 only ever receives the warning that security is missing
 * for an auction or tender, and Item2 receives the warnings about its size. The security amount
 * and every bound are rounded to two decimals away from zero before they are compared. Which band
 * applies depends on whether НМЦК exceeds 50,000,000, on whether publication is on or after a
 * cutoff date or unknown, and on the size of the advance.
 */
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using System;

namespace Costs.Domain.Validators
{
    /// <summary>
    /// Валидатор для формы 'Закупка'/поля 'ОбеспечениеИсполнения'
    /// </summary>
    public class ОбеспечениеИсполненияValidator
    {
        public (ValidationResult, ValidationResult) Validate(IИнформацияОЗакупке позиция)
        {
            (ValidationResult, ValidationResult) tuple = (new ValidationResult(), new ValidationResult());
            // A null position yields two empty results instead of an exception.
            if (позиция == null)
                return tuple;

            decimal НМЦК = позиция.НМЦК;
            var обеспечениеИсполнения = позиция.ОбеспечениеИсполнения;
            // Without security no size check runs. The missing-security warning is raised only for
            // auctions or tenders whose СМПиСОНО is not true, and a null ПреференцииИТребования
            // also counts as not true.
            if (обеспечениеИсполнения == null)
            {
                // пишем warning
                if ((позиция.IsАукцион || позиция.IsКонкурс) && позиция.ПреференцииИТребования?.СМПиСОНО != true)
                    tuple.Item1.AddWarning("Для данного типа размещения закупки требуется обеспечение исполнения контракта.");
             
                return tuple;
            }

            // The bounds are 0.5%, 5%, 10% and 30% of НМЦК. For example, НМЦК 1,000,000 gives
            // 5,000.00, 50,000.00, 100,000.00 and 300,000.00.
            decimal minP1 = Math.Round(НМЦК * 0.5M / 100M, 2, MidpointRounding.AwayFromZero);
            decimal minP5 = Math.Round(НМЦК * 0.05M, 2, MidpointRounding.AwayFromZero);
            decimal minP10 = Math.Round(НМЦК * 0.1M, 2, MidpointRounding.AwayFromZero);
            decimal maxP30 = Math.Round(НМЦК * 0.3M, 2, MidpointRounding.AwayFromZero);
            decimal sum = Math.Round(обеспечениеИсполнения.CalculateРазмерОбеспечения(НМЦК), 2, MidpointRounding.AwayFromZero);

            // flag is true when the publication date is null or not before the cutoff. It selects
            // the 0.5% lower bound and enables the advance check at the end.
            bool flag = позиция.ДатаПубликации == null || позиция.ДатаПубликации >= new DateTime(2020, 7, 1);

            // Up to and including 50,000,000, only one band is checked: 0.5–30% when flag is set,
            // otherwise 5–30%.
            if (НМЦК <= 50000000M)
            {
                if (flag)
                {
                    if (sum < minP1 || sum > maxP30)
                    {
                        tuple.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 0.5% до 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                    }
                }
                else if (sum < minP5 || sum > maxP30)
                {
                    tuple.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 5% до 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                }
            }
            else
            {
                // Above 50,000,000 the amount must lie within 10–30% and, when an advance is
                // given, must be at least the advance.
                bool размерВДопустимыхГраницах = sum >= minP10 && sum <= maxP30
                    && (!позиция.АвансУказан || sum >= позиция.РазмерАванса);
                bool авансБольше30 = позиция.АвансУказан && позиция.РазмерАванса > maxP30;

                if (!размерВДопустимыхГраницах)
                {
                    // When the advance exceeds 30% of НМЦК, the security must equal the advance.
                    // Otherwise the 10–30% message is issued only for positions without flag.
                    if (авансБольше30 && позиция.РазмерАванса != sum)
                    {
                        tuple.Item2.AddWarning("Размер обеспечения исполнения контракта устанавливается в размере аванса, если аванс превышает 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                    }
                    else if (!flag && !авансБольше30)
                    {
                        tuple.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 10% до 30% от НМЦК и не менее, чем размер аванса (ч. 6 ст. 96 44-ФЗ)");
                    }
                }

                // For flagged positions this is the band that actually produces a warning. For
                // example, НМЦК 100,000,000 with no advance and a sum of 1,000,000 (1%) fails
                // 10–30%, yet it gets no warning here or above.
                if (flag && (sum < minP1 || sum > maxP30))
                {
                    tuple.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 0.5% до 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                }
            }
        
            // For flagged positions in either НМЦК range, an advance larger than the security adds
            // its own warning. Above 50,000,000 this can appear together with the equal-to-advance
            // warning.
            if (flag && позиция.АвансУказан)
            {
                if (позиция.РазмерАванса > sum)
                    tuple.Item2.AddWarning("Размер обеспечения исполнения контракта не должен быть меньше аванса (ч.6 ст.96 44-ФЗ)");
            }
            
            return tuple;
        }
    }
}
