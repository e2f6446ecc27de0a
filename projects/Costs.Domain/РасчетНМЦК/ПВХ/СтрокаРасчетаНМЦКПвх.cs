/*
 * One row of a ПВХ price calculation, holding stored price inputs and a quantity. Цена multiplies
 * the weighted average price by the localization and inflation coefficients. НМЦК multiplies that
 * price by the quantity. Both round to two places and are null when any input they use is missing.
 */
using System;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using DefaultСoefficient = Costs.Domain.РасчетНМЦК.ПВХ.ВидМедИзделия;

namespace Costs.Domain.РасчетНМЦК.ПВХ
{
    public class СтрокаРасчетаНМЦКПвх : VersionedEntityImpl, IValidable, ICopyFactory<СтрокаРасчетаНМЦКПвх>
    {
        public virtual int? ПорядковыйНомер { get; set; }
        public virtual string Название { get; set; }
        public virtual ВидМедИзделия ВидМедИзделия { get; set; }
        public virtual decimal? СредневзвешеннаяЦена { get; set; }
        public virtual decimal? КоэффициентЛокализации { get; set; }
        public virtual decimal? КоэффициентИнфляции { get; set; }
        public virtual decimal? Количество { get; set; }
        public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public virtual decimal? Цена
        {
            // Example: 100 × 0.9 × 1.04 = 93.6. A product of 10.125 becomes 10.13, because
            // midpoints round away from zero.
            get => СредневзвешеннаяЦена == null || КоэффициентЛокализации == null || КоэффициентИнфляции == null
                ? (decimal?)null
                : Math.Round((СредневзвешеннаяЦена * КоэффициентЛокализации * КоэффициентИнфляции).GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
            // The setter discards the value, so Цена is always recomputed from its inputs on read.
            set { }
        }

        public virtual decimal? НМЦК
        {
            // Uses the already rounded Цена, so 93.6 × 3 = 280.8 is computed from the rounded
            // price, not from the unrounded inputs.
            get => Цена == null || Количество == null
                ? (decimal?)null
                : Math.Round((Цена * Количество).GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
            set { }
        }
        public virtual ValidationResult Validate() => new ValidationResult();

        public virtual СтрокаРасчетаНМЦКПвх CreateCopy()
        {
            var copy = (СтрокаРасчетаНМЦКПвх)CloneWithoutId();
            // The copy gets the default inflation coefficient of 1.04 instead of the source row's
            // value.
            copy.КоэффициентИнфляции = DefaultСoefficient.DefaultКоэффициентИнфляции;
            return copy;
        }

        #region Implementation Equals

        /// <summary>
        /// Compares only stored inputs, not the computed Цена or НМЦК. ЕдиницаИзмерения and
        /// ВидМедИзделия are compared through object.Equals.
        /// </summary>
        protected virtual bool Equals(СтрокаРасчетаНМЦКПвх other) =>
            string.Equals(Название, other.Название)
            && Equals(ЕдиницаИзмерения, other.ЕдиницаИзмерения)
            && Equals(ВидМедИзделия, other.ВидМедИзделия)
            && Количество == other.Количество
            && СредневзвешеннаяЦена == other.СредневзвешеннаяЦена
            && КоэффициентЛокализации == other.КоэффициентЛокализации
            && КоэффициентИнфляции == other.КоэффициентИнфляции
            && Equals(ПорядковыйНомер, other.ПорядковыйНомер);

        #endregion
    }
}
