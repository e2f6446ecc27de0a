/*
 * Holds sheet layout indexes and turns a price into the detail text shown under it in the report.
 */
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.Reporting
{
    public static class ОбоснованиеНМЦКАнализРынкаReportSettings
    {
        public const int topHeaderRowIndex = 9;
        public const int thirdCostColumnIndex = 10;
        public const int characteristicRowIndex = 5;
        public const int costNameRowIndex = 7;
        public const int nmckCost = 13;
        public const int nmckCostWithText = 14;

        /// <summary>
        /// Null gives "". A ЕИС source or a non-empty registry number gives "Контракт в ЕИС", a
        /// line break and the number, or an empty string when the number is missing. Otherwise the
        /// commercial offer text is returned as is, which may be null.
        /// </summary>
        public static string GetRegistryNumberOrKpNameInReport(РеестроваяЦенаАнализРынка price)
        {
            if (price == null)
                return "";
            if (price.Источник == Domain.РасчетНМЦК.ИсточникЦены.ИзЕИС ||
                !string.IsNullOrEmpty(price.РеестровыйНомер))
            {
                string номерКонтракта = price.РеестровыйНомер;
                if (!номерКонтракта.IsNullOrEmpty())
                    return $"Контракт в ЕИС \r\n{номерКонтракта}";
                else
                    return string.Empty;
            }

            return price.КоммерческоеПредложение;
        }
    }
}
