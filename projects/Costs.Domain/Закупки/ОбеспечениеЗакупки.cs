/*
 * Describes a security amount held either as a percentage of the initial price or as a fixed sum,
 * chosen by ТипРазмераОбеспечения. The Calculate methods turn it into money, percent or a fraction
 * of a given initial price. Clone copies the payment details instead of sharing them.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.Interfaces;

namespace Costs.Domain.Закупки {
    public class ОбеспечениеЗакупки : IValidable, ICloneable, IОбеспечениеЗакупкиДляПостановлений {
        public decimal РазмерОбеспечения { get; set; }

        public string ПорядокВнесенияДенежныхСредств { get; set; }

        public ТипРазмераОбеспечения ТипРазмераОбеспечения { get; set; }
        public ПлатежныеРеквизитыValue ПлатежныеРеквизиты { get; set; }
        public ПланыОплат.КодПоступленияСредств? КодПоступления { get; set; }

        public ОбеспечениеЗакупки() {
        }

        /// <summary>
        /// КодПоступления is not taken here and stays null.
        /// </summary>
        public ОбеспечениеЗакупки(
            decimal размерОбеспечения, ТипРазмераОбеспечения типРазмераОбеспечения, string порядокВнесенияДенежныхСредств, ПлатежныеРеквизитыValue платежныеРеквизиты) : this() {
            ПлатежныеРеквизиты = платежныеРеквизиты;
            РазмерОбеспечения = размерОбеспечения;
            ТипРазмераОбеспечения = типРазмераОбеспечения;
            ПорядокВнесенияДенежныхСредств = порядокВнесенияДенежныхСредств;
        }

        public ValidationResult Validate() {
            return new ValidationResult();
        }

        /// <summary>
        /// For a percentage, 5 at a price of 2,000,000 gives 100,000; a fixed sum is returned
        /// as-is.
        /// </summary>
        public decimal CalculateРазмерОбеспечения(decimal начальнаяЦена) {
            return ТипРазмераОбеспечения == ТипРазмераОбеспечения.Проценты
                ? начальнаяЦена * РазмерОбеспечения / 100
                : РазмерОбеспечения;
        }

        /// <summary>
        /// A zero price returns 0 before any division, even for the percentage type. A fixed 50,000
        /// against a price of 1,000,000 gives 5.
        /// </summary>
        public decimal CalculateПроцентОбеспечения(decimal начальнаяЦена) {
            if (начальнаяЦена == 0) {
                return 0;
            }
            return ТипРазмераОбеспечения == ТипРазмераОбеспечения.Проценты
                ? РазмерОбеспечения
                : РазмерОбеспечения * 100 / начальнаяЦена;
        }

        /// <summary>
        /// The result is a fraction rather than a percent: 5% gives 0.05, and a fixed 50,000
        /// against 1,000,000 also gives 0.05.
        /// </summary>
        public decimal CalculateДоляОбеспечения(decimal начальнаяЦена) {
            if (начальнаяЦена == 0) {
                return 0;
            }
            return ТипРазмераОбеспечения == ТипРазмераОбеспечения.Проценты
                ? РазмерОбеспечения / 100
                : РазмерОбеспечения / начальнаяЦена;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// MemberwiseClone copies every field; the payment details are then replaced by their own
        /// copy, and null stays null.
        /// </summary>
        public virtual ОбеспечениеЗакупки Clone() {
            var copy = (ОбеспечениеЗакупки)MemberwiseClone();
            copy.ПлатежныеРеквизиты = ПлатежныеРеквизиты?.CreateCopy();
            return copy;
        }
    }
}
