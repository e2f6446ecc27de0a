/*
 * Holds the terms for providing competition documentation and checks that they are filled in.
 * Validate collects messages into a ValidationResult and only ever adds warnings, so an incomplete
 * record is reported but no errors are raised here.
 */
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using System;

namespace Costs.Domain
{
    public class КонкурснаяДокументация : IValidable
    {
        /// <summary>
        /// СпособыПредоставления
        /// </summary>
        public string СпособыПредоставления { get; set; }
        /// <summary>
        /// ДатаИВремяНачалаПредоставления
        /// </summary>
        public DateTime? ДатаИВремяНачалаПредоставления { get; set; }
        /// <summary>
        /// ДатаИВремяОкончанияПредоставления
        /// </summary>
        public DateTime? ДатаИВремяОкончанияПредоставления { get; set; }
        /// <summary>
        /// МестоПредоставления
        /// </summary>
        public string МестоПредоставления { get; set; }
        /// <summary>
        /// ПорядокПредоставления
        /// </summary>
        public string ПорядокПредоставления { get; set; }
        /// <summary>
        /// ПлатаЗаПредоставлениеКонкурснойДокументации
        /// </summary>
        public bool ПлатаЗаПредоставлениеКонкурснойДокументации { get; set; }
        /// <summary>
        /// РазмерПлаты
        /// </summary>
        public decimal? РазмерПлаты { get; set; }
        /// <summary>
        /// ПорядокВнесенияДенежныхСредств
        /// </summary>
        public string ПорядокВнесенияДенежныхСредств { get; set; }
        /// <summary>
        /// ПлатежныеРеквизиты
        /// </summary>
        public ПлатежныеРеквизитыValue ПлатежныеРеквизиты { get; set; }

        /// <summary>
        /// The three text fields are checked independently, so a record missing all three yields
        /// three warnings. The two dates are not checked.
        /// </summary>
        public ValidationResult Validate()
        {
            var res = new ValidationResult();

            if (СпособыПредоставления.IsNullOrEmpty())
            {
                res.AddWarning("Не заданы способы получения");
            }

            if (МестоПредоставления.IsNullOrEmpty())
            {
                res.AddWarning("Не задано место предоставления");
            }

            if (ПорядокПредоставления.IsNullOrEmpty())
            {
                res.AddWarning("Не задан порядок предоставления");
            }

            // The fee-related fields are required only when the fee flag is set. When it is false,
            // РазмерПлаты, ПорядокВнесенияДенежныхСредств and ПлатежныеРеквизиты may be empty
            // without any warning.
            if (ПлатаЗаПредоставлениеКонкурснойДокументации)
            {
                // A fee of zero still counts as set; only a missing value triggers this warning.
                if (!РазмерПлаты.HasValue)
                {
                    res.AddWarning("Не задан размер платы");
                }
                if (ПорядокВнесенияДенежныхСредств.IsNullOrEmpty())
                {
                    res.AddWarning("Не задан порядок внесения денежных средств");
                }
                // Only presence is checked here. The details' own Validate is not called, so
                // malformed account numbers pass this check.
                if (ПлатежныеРеквизиты == null)
                {
                    res.AddWarning("Нужно указать платежные реквизиты");
                }
            }

            return res;
        }
    }
}
