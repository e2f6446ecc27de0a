/*
 * Builds links to purchase notices and contracts on zakupki.gov.ru, choosing the URL shape by law
 * (ФЗ_44 or ФЗ_223). The ЗакупкаDto overloads pick fields from the dto and hand them to the string
 * overloads. For ФЗ_44 notices, a path segment comes from the resolver's main code, lowercased.
 * Holding Ctrl+Alt while asking for a notice link returns an organization-search link instead. Any
 * other law gives an empty string.
 */
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.EntityUrlHelper
{
    public static class EntityUrlCreator
    {
        /// <summary>
        /// Static and created once with the class, so every call shares this resolver.
        /// </summary>
        private static IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver = new КодСпособаЗакупкиВЕисResolver();

        public static string GetИзвещениеUrl(ЗакупкаDto dto)
        {
            // The mask keeps only Shift, Ctrl and Alt, and it must equal exactly Ctrl+Alt. So
            // Ctrl+Alt matches, but Ctrl+Alt+Shift does not. The keys are read at call time, so
            // the same dto can give different links.
            if ((Control.ModifierKeys & (Keys.Shift | Keys.Control | Keys.Alt)) == (Keys.Control | Keys.Alt))
            {
                // A null Способ_закупки passes the enum's default value, which then goes through
                // the same law checks.
                return GetCostsServiceSearchUrl(dto.Реестровый_номер_закупки_на_ООС, dto.Способ_закупки?.Закон ?? default(Закон));
            }

            return GetИзвещениеUrl(dto.Реестровый_номер_закупки_на_ООС, dto.Способ_закупки);
        }

        public static string GetКонтрактUrl(ЗакупкаDto dto)
        {
            // For ФЗ_223 the contract card is used when a number exists, and the search page
            // otherwise. Other laws always get the card URL, with no blank check.
            if (dto.Закон == Закон.ФЗ_223)
            {
                // Both branches get the same value, so the search URL is built only from a blank
                // or null number.
                return !string.IsNullOrWhiteSpace(dto.Реестровый_номер_контракта)
                    ? GetКонтракт223Url(dto.Реестровый_номер_контракта)
                    : GetПоискДоговора223Url(dto.Реестровый_номер_контракта);
            }

            return GetКонтрактUrl(dto.Реестровый_номер_контракта);
        }

        public static string GetПоискДоговора223Url(string реестровый_номер_контракта)
        {
            return "https://zakupki.gov.ru/epz/contractfz223/search/results.html?searchString=" + реестровый_номер_контракта;
        }
        public static string GetКонтрактUrl(string реестровый_номер_контракта)
        {
            // Does not check the number, and a null number is concatenated as empty text.
            return "http://zakupki.gov.ru/epz/contract/contractCard/common-info.html?reestrNumber=" + реестровый_номер_контракта;
        }
        public static string GetКонтракт223Url(string реестровый_номер_контракта)
        {
            // A blank number gives an empty string rather than a link.
            return string.IsNullOrWhiteSpace(реестровый_номер_контракта) 
                ? string.Empty 
                : "https://zakupki.gov.ru/epz/contractfz223/card/contract-info.html?reestrNumber=" + реестровый_номер_контракта;
        }

        public static string GetИзвещениеUrl(string реестровый_номер_закупки_на_ООС, СпособЗакупки способ_закупки)
        {
            // With a null способ_закупки the lifted comparison is false, so both checks fail and
            // the result is empty.
            if (способ_закупки?.Закон == Закон.ФЗ_44)
            {
                // The segment between "notice/" and "/view" comes from СпособЗакупкиPath and is
                // empty when the method has no codes.
                return "http://zakupki.gov.ru/epz/order/notice/" + СпособЗакупкиPath(способ_закупки) + "/view/common-info.html?regNumber="
                       + реестровый_номер_закупки_на_ООС;
            }

            if (способ_закупки?.Закон == Закон.ФЗ_223)
            {
                return "https://zakupki.gov.ru/223/purchase/public/purchase/info/common-info.html?regNumber=" + реестровый_номер_закупки_на_ООС;
            }

            return string.Empty;
        }

        /// <summary>
        /// Picks the search page by law and returns an empty string for any other law.
        /// </summary>
        public static string GetCostsServiceSearchUrl(string реестровый_номер_закупки_на_ООС, Закон закон)
        {
            if (закон == Закон.ФЗ_44)
            {
                return "http://orgsearch.example/Organizations?SearchString=" + реестровый_номер_закупки_на_ООС;
            }
            if (закон == Закон.ФЗ_223)
            {
                return "http://orgsearch.example/Organizations223?SearchString=" + реестровый_номер_закупки_на_ООС;
            }

            return string.Empty;
        }

        private static string СпособЗакупкиPath(СпособЗакупки способ_закупки)
        {
            // The resolver is consulted only when the comma-separated code list is non-empty, and
            // its code is lowercased for the URL path.
            return string.IsNullOrEmpty(способ_закупки.КодыВЕисЧерезЗапятую)
                ? string.Empty
                : кодСпособаЗакупкиВЕисResolver.GetГлавныйКодВЕис(способ_закупки).ToLower();
        }
    }
}
