/*
 * Checks the bid security (обеспечение заявок) amount against the НМЦК and produces only warnings,
 * never errors. With no security set, it warns only for auctions or конкурсы when НМЦК is over
 * 1,000,000 or publication falls before the cutoff date. Otherwise it rounds the computed security
 * amount to kopecks. Then it picks the before-cutoff or after-cutoff rule set by publication date.
 * Each rule set compares the amount with percentage bounds of НМЦК, which are also rounded to two
 * decimals with MidpointRounding.AwayFromZero.
 */
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using System;

namespace Costs.Domain.Validators
{
    public class ОбеспечениеЗаявокValidator
    {
        public ValidationResult Validate(IИнформацияОЗакупке позиция)
        {
            var result = new ValidationResult();

            // A null position yields an empty, successful result.
            if (позиция == null)
                return result;

            var датаПубликации = позиция.ДатаПубликации;
            var датаНачалаДействияПостановления = new DateTime(2018, 7, 1);

            var нмцк = позиция.НМЦК;
            var обеспечениеЗаявок = позиция.ОбеспечениеЗаявок;
            if (обеспечениеЗаявок == null)
            {
                // A null publication date makes the date comparison false, so for such positions
                // only НМЦК above 1,000,000 triggers this warning.
                if ((позиция.IsАукцион || позиция.IsКонкурс) && (нмцк > 1000000m || датаПубликации < датаНачалаДействияПостановления))
                    result.AddWarning(@"Для данного типа размещения закупки требуется обеспечение заявок.");
            }
            else
            {
                // Rounding here and in the bounds puts both sides on the same kopeck scale.
                // Example: 1% of 100,000.50 is 1000.005, which rounds to 1000.01.
                var размерОбеспечения = Math.Round(обеспечениеЗаявок.CalculateРазмерОбеспечения(нмцк), 2, MidpointRounding.AwayFromZero);
                var преференции = позиция.ПреференцииИТребования;
                // A position without a publication date falls to the after-cutoff rules.
                if (датаПубликации.HasValue && датаПубликации < датаНачалаДействияПостановления)
                {
                    result.AddFromAnotherValidationResult(CheckДоПервогоИюля2018(позиция, нмцк, размерОбеспечения, преференции));
                }
                else
                {
                    result.AddFromAnotherValidationResult(CheckПослеПервогоИюля2018(нмцк, размерОбеспечения, преференции));
                }
            }
            
            return result;
        }

        /// <summary>
        /// Older rules. A small auction needs exactly 1%. Preference cases allow 0–2%. Everything
        /// else needs 0.5–5%.
        /// </summary>
        private ValidationResult CheckДоПервогоИюля2018(IИнформацияОЗакупке позиция, decimal нмцк, decimal размерОбеспечения, IПреференцииИТребованияДляПостановлений преференцииИТребования)
        {
            var result = new ValidationResult();

            var в1процент = Math.Round((нмцк / 100), 2, MidpointRounding.AwayFromZero);
            var в5процентов = Math.Round(нмцк * 5 / 100, 2, MidpointRounding.AwayFromZero);
            var в0_5процентов = Math.Round(нмцк / 200, 2, MidpointRounding.AwayFromZero);
            var в2процента = Math.Round(нмцк * 2 / 100, 2, MidpointRounding.AwayFromZero);

            // The exact equality check means an auction with НМЦК 2,000,000 warns unless the
            // amount is precisely 20,000.00. An auction above 3,000,000 falls through to the later
            // branches.
            if (нмцк <= 3000000 && позиция.IsАукцион)
            {
                if (размерОбеспечения != в1процент)
                    result.AddWarning("В соответствии с п. 14 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 1% от НМЦК");
            }
            else if (преференцииИТребования != null && (преференцииИТребования.СМПиСОНО || преференцииИТребования.ПриоритетОрганизациямИнвалидов || преференцииИТребования.ПриоритетУчреждениямУголовнойСистемы))
            {
                // A preference for СМПиСОНО, disability organizations or the penitentiary system
                // widens the floor to zero. Example: НМЦК 5,000,000 allows 0 to 100,000.
                if (!(размерОбеспечения >= 0 && размерОбеспечения <= в2процента))
                    result.AddWarning("В соответствии с п. 15 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять от 0% до 2% НМЦК");
            }
            else
            {
                // Example: НМЦК 4,000,000 accepts 20,000 to 200,000 inclusive.
                if (!(размерОбеспечения >= в0_5процентов && размерОбеспечения <= в5процентов))
                    result.AddWarning("В соответствии с п. 14 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять от 0,5% до 5% НМЦК");
            }

            return result;
        }
        
        /// <summary>
        /// Newer rules are chosen by НМЦК band. Up to 1,000,000, any positive amount only triggers
        /// an advisory warning. From there up to 20,000,000 the band is 0.5–1%. Above that it is
        /// 0.5–5%, or 0.5–2% with a priority for disability organizations or the penitentiary
        /// system. СМПиСОНО is not consulted here.
        /// </summary>
        private ValidationResult CheckПослеПервогоИюля2018(decimal нмцк, decimal размерОбеспечения, IПреференцииИТребованияДляПостановлений преференцииИТребования)
        {
            var result = new ValidationResult();

            var в1процент = Math.Round(нмцк / 100, 2, MidpointRounding.AwayFromZero);
            var в5процентов = Math.Round(нмцк * 5 / 100, 2, MidpointRounding.AwayFromZero);
            var в0_5процентов = Math.Round(нмцк / 200, 2, MidpointRounding.AwayFromZero);
            var в2процента = Math.Round(нмцк * 2 / 100, 2, MidpointRounding.AwayFromZero);

            if (нмцк <= 1000000)
            {
                if (размерОбеспечения > 0)
                    result.AddWarning("Заказчик вправе, но не обязан, установить обеспечения заявки в размере 0,5-1% от НМЦК, если НМЦК не превышает 1 млн.руб, согласно Письму Минфина от 02.10.2018 N 24-06-08/70718 и в соответствии с п.1 ч.16 ст.44 закона 44-ФЗ");
            }
            else if (нмцк > 1000000 && нмцк <= 5000000)
            {
                // Example: НМЦК 2,000,000 accepts 10,000 to 20,000. An amount of 25,000 warns.
                if (размерОбеспечения < в0_5процентов || размерОбеспечения > в1процент)
                    result.AddWarning("В соответствии с п. 1 ч. 16 ст. 44 закона 44-ФЗ и разъяснениями Минфина (от 23.05.2018 N 24-02-05/34911) размер обеспечения заявки должен составлять 0,5-1% от НМЦК");
            }
            else if (нмцк > 5000000 && нмцк <= 20000000)
            {
                if (размерОбеспечения < в0_5процентов || размерОбеспечения > в1процент)
                    result.AddWarning("В соответствии с п. 1 ч. 16 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 0,5-1% от НМЦК");
            }
            else if (нмцк > 20000000)
            {
                // Example: НМЦК 30,000,000 with one of these priorities accepts 150,000 to
                // 600,000. Without one, the upper bound is 1,500,000.
                if (преференцииИТребования != null && (преференцииИТребования.ПриоритетОрганизациямИнвалидов || преференцииИТребования.ПриоритетУчреждениямУголовнойСистемы))
                {
                    if (размерОбеспечения < в0_5процентов || размерОбеспечения > в2процента)
                        result.AddWarning("В соответствии с ч. 17 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 0,5-2% от НМЦК");
                }
                else
                {
                    if (размерОбеспечения < в0_5процентов || размерОбеспечения > в5процентов)
                        result.AddWarning("В соответствии с п. 2 ч. 16 ст. 44 закона 44-ФЗ размер обеспечения заявки должен составлять 0,5-5% от НМЦК");
                }
            }

            return result;
        }
    }
}
