/*
 * Result of a section 3 or 4 request: it returns the request parameters together with the rows, or
 * an error message.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public class ЕжемесячныйОтчет223ФЗРаздел3Или4Result
    {
        public ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters RequestParameters { get; set; }
        public ICollection<ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto> ResultItems { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Leaves Success false and ResultItems null, so callers should check Success before
        /// reading the items.
        /// </summary>
        public static ЕжемесячныйОтчет223ФЗРаздел3Или4Result Error(string message) =>
            new ЕжемесячныйОтчет223ФЗРаздел3Или4Result()
            {
                ErrorMessage = message
            };
    }
}
