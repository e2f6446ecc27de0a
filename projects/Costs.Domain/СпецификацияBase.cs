/*
 * Shared logic for purchase and purchase-position specifications, each of which carries either an
 * ОКПД or a КТРУ code, with КлассификаторКода selecting which one is in force. The SetОкпдИлиКтру
 * extension sets the classifier and writes the code into the matching field, leaving the other
 * field untouched. The two-argument Validate skips code checks in some single-supplier cases and
 * otherwise defers to КлассификаторКодаValidationHelper, while the parameterless Validate accepts
 * everything. CalculateСтоимость derives a line cost from unit price and quantity using fixed
 * rounding steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;

namespace Costs.Domain
{
    public static class СпецификацияExtensions
    {
        /// <summary>
        /// Returns self so calls can be chained. The classifier defaults to ОКПД2, and any
        /// classifier other than КТРУ stores the code in ОКПД.
        /// </summary>
        public static T SetОкпдИлиКтру<T>(this T self, string код, КлассификаторКода классификаторКода = КлассификаторКода.ОКПД2)
            where T : СпецификацияBase
        {
            self.КлассификаторКода = классификаторКода;
            if (классификаторКода == КлассификаторКода.КТРУ)
                self.КТРУ = код;
            else
                self.ОКПД = код;
            return self;
        }
    }
    /// <summary>
    /// Базовый класс для Спецификации закупки и Спецификации позиции закупки
    /// </summary>
    public abstract class СпецификацияBase : VersionedEntityImpl, IValidable , IEntityWithКлассификаторКода
    {
        /// <summary>
        /// Единица измерения
        /// </summary>
        public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        /// <summary>
        /// Описание
        /// </summary>
        public virtual string Описание { get; set; }

        /// <summary>
        /// Невозможно определить количество
        /// </summary>
        public virtual bool НевозможноОпределитьКоличество { get; set; }

        /// <summary>
        /// Цена за единицу
        /// </summary>
        public virtual decimal? ЦенаЗаЕдиницу { get; set; }

        /// <summary>
        /// ОКПД
        /// </summary>
        public virtual string ОКПД { get; set; }

        /// <summary>
        /// КТРУ
        /// </summary>
        public virtual string КТРУ { get; set; }

        /// <summary>
        /// Классификатор кода (КТРУ или ОКПД2)
        /// </summary>
        public virtual КлассификаторКода КлассификаторКода { get; set; }

        public virtual bool ИспользуетсяКТРУ => КлассификаторКода == КлассификаторКода.КТРУ;
        public virtual bool ИспользуетсяОКПД2 => КлассификаторКода == КлассификаторКода.ОКПД2;

        /// <summary>
        /// Проверяет сущность на предмет ошибок.
        /// </summary>
        /// <returns>ValidationResult</returns>
        public virtual ValidationResult Validate(СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // The early exit is considered only when a method is given and is single-supplier, and
            // the contract basis is set and is one for which КонтрактВыгружаетсяНаООС returns
            // false.
            if (способЗакупки != null && (способЗакупки.ЕдинственныйПоставщик()
                                       && !ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(основаниеЗаключенияКонтрактаЕП)
                                       && основаниеЗаключенияКонтрактаЕП != ОснованиеЗаключенияКонтрактаЕП.НеУказано))

            {
                // In that case an empty code for the classifier in use passes with no errors; a
                // filled code still goes to the helper.
                if ((ИспользуетсяОКПД2 && ОКПД.IsNullOrEmpty())
                 || (ИспользуетсяКТРУ && КТРУ.IsNullOrEmpty()))
                    return new ValidationResult();
            }
            return КлассификаторКодаValidationHelper.ValidateForSave(this, способЗакупки);
        }

        public virtual string ОписаниеInline => Описание.RemoveAllNewLineCharacter();

        protected СпецификацияBase() { }

        public virtual string GetОкпд2OrКтру()
        {
            switch (КлассификаторКода)
            {
                case КлассификаторКода.ОКПД2:
                    return ОКПД;
                case КлассификаторКода.КТРУ:
                    return КТРУ;
                default:
                    // Any other classifier value gives an empty string, not null.
                    return string.Empty;
            }
        }

        public virtual string GetShortName()
        {
            return GetОкпд2OrКтру();
        }

        public static string СписокОкпдИлиКтру(IEnumerable<СпецификацияBase> спецификации)
        {
            // Null or empty input gives null rather than an empty string.
            if (спецификации == null || !спецификации.Any())
                return null;
            // Null items are skipped, and each item's code is picked by its КТРУ flag, so every
            // non-КТРУ item contributes ОКПД. Codes are deduplicated and sorted before joining.
            // For example, КТРУ "B", ОКПД "A" and ОКПД "A" give "A; B". Null codes join as empty
            // text.
            return string.Join("; ", спецификации.Where(x => x != null).Select(x => x.ИспользуетсяКТРУ ? x.КТРУ : x.ОКПД).Distinct().OrderBy(x => x));
        }

        /// <summary>
        /// Проверяет сущность на предмет ошибок.
        /// </summary>
        /// <returns>ValidationResult</returns>
        public virtual ValidationResult Validate()
        {
            return new ValidationResult();
        }

        public static decimal CalculateСтоимость(bool невозможноОпределитьКоличество, decimal ценаЗаЕдиницу, decimal? количество, MidpointRounding midpointRounding = MidpointRounding.AwayFromZero)
        {
            // A missing quantity counts as 0, so the cost is 0 unless the quantity cannot be
            // determined.
            var кол = количество ?? 0;
            // When the quantity cannot be determined, the cost is the unit price rounded to 2
            // places. Otherwise quantity and price are each rounded to 11 places, multiplied, and
            // the product is rounded to 2. For example, 2 × 10.0125 = 20.025 gives 20.03 with
            // AwayFromZero but 20.02 with ToEven.
            return невозможноОпределитьКоличество
                ? Math.Round(ценаЗаЕдиницу, 2, midpointRounding)
                : Math.Round(Math.Round(кол, 11, midpointRounding)*
                    Math.Round(ценаЗаЕдиницу, 11, midpointRounding), 2, midpointRounding);
        }
    }
}
