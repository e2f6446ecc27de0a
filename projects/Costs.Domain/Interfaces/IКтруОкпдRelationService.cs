using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;

namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Resolves a batch of KTRU codes to their related OKPD2 codes in one asynchronous call.
    /// </summary>
    public interface IКтруОкпдRelationService
    {
        /// <summary>
        /// Возвращает список ревлейшенов КТРУ->ОКПД2 для списка кодов ктру
        /// </summary>
        /// <param name="ktrus">Список кодов КТРУ</param>
        Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(IEnumerable<string> ktrus);
    }
}
