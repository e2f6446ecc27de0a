/*
 * Checks a purchase position's contract performance security against its initial maximum price
 * (НМЦК), publication date, advance and preferences, and returns warnings in two separate results.
 * With no security object, at most one warning is added, for auctions and tenders. Otherwise the
 * security amount and each percentage bound are rounded to two places, half away from zero, and
 * compared within one of two bands: up to 50 000 000 and above it. The 1 July 2020 cutoff picks
 * the lower floor. A final advance check then adds to the size warnings.
 */
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using System;

namespace Costs.Domain.Validators
{
    public class ОбеспечениеИсполненияValidator
    {
        /// <summary>
        /// Item1 carries the missing-security warning and Item2 the size warnings.
        /// </summary>
        public (ValidationResult, ValidationResult) Validate(IИнформацияОЗакупке позиция)
        {
            (ValidationResult, ValidationResult) result = (new ValidationResult(), new ValidationResult());

            // A null position returns both results empty.
            if (позиция == null)
                return result;

            var нмцк = позиция.НМЦК;

            var обеспечениеИсполнения = позиция.ОбеспечениеИсполнения;
            if (обеспечениеИсполнения == null)
            {
                // Null preferences count as no СМПиСОНО, so the warning still applies.
                if (позиция.ПреференцииИТребования?.СМПиСОНО != true && (позиция.IsАукцион || позиция.IsКонкурс))
                {
                    result.Item1.AddWarning(@"Для данного типа размещения закупки требуется обеспечение исполнения контракта.");
                }
            }
            else
            {
                // 5 / 10 / 100 is 0.5%. For НМЦК 10 000 000 the bounds are 50 000, 500 000, 1 000
                // 000 and 3 000 000.
                var размерОбеспеченияМинимальный2 = Math.Round(нмцк * 5 / 10 / 100, 2, MidpointRounding.AwayFromZero);
                var размерОбеспеченияМинимальный5 = Math.Round(нмцк * 5 / 100, 2, MidpointRounding.AwayFromZero);
                var размерОбеспеченияМинимальный10 = Math.Round(нмцк * 10 / 100, 2, MidpointRounding.AwayFromZero);
                var размерОбеспеченияМаксимальный = Math.Round(нмцк * 30 / 100, 2, MidpointRounding.AwayFromZero);
                // Rounded the same way as the bounds so that comparisons with them and with the
                // advance work on like amounts; for example, 1 234.565 becomes 1 234.57.
                var размерОбеспечения = Math.Round(обеспечениеИсполнения.CalculateРазмерОбеспечения(нмцк), 2, MidpointRounding.AwayFromZero);
                var датаПубликации = позиция.ДатаПубликации;
                // A missing publication date is treated as on or after 1 July 2020.
                bool d2020 = датаПубликации == null || датаПубликации >= new DateTime(2020, 7, 1);
                // The band limit is inclusive. At exactly 50 000 000, only the 0.5% or 5% floor
                // and the 30% cap apply, with no advance condition.
                if (нмцк <= 50000000)
                {
                    // From the cutoff on, the floor is 0.5%; before it, the floor is 5%. Both
                    // cases cap at 30%.
                    if (d2020)
                    {
                        if (!(размерОбеспечения >= размерОбеспеченияМинимальный2 && размерОбеспечения <= размерОбеспеченияМаксимальный))
                            result.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 0.5% до 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                    }
                    else if (!(размерОбеспечения >= размерОбеспеченияМинимальный5 && размерОбеспечения <= размерОбеспеченияМаксимальный))
                        result.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 5% до 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                }
                else
                {
                    // Above 50 000 000, passing needs 10–30% and, when an advance is set, at least
                    // the advance. From 2020 on, a failure here only re-checks 0.5–30%, so amounts
                    // between 0.5% and 10% get no range warning.
                    if (!((размерОбеспечения >= размерОбеспеченияМинимальный10 && размерОбеспечения <= размерОбеспеченияМаксимальный) && (!позиция.АвансУказан || размерОбеспечения >= позиция.РазмерАванса)))
                    {
                        // An advance above 30% of НМЦК requires the security to equal the advance.
                        // For example, НМЦК 100 000 000, advance 40 000 000 and security 30 000
                        // 000 pass the range but fail the advance test, so this warning is added.
                        // Before the cutoff, the 10–30% warning is skipped when the security
                        // equals such an advance.
                        if (позиция.АвансУказан && позиция.РазмерАванса > размерОбеспеченияМаксимальный && позиция.РазмерАванса != размерОбеспечения)
                            result.Item2.AddWarning("Размер обеспечения исполнения контракта устанавливается в размере аванса, если аванс превышает 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                        else
                            if (!d2020 && !(позиция.АвансУказан && позиция.РазмерАванса > размерОбеспеченияМаксимальный && позиция.РазмерАванса == размерОбеспечения))
                                result.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 10% до 30% от НМЦК и не менее, чем размер аванса (ч. 6 ст. 96 44-ФЗ)");
                        
                        // From the cutoff on, the 10–30% message never appears. Only amounts
                        // outside 0.5–30% get a range warning here.
                        if (d2020)
                        {
                            if (!(размерОбеспечения >= размерОбеспеченияМинимальный2 && размерОбеспечения <= размерОбеспеченияМаксимальный))
                                result.Item2.AddWarning("Размер обеспечения исполнения контракта должен составлять от 0.5% до 30% от НМЦК (ч. 6 ст. 96 44-ФЗ)");
                        }
                    }
                }

                // Applies in both bands, whatever the size checks above reported.
                if (d2020 && позиция.АвансУказан && позиция.РазмерАванса > размерОбеспечения)
                    result.Item2.AddWarning("Размер обеспечения исполнения контракта не должен быть меньше аванса (ч.6 ст.96 44-ФЗ)");
            }

            return result;
        }
    }
}
