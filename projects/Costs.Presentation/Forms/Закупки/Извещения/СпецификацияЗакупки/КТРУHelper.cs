/*
 * Builds the set of OKPD2 codes tied to a KTRU entry: its OKPD2-type classifications plus the
 * entry's own OKPD2 code, with duplicates removed and, on request, filtered to actual codes. The
 * result is a deferred LINQ query.
 */
namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки
{
    using Costs.Domain.ReadonlyСправочники;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class КТРУHelper
    {
        /// <summary>
        /// Получить классификации КТРУ/Окпд2
        /// </summary>
        /// <param name="ктру">Стороковая запись из справочника КТРУ</param>
        /// <param name="окпд2Service">Справочник ОКПД2</param>
        /// <param name="толькоАктуальные">Только актуальные коды КТРУ в случае, когда ОКПД2 является актуальным</param>
        /// <param name="классификацииКТРУ">Коды КТРУ</param>
        /// <param name="кодОкпд">Код ОКПД2</param>
        public static void ПолучитьУточнениеОКПД2(
            КТРУ ктру,
            IОкпд2Service окпд2Service,
            bool толькоАктуальные, 
            out IEnumerable<string> классификацииКТРУ,
            out string кодОкпд)
        {
            кодОкпд = ктру?.КодОКПД;
            var классификации = ктру?.Классификации;
            // A null entry or null classifications give an empty sequence.
            классификацииКТРУ = (классификации ?? Enumerable.Empty<Costs.Decree.Dictionary.Interfaces.КлассификацияКТРУ>())
                .Where(x => x.IsОКПД2())
                .Select(x => x.Код);
            if (!string.IsNullOrEmpty(кодОкпд))
            {
                // The entry's own code is added once. Distinct merges it with a matching
                // classification, so "01.11" appearing in both places yields one item.
                классификацииКТРУ = классификацииКТРУ
                    .Concat(Enumerable.Repeat(кодОкпд, count: 1))
                    .Distinct();
            }

            if (толькоАктуальные)
            {
                // The filter applies only when the entry's own code is actual. A null code is
                // checked as "". Otherwise every code is kept even when only actual codes are
                // requested.
                if (окпд2Service.Actual.Contains(кодОкпд ?? ""))
                {
                    // The lookup in Actual runs when the caller enumerates the result, not here.
                    классификацииКТРУ = классификацииКТРУ
                        .Where(x => окпд2Service.Actual.Contains(x));
                }
            }
        }
    }
}
