/*
 * Defines the restriction rules for the national-regime decree check and turns a matched rule into
 * a result record. RuleFor wraps a new rule holding the given codes in a
 * NationalDecreeRestrictionsCheckRuleBuilder, and the rule's With* methods set its exclusions,
 * comments, NKMI data, decree OKPD2 codes and activation instant. IsActive compares a supplied UTC
 * instant with ActiveFrom. ToRuleCheckResult copies the rule's settings into a
 * NationalDecreeRestrictionsCheckRuleResult, replacing unset comments with empty strings and
 * choosing the decree code that matches the checked code.
 */
using Costs.Decree.Interfaces;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments;
using Costs.Decree.Постановления.Implementations.НацРежимСовместимость;
using Costs.Decree.Постановления.Interfaces;
using Costs.Decree.Постановления.НацРежимЗапрет;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public partial class NationalDecreeRestrictionsCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// The instant is midnight at offset zero; because IsActive compares with &gt;=, a rule
        /// given this value through WithActiveFrom is active from exactly this moment.
        /// </summary>
        internal static readonly DateTimeOffset NewRestrictionPositionsActiveFrom =
            new DateTimeOffset(2026, 7, 1, 0, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// Static, so one collection is shared by every NationalDecreeRestrictionsCheck instance;
        /// it starts empty.
        /// </summary>
        private static IReadOnlyCollection<NationalDecreeRestrictionsCheckRule> _rules = new List<NationalDecreeRestrictionsCheckRule>();

        /// <summary>
        /// codes.ToList() copies the params array, so the rule's IncludedCodes does not share
        /// storage with the caller's array.
        /// </summary>
        private static NationalDecreeRestrictionsCheckRuleBuilder RuleFor(params string[] codes)
        {
            return new NationalDecreeRestrictionsCheckRuleBuilder(
                new NationalDecreeRestrictionsCheckRule(codes.ToList()));
        }

        /// <summary>
        /// Each read of UtcNow returns the current system time in UTC, the form IsActive compares
        /// against.
        /// </summary>
        private sealed class SystemDecreeClock : IDecreeClock
        {
            public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
        }
    }

    internal static partial class NationalDecreeRestrictionsFishRules
    {
        /// <summary>
        /// readonly fixes only the array reference; the elements can still be reassigned.
        /// </summary>
        internal static readonly string[] Okpd2Codes = new string[] { "10.20.1", "10.20.2", "10.20.3" };
    }

    public class NationalDecreeRestrictionsCheckRule : IDecreeCheckKtruRule, IDecreeCheckOkpdRule
    {
        /// <summary>
        /// Raw flag set by WithNkmiSpecificationExclusion; the public property masks it with
        /// IsAlternativeNkmiExclusion, but ToRuleCheckResult reads this raw flag directly.
        /// </summary>
        private bool _hasNkmiSpecificationExclusion = false;

        public IReadOnlyList<string> IncludedCodes { get; private set; } = new List<string>();
        public IReadOnlyList<string> ExcludedCodes { get; private set; } = new List<string>();
        public bool HasSpecification { get; private set; } = false;
        public string Specification { get; private set; }
        public string SpecialCommentMI { get; private set; }
        public string SpecialCommentREP { get; private set; }
        public bool HasNkmiSpecification { get; private set; } = false;

        public string NkmiSpecification { get; private set; }
        public IReadOnlyList<string> NkmiSpecifications { get; private set; } = new List<string>();

        /// <summary>
        /// For example, ordinal "179" with exactly its seven listed exclusion codes reports false
        /// here even though the exclusion was set.
        /// </summary>
        public bool HasNkmiSpecificationExclusion => _hasNkmiSpecificationExclusion && !IsAlternativeNkmiExclusion;
        public string NkmiSpecificationExclusion { get; private set; }
        public IReadOnlyList<string> NkmiSpecificationExclusions { get; private set; } = new List<string>();

        public string NoNewFeaturesComment { get; private set; }
        public string OrdinalNumber { get; private set; }
        public string ProductName { get; private set; }
        /// <summary>
        /// Flags value; ToRuleCheckResult tests each dictionary key with HasFlag, so a combined
        /// value yields one comment per set flag.
        /// </summary>
        public NationalDecreeRestrictionsCheckRuleException Exceptions { get; private set; } = NationalDecreeRestrictionsCheckRuleException.None;
        public NationalDecreeRestrictionsOriginCountryCommentsResult OriginCountryComments { get; private set; }
        public DateTimeOffset? ActiveFrom { get; private set; }

        /// <summary>
        /// Public field rather than a property; the result object receives this same list
        /// reference, not a copy.
        /// </summary>
        public List<string> GenericComments = new List<string>();
        public NationalDecreeCompatibilityCheckRuleGroups CompatibilityGroup { get; private set; } = NationalDecreeCompatibilityCheckRuleGroups.WithoutGroup;

        public IReadOnlyList<string> DecreeOkpd2Codes { get; private set; } = new List<string>();

        /// <summary>
        /// Built per instance with four entries, one per exception flag, and read only by
        /// ToRuleCheckResult.
        /// </summary>
        private Dictionary<NationalDecreeRestrictionsCheckRuleException, string> exceptionsToCommentsDictionary = new Dictionary<NationalDecreeRestrictionsCheckRuleException, string>()
        {
            { NationalDecreeRestrictionsCheckRuleException.Подпункт_А_Пункт_6, "Закупка	товара определенного товарного знака ввиду его несовместимости с товарами, на которых размещаются другие товарные знаки и необходимости обеспечения взаимодействия закупаемого товара с товарами, используемыми заказчиком (подп. \"а\" п. 6)" },
            { NationalDecreeRestrictionsCheckRuleException.Подпункт_Б_Пункт_6, "Закупка товара из числа запасных частей и расходных материалов к машинам и оборудованию, используемым заказчиком, в соответствии с технической документацией на указанные машины и оборудование (кроме товаров являющихся расходными материалами, комплектующими, принадлежностями к медицинским изделиям) (подп. \"б\" п. 6)" },
            { NationalDecreeRestrictionsCheckRuleException.Подпункт_В_Пункт_6, "Закупка в целях обеспечения нужд спорта высших достижений (подп. \"в\" п. 6)" },
            { NationalDecreeRestrictionsCheckRuleException.Подпункт_Г_Пункт_6, "Закупка товара из числа запасных частей и деталей к используемому оружию спортивному огнестрельному с нарезным стволом, происходящему из иностранного государства (подп. \"г\" п. 6)" },
        };

        /// <summary>
        /// The list is stored as given, so later changes the caller makes to it show through
        /// IncludedCodes.
        /// </summary>
        public NationalDecreeRestrictionsCheckRule(List<string> codes)
        {
            IncludedCodes = codes;
        }
        /// <summary>
        /// Replaces any earlier value; to combine exceptions, OR the flags before passing them in.
        /// </summary>
        public void HasExceptions(NationalDecreeRestrictionsCheckRuleException exceptions)
        {
            Exceptions = exceptions;
        }

        /// <summary>
        /// Each call replaces the previous exclusions instead of adding to them; an explicit null
        /// array makes ToList throw.
        /// </summary>
        public void Except(params string[] excludedCodes)
        {
            ExcludedCodes = excludedCodes.ToList();
        }

        /// <summary>
        /// Replaces the list, so earlier generic comments are lost.
        /// </summary>
        public void WithGenericComments(params string[] genericComments)
        {
            GenericComments = genericComments.ToList();
        }

        public void WithSpecification(string specification)
        {
            HasSpecification = true;
            Specification = specification;
        }

        public void WithSpecialCommentMI(string comment)
        {
            SpecialCommentMI = comment;
        }

        public void WithSpecialCommentREP(string comment)
        {
            SpecialCommentREP = comment;
        }

        /// <summary>
        /// The extra codes are stored as the params array itself; a call with only the first
        /// argument leaves an empty array.
        /// </summary>
        public void WithNkmiSpecification(string nkmiSpecification, params string[] nkmiSpecifications)
        {
            HasNkmiSpecification = true;
            NkmiSpecification = nkmiSpecification;
            NkmiSpecifications = nkmiSpecifications;
        }

        /// <summary>
        /// Sets the raw flag even when IsAlternativeNkmiExclusion will later hide it from
        /// HasNkmiSpecificationExclusion.
        /// </summary>
        public void WithNkmiSpecificationExclusion(string nkmiSpecificationExclusion, params string[] nkmiSpecificationExclusions)
        {
            _hasNkmiSpecificationExclusion = true;
            NkmiSpecificationExclusion = nkmiSpecificationExclusion;
            NkmiSpecificationExclusions = nkmiSpecificationExclusions;
        }

        public void WithCompatibilityGroup(NationalDecreeCompatibilityCheckRuleGroups group)
        {
            CompatibilityGroup = group;
        }

        public void WithNoNewFeaturesComment(string comment)
        {
            NoNewFeaturesComment = comment;
        }

        public void WithOrdinalNumber(string ordinalNumber)
        {
            OrdinalNumber = ordinalNumber;
        }

        public void WithProductName(string productName)
        {
            ProductName = productName;
        }

        /// <summary>
        /// An explicit null argument yields an empty list, which makes ResolveMatchedDecreeCode
        /// return an empty string.
        /// </summary>
        public void WithDecreeOkpd2Code(params string[] decreeOkpd2Codes)
        {
            DecreeOkpd2Codes = decreeOkpd2Codes?.ToList() ?? new List<string>();
        }

        /// <summary>
        /// Each call builds a fresh object, so any section omitted from this call becomes null even
        /// if an earlier call set it.
        /// </summary>
        public void WithOriginCountryComments(string forRussiaWithRegistry = null, string forRussiaWithoutRegistry = null, string forEaesExceptRussia = null, string forOtherCountries = null, string forAllCountries = null)
        {
            OriginCountryComments = new NationalDecreeRestrictionsOriginCountryCommentsResult
            {
                ForRussiaWithRegistrySection = forRussiaWithRegistry,
                ForRussiaWithoutRegistrySection = forRussiaWithoutRegistry,
                ForEaesExceptRussiaSection = forEaesExceptRussia,
                ForOtherCountriesSection = forOtherCountries,
                ForAllCountriesSection = forAllCountries,
            };
        }

        public void WithActiveFrom(DateTimeOffset activeFrom)
        {
            ActiveFrom = activeFrom;
        }


        /// <summary>
        /// With no ActiveFrom the rule is always active; with one, the boundary instant itself
        /// counts as active.
        /// </summary>
        public bool IsActive(DateTimeOffset utcNow)
        {
            if (ActiveFrom.HasValue)
            {
                return utcNow >= ActiveFrom.Value;
            }

            return true;
        }

        /// <summary>
        /// With {"A"}, "A" is returned whatever code matched; with {"A","B"}, "B" gives "B", while
        /// "C", null or whitespace gives an empty string. The result is never null.
        /// </summary>
        private static string ResolveMatchedDecreeCode(IReadOnlyList<string> decreeOkpd2Codes, string matchedForCode)
        {
            if (decreeOkpd2Codes == null || !decreeOkpd2Codes.Any())
            {
                return string.Empty;
            }

            if (decreeOkpd2Codes.Count == 1)
            {
                return decreeOkpd2Codes.First();
            }

            if (string.IsNullOrWhiteSpace(matchedForCode))
            {
                return string.Empty;
            }

            return decreeOkpd2Codes.FirstOrDefault(c => c == matchedForCode) ?? string.Empty;
        }

        /// <summary>
        /// Same as the full overload with an empty NKMI match list.
        /// </summary>
        public NationalDecreeRestrictionsCheckRuleResult ToRuleCheckResult(string matchedByCode, MatchedCodeType matchedCodeType, string matchedForCode)
        {
            return ToRuleCheckResult(matchedByCode, new List<string>(), matchedCodeType, matchedForCode);
        }

        /// <summary>
        /// Unset optional comments become empty strings, while OrdinalNumber and ProductName are
        /// passed through and may be null.
        /// </summary>
        public NationalDecreeRestrictionsCheckRuleResult ToRuleCheckResult(string matchedByCode, List<string> matchedByNkmi, MatchedCodeType matchedCodeType, string matchedForCode)
        {
            return new NationalDecreeRestrictionsCheckRuleResult
            {
                MatchedByCode = matchedByCode,
                MatchedByNkmi = matchedByNkmi,
                DecreeOkpd2Code = ResolveMatchedDecreeCode(DecreeOkpd2Codes, matchedForCode),
                MatchedCodeType = matchedCodeType,
                MatchedForCode = matchedForCode,
                NkmiSpecificationComment = HasNkmiSpecification ? NkmiSpecification : string.Empty,
                NkmiSpecificationExclusionComment = _hasNkmiSpecificationExclusion ? NkmiSpecificationExclusion : string.Empty,
                SpecialCommentMI = SpecialCommentMI ?? string.Empty,
                SpecialCommentREP = SpecialCommentREP ?? string.Empty,
                SpecificationComment = HasSpecification ? Specification : string.Empty,
                ExceptionsComments = exceptionsToCommentsDictionary.Where(item => Exceptions.HasFlag(item.Key)).Select(item => item.Value).ToList(),
                GenericComments = GenericComments,
                NoNewFeaturesComment = NoNewFeaturesComment ?? string.Empty,
                CompatibilityGroup = CompatibilityGroup,
                OrdinalNumber = OrdinalNumber,
                ProductName = ProductName,
            };
        }

        /// <summary>
        /// Because the count must be exactly seven and all seven values must be present, the check
        /// passes only when the exclusions are exactly this set, in any order, on the rule numbered
        /// "179".
        /// </summary>
        private bool IsAlternativeNkmiExclusion =>
            string.Equals(OrdinalNumber, "179", StringComparison.Ordinal) &&
            NkmiSpecificationExclusions.Count == 7 &&
            NkmiSpecificationExclusions.Contains("120210") &&
            NkmiSpecificationExclusions.Contains("136210") &&
            NkmiSpecificationExclusions.Contains("156900") &&
            NkmiSpecificationExclusions.Contains("181470") &&
            NkmiSpecificationExclusions.Contains("184200") &&
            NkmiSpecificationExclusions.Contains("260470") &&
            NkmiSpecificationExclusions.Contains("271740");
    }
}
