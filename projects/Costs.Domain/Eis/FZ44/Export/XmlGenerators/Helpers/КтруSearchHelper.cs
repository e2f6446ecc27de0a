/*
 * Picks the ОКПД code for a procurement specification. The specification's own ОКПД is used when
 * ИспользуетсяОКПД2 is set. A КТРУ specification uses УточнениеОКПД2, or else the КодОКПД of the
 * КТРУ entry that the lookup service returns. GetОкпдInfoByСпецификация wraps the same result.
 */
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Helpers
{
    public static class КтруSearchHelper
    {
        public static string GetОкпдByСпецификация(СпецификацияЗакупки спец, IКтруLookupService поискКТРУService)
        {
            if (спец == null)
            {
                return null;
            }

            // The ОКПД2 flag is checked first, so a specification with both flags set returns ОКПД
            // and the КТРУ branch never runs.
            if (спец.ИспользуетсяОКПД2)
            {
                return спец.ОКПД;
            }
            
            if (спец.ИспользуетсяКТРУ)
            {
                if (!string.IsNullOrEmpty(спец.УточнениеОКПД2))
                {
                    return спец.УточнениеОКПД2;
                }

                // The lookup service is called only when УточнениеОКПД2 is null or empty, and a
                // null lookup result gives null.
                var ктру = поискКТРУService.LookupКтруWoChars(спец.КТРУ);
                return ктру?.КодОКПД;
            }

            return null;
        }

        /// <summary>
        /// The same choice of code as GetОкпдByСпецификация, wrapped in ОкпдInfo; null when no
        /// code is found.
        /// </summary>
        public static ОкпдInfo GetОкпдInfoByСпецификация(СпецификацияЗакупки спец, IКтруLookupService поискКТРУService)
        {
            var окпд = GetОкпдByСпецификация(спец, поискКТРУService);
            return окпд == null ? null : new ОкпдInfo(окпд);
        }
    }
}
