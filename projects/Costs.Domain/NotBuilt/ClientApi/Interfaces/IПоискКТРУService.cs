/*
 * Lookup service for the classifier of goods, works and services by code, classification code,
 * parent, or free-text query. Most calls may throw either of the two response exceptions and take
 * includeChars to control whether characteristics are loaded.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using System.Threading.Tasks;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Search pages results by limit and page and never returns null; FindByCode may return null.
    /// </summary>
    public interface IПоискКТРУService
    {
        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        [CanBeNull]
        КТРУ FindByCode([CanBeNull] string код, bool includeChars);


        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        IList<КТРУ> FindKtruListByCodesList(List<string> коды, bool includeChars);


        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        IList<КТРУ> FindКТРУByОКПДExact(IEnumerable<string> окпдs);


        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        IList<КТРУ> FindChildren(string кодРодителя, bool includeChars);


        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        [NotNull]
        IList<КТРУ> Search([CanBeNull] string query, bool matchPhrase, bool includeChars, bool sortByCode, bool? isTemplate, int limit, int page);

        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        IList<ХарактеристикаКТРУЭлементСправочника> GetCharacterFiltersForGetKtruExtRequest(ПоискХарактеристикArgs args);

        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        IList<string> GetOkpdsLinkedWithKtruCodes();

        /// <exception cref="GetKtruExtResponseErrorException"></exception>
        /// <exception cref="OkpdKtruRelationsResponseErrorException"></exception>
        string GetNkmiCode(string ktruCode);

        /// <summary>
        /// The only asynchronous member, and it declares no exception tags.
        /// </summary>
        Task<IList<OkpdKtruRelation>> GetOkpdKtruRelationsAsync(List<string> ktrus);
    }
}
