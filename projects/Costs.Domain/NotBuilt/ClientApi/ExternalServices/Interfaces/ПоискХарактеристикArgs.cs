/*
 * Search parameters for a lookup by code or product name, built by one of two static factories and
 * then adjusted through chained setters. Both factories request IncludeChars, sort by code, apply
 * no IsTemplate filter and start with an empty SelectedCharacterFilter list.
 */
using System.Collections.Generic;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public class ПоискХарактеристикArgs
    {
        public string ProductName { get; set; }

        public string Code { get; set; }
        /// <summary>
        /// A plain bool here, so it defaults to false, and neither factory sets it, so a code query
        /// is not exact unless a caller sets it.
        /// </summary>
        public bool ExactCode { get; set; }


        /// <summary>
        /// Признак необходимости найти шаблоны или стандартные характеристики
        /// Null: значения шаблон/не шаблон игнорируются, возвращаются все характеристики, удовлетворяющие остальным параметрам
        /// True: возвращаются только шаблоны
        /// False: возвращаются  только НЕ шаблоны (стандартные характеристики)
        /// </summary>
        public bool? IsTemplate { get; set; }
        public bool IncludeChars { get; set; }

        /// <summary>
        /// Limit, Offset and Page have no defaults of their own, and no member here sets Offset, so
        /// it stays 0 unless a caller assigns it.
        /// </summary>
        public int Limit { get; set; }
        public int Offset { get; set; }
        public int Page { get; set; }
        public bool SortByCode { get; set; }
        /// <summary>
        /// Для фильтрации
        /// </summary>
        public List<ХарактеристикаКТРУЭлементСправочника> SelectedCharacterFilter { get; set; }

        /// <summary>
        /// Creates an empty filter list so callers can add characteristics without a null check;
        /// ProductName stays null.
        /// </summary>
        public static ПоискХарактеристикArgs FromQueryCode(string query)
        {
            return new ПоискХарактеристикArgs
            {
                Limit = 00,
                Page = 00,
                Code = query,
                IncludeChars = true,
                SortByCode = true,
                IsTemplate = null,
                SelectedCharacterFilter = new List<ХарактеристикаКТРУЭлементСправочника>()
            };
        }

        /// <summary>
        /// Same settings as FromQueryCode, except that the query goes into ProductName and Code
        /// stays null.
        /// </summary>
        public static ПоискХарактеристикArgs FromQueryProductName(string query)
        {
            return new ПоискХарактеристикArgs
            {
                Limit = 00,
                Page = 00,
                ProductName = query,
                IncludeChars = true,
                SortByCode = true,
                IsTemplate = null,
                SelectedCharacterFilter = new List<ХарактеристикаКТРУЭлементСправочника>()
            };
        }

        /// <summary>
        /// Mutates and returns this same instance, so the call can be chained after a factory.
        /// </summary>
        public ПоискХарактеристикArgs СортироватьПоКоду(bool sortByCode)
        {
            SortByCode = sortByCode;
            return this;
        }

        /// <summary>
        /// Укрупненные
        /// </summary>
        public ПоискХарактеристикArgs Укрупненные(bool? isTemplate)
        {
            IsTemplate = isTemplate;
            return this;
        }
    }
}
