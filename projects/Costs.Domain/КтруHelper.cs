/*
 * Resolves the OKPD code for a specification. When КТРУ is in use, the code comes from the lookup
 * service's result, or is null if the lookup finds nothing. Otherwise it is the specification's
 * ОКПД when OKPD2 is in use, and null when neither flag is set.
 */
using Costs.Domain.Interfaces;

namespace Costs.Domain
{
    /// <summary>
    /// Хелпер для работы с КТРУ
    /// </summary>
    public class КтруHelper
    {
        private readonly IКтруLookupService _ктруLookupService;

        public КтруHelper(IКтруLookupService ктруLookupService)
        {
            _ктруLookupService = ктруLookupService;
        }

        /// <summary>
        /// Получить код ОКПД для спецификации
        /// </summary>
        public string GetКодОКПД(СпецификацияBase спецификация)
        {
            // КТРУ is checked first, so it wins when both flags are true.
            if (спецификация.ИспользуетсяКТРУ)
            {
                return _ктруLookupService.LookupКтруWoChars(спецификация.КТРУ)?.КодОКПД;
            }

            if (спецификация.ИспользуетсяОКПД2)
            {
                return спецификация.ОКПД;
            }

            return null;
        }
    }
}
