/*
 * Carries query options, built by one of two factories that differ only in whether the query
 * string goes into Code or into ProductName. Both factories set IncludeChars and SortByCode to
 * true, IsTemplate to null, and Limit and Page to 0, and they leave Offset at 0 and ExactCode
 * false. СортироватьПоКоду and Укрупненные change the same instance and return it, so a chained
 * call changes the object it starts from, not a copy.
 */
using System.Collections.Generic;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public class ПоискХарактеристикArgs
    {
        public string ProductName { get; set; }
        public string Code { get; set; }
        public bool ExactCode { get; set; }
        public bool? IsTemplate { get; set; }
        public bool IncludeChars { get; set; }
        public int Limit { get; set; }
        public int Offset { get; set; }
        public int Page { get; set; }
        public bool SortByCode { get; set; }
        public List<ХарактеристикаКТРУЭлементСправочника> SelectedCharacterFilter { get; set; }

        public static ПоискХарактеристикArgs FromQueryCode(string query)
        {
            // SelectedCharacterFilter starts as an empty list, not null, so callers can add items
            // to it directly.
            return new ПоискХарактеристикArgs
            {
                Limit = 0,
                Page = 0,
                Code = query,
                IncludeChars = true,
                SortByCode = true,
                IsTemplate = null,
                SelectedCharacterFilter = new List<ХарактеристикаКТРУЭлементСправочника>()
            };
        }

        public static ПоискХарактеристикArgs FromQueryProductName(string query)
        {
            return new ПоискХарактеристикArgs
            {
                Limit = 0,
                Page = 0,
                ProductName = query,
                IncludeChars = true,
                SortByCode = true,
                IsTemplate = null,
                SelectedCharacterFilter = new List<ХарактеристикаКТРУЭлементСправочника>()
            };
        }

        public ПоискХарактеристикArgs СортироватьПоКоду(bool sortByCode)
        {
            SortByCode = sortByCode;
            return this;
        }

        public ПоискХарактеристикArgs Укрупненные(bool? isTemplate)
        {
            IsTemplate = isTemplate;
            return this;
        }
    }
}
