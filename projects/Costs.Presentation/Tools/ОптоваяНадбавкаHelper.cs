/*
 * Works out a wholesale markup for a customer's region from embedded tables.
 */
using System;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Tools
{
    public static class ОптоваяНадбавкаHelper
    {
        /// <summary>
        /// Built once, when the type is initialized, and shared by all calls.
        /// </summary>
        private static IОптоваяНадбавкаService _оптоваяНадбавкаService = ОптовыеНадбавкиService.WithОптовыеНадбавки(
            EmbeddedDataReader.ReadОптовыеНадбавки(), EmbeddedDataReader.ReadОптовыеНадбавкиНаркотики()).Instance();

        /// <summary>
        /// Returns null when the customer or its region code is missing. Otherwise it filters by
        /// today's date, the region code as text and the price ceiling.
        /// </summary>
        public static decimal? GetОптоваяНадбавка(Заказчик заказчик, decimal предельнаяЦена)
        {
            if (заказчик?.КодРегиона == null)
            {
                return default(decimal?);
            }

            return _оптоваяНадбавкаService.НаДату(DateTime.Now)
                .ПоКодуРегиона(заказчик.КодРегиона.ToString())
                .ПоЦене(предельнаяЦена)
                .GetРазмерНадбавки(false);
        }
    }
}
