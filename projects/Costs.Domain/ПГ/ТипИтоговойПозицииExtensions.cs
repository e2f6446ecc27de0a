/*
 * Tells whether a final-position type is supported in a given year: from 2017 every type is, and
 * before then every type except ДоступКСпециализированнымБазамДанных is.
 */
namespace Costs.Domain.ПГ
{
    public static class ТипИтоговойПозицииExtensions
    {
        /// <summary>
        /// Always true, because the year passed is 2017.
        /// </summary>
        public static bool ПоддерживаетсяЕИСДляПГ2017(this ТипИтоговойПозиции self) =>
            ПоддерживаетсяЕИС(self, 2017);

        public static bool ПоддерживаетсяЕИС(this ТипИтоговойПозиции self, int год) =>
            год >= 2017 || self != ТипИтоговойПозиции.ДоступКСпециализированнымБазамДанных;
        
        public static bool Поддерживается(this ТипИтоговойПозиции self, int год) =>
            год >= 2017 || self != ТипИтоговойПозиции.ДоступКСпециализированнымБазамДанных;
    }
}
