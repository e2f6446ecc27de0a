/*
 * Extension methods that decide whether an OKPD2 code, and optionally nkmi codes, fall under a
 * decree rule. Each code check first walks ExcludedCodes and returns a miss on the first equal or
 * IsChildOf match against the ОКПД2_КПЕС2008_WithRetired classifier. Only after that does it walk
 * IncludedCodes, returning a hit on the first such match. The KTRU-rule overloads reuse the
 * variant that reports the matched code and then add exact string comparisons against
 * NkmiSpecifications.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Dictionary;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.Common
{
    public static class DecreeCommonLogic
    {
        public static bool IsApplicableTo(this IDecreeCheckOkpdRule rule, string code)
        {
            foreach (var excludedCode in rule.ExcludedCodes)
            {
                // Exclusions are checked before inclusions, so a code that matches both lists
                // returns false. A code that matches neither list also returns false.
                if (КлассификаторStandard.ОКПД2_КПЕС2008_WithRetired.IsChildOf(code, excludedCode, false) || string.Equals(code, excludedCode))
                    return false;
            }

            foreach (var okpdCode in rule.IncludedCodes)
            {
                if (КлассификаторStandard.ОКПД2_КПЕС2008_WithRetired.IsChildOf(code, okpdCode, false) || string.Equals(code, okpdCode))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the lists the same way as IsApplicableTo, but also returns the included code that
        /// matched. On any miss the specification is null.
        /// </summary>
        public static (bool Matches, string MatchedCodeSpecification) IsApplicableWitchMatchCodeTo(
            this IDecreeCheckOkpdRule rule, string code)
        {
            foreach (var excludedCode in rule.ExcludedCodes)
            {
                if (КлассификаторStandard.ОКПД2_КПЕС2008_WithRetired.IsChildOf(code, excludedCode, false) || string.Equals(code, excludedCode))
                    return (false, null);
            }

            foreach (var okpdCode in rule.IncludedCodes)
            {
                if (КлассификаторStandard.ОКПД2_КПЕС2008_WithRetired.IsChildOf(code, okpdCode, false) || string.Equals(code, okpdCode))
                    return (true, okpdCode);
            }

            return (false, null);
        }

        public static (bool Matches, (bool, string, string) Okpd2Check, (bool, string) NkmiCheck)
            IsApplicableTo(this IDecreeCheckKtruRule rule,
                string code, string nkmi)
        {
            var matchByCode = IsApplicableWitchMatchCodeTo(rule, code);
            var matchByFields = matchByCode.Matches;

            var matchByNkmi = false;
            foreach (var nkmiSpecification in rule.NkmiSpecifications)
            {
                // Compares nkmi values by exact ordinal equality and stops at the first equal
                // specification.
                if (!string.Equals(nkmiSpecification, nkmi))
                    continue;
                
                matchByNkmi = true;
                break;
            }

            // Matches reflects only the code check. A matching nkmi is reported in NkmiCheck but
            // never makes Matches true.
            return (matchByFields,
                (matchByCode.Matches, code, matchByCode.MatchedCodeSpecification), 
                (matchByNkmi, nkmi));
        }

        public static (bool Matches, (bool, string, string) Okpd2Check, List<(bool, string)> NkmiChecks)
            IsApplicableTo(this IDecreeCheckKtruRule rule,
                string code, List<string> nkmis)
        {
            var matchByCode = IsApplicableWitchMatchCodeTo(rule, code);
            var matchByFields = matchByCode.Matches;

            var checks = new List<(bool, string)>();

            // Adds one entry per input nkmi in input order, so a duplicate nkmi produces duplicate
            // entries.
            foreach (var nkmi in nkmis)
            {
                // A null result is treated as no match, so a null entry in NkmiSpecifications can
                // never produce a hit.
                var m = rule.NkmiSpecifications.FirstOrDefault(nkmiSpecification =>
                    string.Equals(nkmiSpecification, nkmi));

                checks.Add(m == null
                    ? (false, nkmi)
                    : (true, nkmi));
            }

            // Unlike the single-nkmi overload, Matches is true when the code matches or when any
            // nkmi matches. With an empty nkmis list it reduces to the code result.
            return (matchByFields ||  checks.Any(a => a.Item1), 
                (matchByFields, code, matchByCode.MatchedCodeSpecification), 
                checks);
        }
    }
}
