/*
 * Holds a criterion's weight in percent as three optional values: a general one, one labelled up
 * to 25 and one labelled from 25. Clone makes a memberwise copy, which is independent because the
 * fields are nullable decimals. IsEmpty is true only when all three are unset.
 */
using System;
using Mirivex.Clr;

namespace Costs.Domain.Закупки.КритерииОценки
{
    /// <summary>
    /// 1130256041764
    /// </summary>
    public class ЗначениеКритерия: ICloneable
    {
        /// <summary>
        /// Значимость критерия
        /// </summary>
        public decimal? ЗначимостьКритерияВПроцентах { get; set; }

        public decimal? ЗначимостьКритерияВПроцентахДо25 { get; set; }

        public decimal? ЗначимостьКритерияВПроцентахОт25 { get; set; }


        public object Clone()
        {
	        return MemberwiseClone();
        }

        public bool IsEmpty()
        {
            return !ЗначимостьКритерияВПроцентах.HasValue &&
                   !ЗначимостьКритерияВПроцентахДо25.HasValue &&
                   !ЗначимостьКритерияВПроцентахОт25.HasValue;
        }

        public void CopyFrom(ЗначениеКритерия src)
        {
            // A null source clears all three values rather than leaving them unchanged.
            ЗначимостьКритерияВПроцентах = src?.ЗначимостьКритерияВПроцентах;
            ЗначимостьКритерияВПроцентахДо25 = src?.ЗначимостьКритерияВПроцентахДо25;
            ЗначимостьКритерияВПроцентахОт25 = src?.ЗначимостьКритерияВПроцентахОт25;
        }

    }
}
