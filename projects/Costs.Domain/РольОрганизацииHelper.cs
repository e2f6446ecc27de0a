/*
 * Maps organization roles to two-letter abbreviations, either through a fixed four-entry lookup
 * table or through a two-way choice that folds every non-customer role into one code.
 */
using System.Collections.Generic;

namespace Costs.Domain
{
    public static class РольОрганизацииHelper
    {
        private static readonly Dictionary<РольОрганизации, string> Dictionary;

        static РольОрганизацииHelper()
        {
            Dictionary = new Dictionary<РольОрганизации, string>()
            {
                { РольОрганизации.Заказчик, "CU" },
                { РольОрганизации.УполномоченныйОрган, "RA" },
                { РольОрганизации.УполномоченноеУчреждение, "AI" },
                { РольОрганизации.ПолномочнаяОрганизация, "OA" }
            };
        }

        public static string GetEISAbbreviation(this РольОрганизации role)
        {
            // Any role outside the table's four entries throws KeyNotFoundException.
            return Dictionary[role];
        }

        public static string GetEISAbbreviation2Cases(РольОрганизации role)
        {
            // Example: УполномоченныйОрган gives "OA" here but "RA" from the table.
            if (role != РольОрганизации.Заказчик)
                return "OA";
            return "CU";
        }
    }
}
