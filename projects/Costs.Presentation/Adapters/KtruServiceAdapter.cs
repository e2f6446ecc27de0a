/*
 * Adapter that looks up a KTRU entry by code through the search service and converts it into the
 * decree model, using the full OKPD2 directory for the conversion.
 */
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Decree;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Adapters
{
    public class KtruServiceAdapter : IKtruServiceAdapter
    {
        private IПоискКТРУService _ktruService;
        private readonly IОкпд2Service _окпд2Service;

        public KtruServiceAdapter(IПоискКТРУService ktruService, IОкпд2Service окпд2Service)
        {
            _ktruService = ktruService;
            _окпд2Service = окпд2Service;
        }

        /// <summary>
        /// The lookup ignores characteristics; nothing is awaited, so the task completes
        /// synchronously, and an unknown code yields null instead of throwing.
        /// </summary>
        public async Task<DecreeKtru> FindByCode(string код)
        {
            var ktru = _ktruService.LookupКтруWoChars(код);
            if (ktru is null) return null;
            return ktru.Map(_окпд2Service.All);
        }
    }
}
