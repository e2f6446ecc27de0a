/*
 * Holds a characteristic value as returned by a characteristic search, with English property
 * names, and converts it to and from ЗначениеХарактеристикиКТРУЭлементСправочника.
 */
using System;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class ЗначениеХарактеристикиКТРУизПоискаХарактеристикDTO
    {
        public string CompoundDescription { get; set; }

        public string TextDescription { get; set; }

        public Decimal? Min { get; set; }

        public Decimal? Max { get; set; }

        public Decimal? ExactValue { get; set; }

        /// <summary>
        /// Only the exact value, text description, minimum and maximum are carried over.
        /// CompoundDescription has no target, and the unit, boundary kinds and ЕИС-style text of
        /// the new element keep their defaults.
        /// </summary>
        public ЗначениеХарактеристикиКТРУЭлементСправочника ToЭлементСправочника() => new ЗначениеХарактеристикиКТРУЭлементСправочника()
        {
            КонкретноеЗначение = this.ExactValue,
            ТекстовоеОписание = this.TextDescription,
            МинимальноеЗначение = this.Min,
            МаксимальноеЗначение = this.Max
        };

        /// <summary>
        /// Reads back the same four fields that ToЭлементСправочника writes, so a round trip
        /// through both methods keeps those four values.
        /// </summary>
        public static ЗначениеХарактеристикиКТРУизПоискаХарактеристикDTO FromЭлементСправочника(ЗначениеХарактеристикиКТРУЭлементСправочника element) => new ЗначениеХарактеристикиКТРУизПоискаХарактеристикDTO()
        {
            ExactValue = element.КонкретноеЗначение,
            TextDescription = element.ТекстовоеОписание,
            Min = element.МинимальноеЗначение,
            Max = element.МаксимальноеЗначение
        };
    }
}
