/*
 * Declares the asynchronous decree-checking contract. Every method returns a Task and takes a
 * CancellationToken. Several checks come in two forms: one takes a single code, the other takes an
 * original code together with classifier codes, nkmis and a specified OKPD2 code. The preference
 * check takes ban and restriction results as arguments, so a caller obtains those results first
 * and then passes them in. IDecreeCheckersCollection exposes the OrderedDecree items as a plain
 * list.
 */
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Implementations.НацРежимСовместимость;
using Costs.Decree.Постановления.НацРежимКвотирование;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.НацРежимОграничение;
using Costs.Decree.Постановления.НацРежимПреимущество;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Costs.Decree.Постановления.СЗЛС;

namespace Costs.Decree
{
    public interface IDecreeCheckerServiceAsync
    {
        /// <summary>
        /// Takes a КодОкпд2 and returns OrderedDecreeCheckResult items, while the string and
        /// DecreeKtru overloads of CheckDecrees return OrderedDecreeKtruCheckResult items.
        /// </summary>
        Task<IReadOnlyList<OrderedDecreeCheckResult>> CheckDecrees(КодОкпд2 code, CancellationToken ct);

        Task<NationalDecreeComplianceResult> CheckNationalDecreeCompliance(
            string originalCode,
            List<string> classifierCodes,
            List<string> nkmis,
            bool ignoreBanCheck,
            bool ignoreRestrictionCheck,
            string banSpecificationComment,
            string restrictionSpecificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct);
        
        /// <summary>
        /// Has the same parameters as the previous overload plus ktruCode, which comes after the
        /// CancellationToken, so callers pass it last or by name.
        /// </summary>
        Task<NationalDecreeComplianceResult> CheckNationalDecreeCompliance(string originalCode,
            List<string> classifierCodes, List<string> nkmis, bool ignoreBanCheck, bool ignoreRestrictionCheck,
            string banSpecificationComment, string restrictionSpecificationComment, string specifiedOkpd2Code,
            CancellationToken ct,
            string ktruCode);

        /// <summary>
        /// Single-code form of the ban check, with no classifier codes, nkmis or specified OKPD2
        /// code.
        /// </summary>
        Task<NationalDecreeBansCheckResult> CheckNationalDecreeBan(
            string code,
            bool ignoreCheck,
            string specificationComment,
            CancellationToken ct);

        Task<NationalDecreeBansCheckResult> CheckNationalDecreeBan(
            string originalCode, List<string> classifierCodes, List<string> nkmis,
            bool ignoreCheck, string specificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct);

        Task<NationalDecreeRestrictionsCheckResult> CheckNationalDecreeRestriction(
            string code,
            bool ignoreCheck,
            string specificationComment,
            CancellationToken ct);

        /// <summary>
        /// Takes isZnvlp in place of ignoreCheck and specificationComment.
        /// </summary>
        Task<NationalDecreeRestrictionsCheckResult> CheckNationalDecreeRestriction(
            string code,
            bool isZnvlp,
            CancellationToken ct);
        
        Task<NationalDecreeRestrictionsCheckResult> CheckNationalDecreeRestriction(string originalCode,
            List<string> classifierCodes, List<string> nkmis, bool ignoreCheck, string specificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct);

        Task<NationalDecreeQuotaCheckResult> CheckNationalDecreeQuota(
            string code,
            bool ignoreCheck,
            CancellationToken ct);
        
        Task<NationalDecreeQuotaCheckResult> CheckNationalDecreeQuota(string originalCode,
            List<string> classifierCodes, bool ignoreCheck, string specifiedOkpd2Code, CancellationToken ct);

        /// <summary>
        /// The member name is spelled CheckNationalDeccreeCompatibility, and implementations and
        /// callers must use that exact spelling.
        /// </summary>
        Task<NationalDecreeCompatibilityCheckResult> CheckNationalDeccreeCompatibility(string code, CancellationToken ct);
        
        Task<NationalDecreeCompatibilityCheckResult> CheckNationalDeccreeCompatibility(
                string originalCode, List<string> classifierCodes, CancellationToken ct);

        /// <summary>
        /// Receives finished ban and restriction results, so those checks must complete before this
        /// call.
        /// </summary>
        Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreference(string code,
            NationalDecreeBansCheckResult bansCheckResult, NationalDecreeRestrictionsCheckResult restrictionsCheckResult,
            string restrictionCheckSpecification, CancellationToken ct);
        
        Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreference(string code,
            NationalDecreeBansCheckResult bansCheckResult, NationalDecreeRestrictionsCheckResult restrictionsCheckResult,
            bool isZnvlp, bool isSzls,
            string restrictionCheckSpecification, CancellationToken ct);

        /// <summary>
        /// Takes only a code and a token, with no ban or restriction results.
        /// </summary>
        Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreferenceOnlyList(string code,
            CancellationToken ct);

        Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreference(
            string originalCode, List<string> classifierCodes, List<string> nkmis, 
            NationalDecreeBansCheckResult bansCheckResult, NationalDecreeRestrictionsCheckResult restrictionsCheckResult,
            string restrictionCheckSpecification,
            string specifiedOkpd2Code,
            CancellationToken ct);

        
        /// <summary>
        /// Returns KTRU-style results even though the argument is a plain string rather than a
        /// КодОкпд2.
        /// </summary>
        Task<IReadOnlyList<OrderedDecreeKtruCheckResult>> CheckDecrees(string code, CancellationToken ct);
        
        /// <summary>
        /// Takes an already resolved DecreeKtru together with the original OKPD code.
        /// </summary>
        Task<IReadOnlyList<OrderedDecreeKtruCheckResult>> CheckDecrees(DecreeKtru decreeKtru,
            string originalOkpdCode, CancellationToken ct);
        
        /// <summary>
        /// Checks by mnnName alone.
        /// </summary>
        Task<SZLSCheckResult> CheckSZLS(string mnnName, CancellationToken ct);
    }

    /// <summary>
    /// Exposes the OrderedDecree items as a mutable List, so holders of this interface can add,
    /// remove or reorder entries.
    /// </summary>
    public interface IDecreeCheckersCollection
    {
        List<OrderedDecree> Items { get; }
    }

}
