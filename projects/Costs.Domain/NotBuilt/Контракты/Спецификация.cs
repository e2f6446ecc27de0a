/*
 * Abstract contract specification line holding quantity, amount, unit price, unit, object type and
 * a back reference to the parent purchase. Validate warns when quantity, unit and amount disagree.
 * PropagateAncestors must run before Validate for the newer purchase-method rule to apply.
 * Otherwise GetParentЗакупка returns null, IsСпособЗакупки2022 gives false, and the stricter unit
 * rule is used.
 */
using System;
using System.IO;
using Mirivex.Domain;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.KeyValueLib;

namespace Costs.Domain.Контракты
{
    [Description("Спецификация")]
    public abstract class Спецификация : СпецификацияBase
    {
        public virtual МедИзделиеEnum МедИзделие { get; set; }

        /// <summary>
        /// Номер каталога медицинских изделий
        /// </summary>
        public virtual string НКМИ { get; set; }

        public virtual Подразделение Подразделение { get; set; }

        public virtual КатегорияРасходов КатегорияРасходов { get; set; }

        /// <summary>
        /// Количество поставляемого товара, объема выполняемой
        /// работы или оказываемой услуги.
        /// </summary>
        public virtual decimal? Количество { get; set; }

        public virtual string КоличествоТекстом { get; set; }

        public virtual bool ИспользоватьКоличествоТекстом { get; set; }

        public virtual decimal Сумма { get; set; }

        protected static string GenerateUniqueString()
        {
            // Path.GetRandomFileName returns an 8.3 name of 12 characters, so two of them less
            // their two dots give 22 characters. The first 12 of these form a string shaped like
            // "p-xxxx-xxxx-xxxx".
            var randomText = (Path.GetRandomFileName() + Path.GetRandomFileName()).Replace(".", "");
            return "p-" + randomText.Substring(0, 4) + "-" + randomText.Substring(4, 4) + "-" + randomText.Substring(8, 4);
        }

        /// <summary>
        /// Held in memory and set through PropagateAncestors; it is not a property.
        /// </summary>
        protected Закупка parentЗакупка;

        public virtual void PropagateAncestors(Закупка закупка)
        {
            parentЗакупка = закупка;
        }

        public virtual Закупка GetParentЗакупка() { return parentЗакупка;}

        /// <summary>
        /// Тип объекта закупки
        /// </summary>
        public virtual ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }

        #region .ctor

        protected Спецификация()
        {
        }

        protected Спецификация(decimal сумма, decimal? количество = 1)
        {
            Сумма = сумма;
            Количество = количество;
            // The unit price starts as the whole amount, which matches the default quantity of 1.
            ЦенаЗаЕдиницу = сумма;
        }
        #endregion
        /// <summary>
        /// True only when the purchase has a method, its plan's publication date is on or after the
        /// cut-off in the code, and the method is one of the four checked kinds. A null purchase or
        /// plan gives false, because a lifted comparison with null is false.
        /// </summary>
        public virtual bool IsСпособЗакупки2022(Закупка закупка) => закупка?.СпособЗакупки != null && закупка?.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации >= new DateTime(2022, 10, 01) && (закупка?.СпособЗакупки.IsEF() == true || закупка?.СпособЗакупки.IsEOK() == true || закупка?.СпособЗакупки.IsEZK2020() == true || закупка?.СпособЗакупки.IsEZakK() == true);
        #region Implementation of IValidatable
        public override ValidationResult Validate()
        {
            var result = base.Validate();

            // All quantity checks are skipped when the quantity cannot be determined; a null
            // quantity is not checked either.
            if (!НевозможноОпределитьКоличество)
            {
                if (Количество != null)
                {
                    // A zero or negative quantity gets this warning and skips the unit check, but
                    // the amount check below still runs for it.
                    if (Количество.Value <= 0)
                    {
                        result.AddWarning("Не допускается указывать в качестве количества 0 или отрицательное число");
                    }
                    else
                        if (ЕдиницаИзмерения == null)
                    {
                        // Under the newer rule a missing unit is a warning only for goods or an
                        // unset object type; works and services may give a quantity without a
                        // unit.
                        if (IsСпособЗакупки2022(this.GetParentЗакупка())) //  ПП875 с 2022 года
                        {
                            if (ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар || ТипОбъектаЗакупки == ТипОбъектаЗакупки.Unset)
                                result.AddWarning("Не указана единица измерения, но указано количество");
                        }
                        else
                        {
                            result.AddWarning("Не указана единица измерения, но указано количество");
                        }
                    }

                    if (ЦенаЗаЕдиницу != null)
                    {
                        try
                        {
                            // The amount is accepted if it equals the cost computed with
                            // away-from-zero rounding or with banker's rounding. The second
                            // calculation runs only when the first one differs.
                            if (CalculateСтоимость(НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value, Количество, MidpointRounding.AwayFromZero) != Сумма)
                                if (CalculateСтоимость(НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value, Количество, MidpointRounding.ToEven) != Сумма)
                                    result.AddWarning("Сумма не равна произведению количества на цену за единицу измерения");
                        }
                        catch (OverflowException)
                        {
                            // An overflow in either calculation becomes a warning instead of an
                            // exception.
                            result.AddWarning("Арифметическая ошибка при расчете суммы");
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        public virtual bool РаботаИлиУслуга()
        {
            // Goods and unset types return false.
            return ТипОбъектаЗакупки == ТипОбъектаЗакупки.Работа || ТипОбъектаЗакупки == ТипОбъектаЗакупки.Услуга;
        }
    }
}
