/*
 * Declares КТРУ catalogue queries on top of the inherited lookup and ОКПД relation contracts:
 * fetching one full entry by code, entries matching exact ОКПД codes, child entries, a paged text
 * search, characteristic filters, linked ОКПД codes and an NKMI code.
 */
using System.Collections.Generic;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Interfaces;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces;

public interface IПоискКТРУService : IКтруLookupService, IКтруОкпдRelationService
{
    [CanBeNull]
    КТРУ FindFullКтру(string код);

    IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs);

    IList<КТРУ> FindChildren(string код, bool includeChars);

    /// <summary>
    /// The result is annotated never null, while query may be null; limit and page are passed
    /// straight in by the caller.
    /// </summary>
    [NotNull]
    IList<КТРУ> Search(
        [CanBeNull] string query,
        bool matchPhrase,
        bool includeChars,
        bool sortByCode,
        bool? isTemplate,
        int limit,
        int page);

    IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args);

    IList<string> GetOkpdsLinkedWithKtruCodes();

    string GetNkmiCode(string ktruCode);
}
