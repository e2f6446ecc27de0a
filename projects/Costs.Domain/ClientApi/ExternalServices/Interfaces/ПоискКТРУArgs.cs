/*
 * Search parameters for a code or product-name lookup, built with one of two static factories and
 * then adjusted through chained setters. Each factory starts at page 1, sorts by code, leaves out
 * characteristics, applies no IsTemplate filter and turns MatchPhrase off. The setters change the
 * instance in place and return it, so one expression can build the final arguments.
 */
namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public class ПоискКТРУArgs
    {
        /// <summary>
        /// Object initializers in the factories run after this constructor and never set Limit, so
        /// every factory-built instance keeps the 250 default.
        /// </summary>
        public ПоискКТРУArgs()
        {
            Limit = 250;
        }

        public bool? ExactCode { get; set; }

        public string Code { get; set; }

        public string ProductName { get; set; }

        public int Limit { get; set; }

        public int Page { get; set; }

        public bool IncludeChars { get; set; }
        public bool SortByCode { get; set; }

        /// <summary>
        /// Признак, что нужно теперь нужно отдавать как укрупненные, так и нет.
        /// </summary>
        public bool? IsTemplate { get; set; }

        public bool MatchPhrase { get; set; }

        /// <summary>
        /// Treats the query as a code that must match exactly (ExactCode true); ProductName stays
        /// null.
        /// </summary>
        public static ПоискКТРУArgs FromQueryCode(string query)
        {
            return new ПоискКТРУArgs
            {
                Page = 1,
                Code = query,
                ExactCode = true,
                IncludeChars = false,
                SortByCode = true,
                IsTemplate = null,
                MatchPhrase = false
            };
        }

        /// <summary>
        /// Puts the query into ProductName and leaves ExactCode null, so no exact-code rule is
        /// requested.
        /// </summary>
        public static ПоискКТРУArgs FromQueryProductName(string query)
        {
            return new ПоискКТРУArgs
            {
                Page = 1,
                ProductName = query,
                IncludeChars = false,
                SortByCode = true,
                IsTemplate = null,
                MatchPhrase = false
            };
        }

        /// <summary>
        /// This setter and the three below it mutate this instance rather than a copy, so calling
        /// one on a shared instance changes it for every holder.
        /// </summary>
        public ПоискКТРУArgs СортироватьПоКоду(bool sortByCode)
        {
            SortByCode = sortByCode;
            return this;
        }

        public ПоискКТРУArgs ВернутьХарактеристики(bool include)
        {
            IncludeChars = include;
            return this;
        }

        public ПоискКТРУArgs Укрупненные(bool? isTemplate)
        {
            IsTemplate = isTemplate;
            return this;
        }

        public ПоискКТРУArgs ТочноеСовпадение(bool matchPhrase)
        {
            MatchPhrase = matchPhrase;
            return this;
        }
    }
}
