/*
 * Pairs a СпособЗакупки with an optional single-supplier basis and an array of excluded bases, so
 * one purchase method can be narrowed by basis.
 */
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public class РасширенныйСпособЗакупки
    {
        public СпособЗакупки СпособЗакупки { get; set; }
        public ОснованиеЗаключенияКонтрактаЕП? ОснованиеЗаключенияКонтрактаСЕп { get; set; }
        public ОснованиеЗаключенияКонтрактаЕП[] ExceptОснованияЗаключенияКонтрактаСЕп { get; set; }

        /// <summary>
        /// Only СпособЗакупки is set here. The other two properties stay null until they are
        /// assigned.
        /// </summary>
        public РасширенныйСпособЗакупки(СпособЗакупки способЗакупки)
        {
            this.СпособЗакупки = способЗакупки;
        }
    }
}
