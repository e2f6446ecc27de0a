/*
 * Checks the bid-security amount of a purchase position and adds only warnings. A missing security
 * is reported for auctions and tenders when НМЦК exceeds 1,000,000 or publication precedes a
 * cutoff date. Otherwise the amount is rounded to two decimals away from zero and passed to one of
 * two private checks, chosen by publication date. Each check compares the amount with percentage
 * bands of НМЦК and stops at the first rule that applies.
 */
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using System;

namespace Costs.Domain.Validators
{
    /// <summary>
    /// Валидатор для формы 'Закупка'/поля 'ОбеспечениеЗаявок'
    /// </summary>
    public class ОбеспечениеЗаявокValidator
    {
        public ValidationResult Validate(IИнформацияОЗакупке позиция)
        {
            ValidationResult result = new ValidationResult();
            if (позиция == null)
                return result;

            DateTime? датаПубликации = позиция.ДатаПубликации;
            DateTime new_law_date = new DateTime(2018, 7, 1);

            decimal НМЦК = позиция.НМЦК;
            IОбеспечениеЗакупкиДляПостановлений обеспечениеЗаявок = позиция.ОбеспечениеЗаявок;

            if (обеспечениеЗаявок == null)
            {
                // A null publication date compares as false, so for undated positions only НМЦК
                // above 1,000,000 triggers this warning.
                if ((позиция.IsАукцион || позиция.IsКонкурс) && (НМЦК > 1000000 || датаПубликации < new_law_date))
                {
                    result.AddWarning("Для данного типа размещения закупки требуется обеспечение заявок.");
                }

                return result;
            }

            decimal sum = Math.Round(обеспечениеЗаявок.CalculateРазмерОбеспечения(НМЦК), 2,
                                     MidpointRounding.AwayFromZero);
            var требованияИПреференции = позиция.ПреференцииИТребования;

            // A null publication date also fails this comparison, so undated positions follow the
            // newer rules.
            if (датаПубликации < new_law_date)
            {
                // Для закупок опубликованных до 01.07.2018
                result.AddFromAnotherValidationResult(CheckДоПервогоИюля2018(позиция, НМЦК, sum, требованияИПреференции));
            }
            else
            {
                // Для закупок опубликованных, начиная с 01.07.2018
                result.AddFromAnotherValidationResult(CheckПослеПервогоИюля2018(НМЦК, sum, требованияИПреференции));
            }

            return result;
        }

        /// <summary>
        /// The older rules are tried in this order: exactly 1% for auctions up to 3,000,000; then
        /// 0–2% when any of three preference flags is set; otherwise 0.5–5%.
        /// </summary>
        private ValidationResult CheckДоПервогоИюля2018(IИнформацияОЗакупке позиция, decimal НМЦК, decimal размерОбеспечения,
                                                              IПреференцииИТребованияДляПостановлений преференцииИТребования)
        {
            ValidationResult result = new ValidationResult();
            decimal minP1 = Math.Round(НМЦК * 0.01M, 2, MidpointRounding.AwayFromZero);
            decimal maxP1 = Math.Round(НМЦК * 0.05M, 2, MidpointRounding.AwayFromZero);
            decimal minP12 = Math.Round(НМЦК * 0.005M, 2, MidpointRounding.AwayFromZero);
            decimal maxP12 = Math.Round(НМЦК * 0.02M, 2, MidpointRounding.AwayFromZero);

            if (НМЦК <= 3000000 && позиция.IsАукцион)
            {
                // The amount must equal the rounded 1% exactly, so НМЦК 2,000,000 requires
                // 20,000.00. A mismatch returns immediately with only this warning, while a match
                // falls through to the checks below.
                if (размерОбеспечения != minP1)
                {
                    result.AddWarning("В соответствии с п. 14 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 1% от НМЦК");
                    return result;
                }
            }

            if (преференцииИТребования != null)
            {
                bool flag = преференцииИТребования.СМПиСОНО || преференцииИТребования.ПриоритетОрганизациямИнвалидов 
                                                             || преференцииИТребования.ПриоритетУчреждениямУголовнойСистемы;
                // если есть преференции со статусом "СМП и СОНО"
                if (flag)
                {
                    // A lower bound of zero rejects only negative sums. Returning here skips the
                    // 0.5–5% band.
                    if (размерОбеспечения < decimal.Zero || размерОбеспечения > maxP12)
                    {
                        result.AddWarning("В соответствии с п. 15 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять от 0% до 2% НМЦК");
                    }
                    return result;
                }
            }

            if (размерОбеспечения < minP12 || размерОбеспечения > maxP1)
            {
                result.AddWarning("В соответствии с п. 14 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять от 0,5% до 5% НМЦК");
            }    

            return result;
        }

        /// <summary>
        /// The newer rules depend on the НМЦК tier. Up to 1,000,000, any positive amount gets an
        /// advisory warning. Above that and up to 20,000,000 the band is 0.5–1%. Above 20,000,000
        /// it is 0.5–2% when either of two preference flags is set, otherwise 0.5–5%.
        /// </summary>
        private ValidationResult CheckПослеПервогоИюля2018(decimal НМЦК, decimal размерОбеспечения, 
                                                                  IПреференцииИТребованияДляПостановлений преференцииИТребования)
        {
            ValidationResult result = new ValidationResult();
            decimal p1maxFrom1To5 = Math.Round(НМЦК * 0.01M, 2, MidpointRounding.AwayFromZero);
            decimal p1maxFrom5To20 = Math.Round(НМЦК * 0.05M, 2, MidpointRounding.AwayFromZero);

            decimal minP12 = Math.Round(НМЦК * 0.005M, 2, MidpointRounding.AwayFromZero);
            decimal maxP12 = Math.Round(НМЦК * 0.02M, 2, MidpointRounding.AwayFromZero);

            if (НМЦК <= 1000000)
            {
                // Zero passes silently. For example, НМЦК 800,000 with security 4,000 still gets
                // the warning.
                if (размерОбеспечения > decimal.Zero)
                {
                    result.AddWarning("Заказчик вправе, но не обязан, установить обеспечения заявки в размере 0,5-1%" +
                        " от НМЦК, если НМЦК не превышает 1 млн.руб, согласно Письму " +
                        "Минфина от 02.10.2018 N 24-06-08/70718 и в соответствии с п.1 ч.16 ст.44 закона 44-ФЗ");
                }
            }
            else if (НМЦК <= 5000000)
            {
                // For example, НМЦК 3,000,000 allows 15,000.00 to 30,000.00.
                if (размерОбеспечения < minP12 || размерОбеспечения > p1maxFrom1To5)
                {
                    result.AddWarning("В соответствии с п. 1 ч. 16 ст. 44 закона 44-ФЗ и " +
                        "разъяснениями Минфина (от 23.05.2018 N 24-02-05/34911) размер обеспечения заявки должен составлять 0,5-1% от НМЦК");
                }
            }
            else if (НМЦК <= 20000000)
            {
                // This tier uses the same 1% upper bound as the previous one. For example, НМЦК
                // 10,000,000 allows 50,000.00 to 100,000.00.
                if (размерОбеспечения < minP12 || размерОбеспечения > p1maxFrom1To5)
                {
                    result.AddWarning("В соответствии с п. 1 ч. 16 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 0,5-1% от НМЦК");
                }
            }
            else if (НМЦК > 20000000)
            {
                // Unlike the older rules, СМПиСОНО is not among the flags that switch to the
                // 0.5–2% band.
                if (преференцииИТребования != null)
                {
                    bool flag = преференцииИТребования.ПриоритетОрганизациямИнвалидов 
                                || преференцииИТребования.ПриоритетУчреждениямУголовнойСистемы;
                    
                    if (flag)
                    {
                        if (размерОбеспечения < minP12 || размерОбеспечения > maxP12)
                        {
                            result.AddWarning("В соответствии с ч. 17 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 0,5-2% от НМЦК");
                        }
                        return result;
                    }
                }

                // For example, НМЦК 30,000,000 allows 150,000.00 to 1,500,000.00.
                if (размерОбеспечения < minP12 || размерОбеспечения > p1maxFrom5To20)
                {
                    result.AddWarning("В соответствии с п. 2 ч. 16 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 0,5-5% от НМЦК");
                }
            }

            return result;
        }
    }
}
