/*
 * Declares fetching ОКПД–КТРУ relations for a set of КТРУ codes asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;

namespace Costs.Domain.Interfaces;

public interface IКтруОкпдRelationService
{
    Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(IEnumerable<string> ktrus);
}
