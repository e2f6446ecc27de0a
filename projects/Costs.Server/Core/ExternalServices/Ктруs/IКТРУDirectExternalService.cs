/*
 * Declares the direct KTRU catalogue calls: code lookups with or without characteristics, child
 * and text search, OKPD-to-KTRU matching, characteristic filters, OKPD links and NKMI codes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using ПоискХарактеристикArgs = Costs.ClientApi.ExternalServices.Interfaces.ПоискХарактеристикArgs;

namespace Costs.Server.Core.ExternalServices.Ктруs
{
    /// <summary>
    /// The KTRU catalogue service called directly over HTTP; the caching service sits in front of it.
    /// </summary>
    public interface IКТРУDirectExternalService
    {
        КТРУ LookupКтруWoChars(string code);

        КТРУ FindFullКтру(string code);

        IList<КТРУ> FindChildren(string code, bool includeChars);

        /// <summary>
        /// isTemplate is nullable, so a search can leave it unset; limit and page choose the slice
        /// of results.
        /// </summary>
        IList<КТРУ> Search(string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate,
            int limit, int page);

        IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs);

        IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args);

        IList<string> GetOkpdsLinkedWithKtruCodes();

        string GetNkmiCode(string ktruCode);

        /// <summary>
        /// This is the only asynchronous member of the interface.
        /// </summary>
        Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(IEnumerable<string> ktruCodes);
    }
}
