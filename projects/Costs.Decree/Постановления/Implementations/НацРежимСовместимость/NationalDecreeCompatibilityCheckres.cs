/*
 * Sorts product codes into compatibility groups. InitRules builds a static list of rules through
 * RuleFor and the builder, each rule holding a set of codes and one group, and CheckOkpd and
 * CheckKtru test request codes against every rule with DecreeCommonLogic.IsApplicableTo. CheckOkpd
 * tests one code, while CheckKtru tests the original code and then each classifier code on its
 * own, tagging each hit with the code that produced it. Each matching rule becomes a rule result
 * carrying its group, and the check result adds HasGroups and the checker itself as DecreeInfo. A
 * separate mapper turns a group value into its display name.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.Implementations.НацРежимСовместимость
{
    /// <summary>
    /// Input for CheckOkpd: a single code that is tested against every rule.
    /// </summary>
    public class NationalDecreeCompatibilityOkpdCheckRequest
    {
        /// <summary>
        /// Read inside the filter lambda, so a null request fails only when ToList enumerates the
        /// rules, which always happens because the rule list is never empty after construction.
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// Input for CheckKtru: one original code plus any number of classifier codes, each tested
    /// against the rules on its own.
    /// </summary>
    public class NationalDecreeCompatibilityKtruCheckRequest
    {
        /// <summary>
        /// Results produced by this code are listed ahead of all classifier results.
        /// </summary>
        public string OriginalCode { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless the caller sets it, and CheckKtru then
        /// throws on Select.
        /// </summary>
        public List<string> ClassifierCodes { get; set; }
    }

    /// <summary>
    /// In both checks HasGroups is true exactly when RuleResults has at least one entry, so callers
    /// can rely on either one.
    /// </summary>
    public class NationalDecreeCompatibilityCheckResult
    {
        public bool HasGroups { get; set; }
        /// <summary>
        /// Both checks set this to the checker instance itself, which exposes ShortName and Name
        /// through IDecreeCheckInfo.
        /// </summary>
        public IDecreeCheckInfo DecreeInfo { get; set; }
        /// <summary>
        /// The setter is public, so a caller that assigns null replaces the empty default. The
        /// checks here never do.
        /// </summary>
        public IReadOnlyCollection<NationalDecreeCompatibilityCheckRuleResult> RuleResults { get; set; } = new List<NationalDecreeCompatibilityCheckRuleResult>();
    }

    /// <summary>
    /// Instance methods read the static _rules, so every instance checks against the same list.
    /// </summary>
    public class NationalDecreeCompatibilityCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// Fixed labels returned through IDecreeCheckInfo and so reachable from each result's
        /// DecreeInfo.
        /// </summary>
        public string ShortName => "1875 (Совместимость)";
        public string Name => "Группы совместимости";

        /// <summary>
        /// Checks are instance methods, so InitRules has run at least once before any check reads
        /// _rules. Without it the initial empty list would make every check report no groups.
        /// </summary>
        public NationalDecreeCompatibilityCheck()
        {
            // InitRules builds the same literal list on every call, so a rebuild does not change
            // which groups a code gets.
            InitRules();
        }

        /// <summary>
        /// The OKPD check collects every rule that applies, so one code can match several groups.
        /// </summary>
        public NationalDecreeCompatibilityCheckResult CheckOkpd(NationalDecreeCompatibilityOkpdCheckRequest request)
        {
            // Holds the matching rules themselves, in list order, and they are turned into results
            // further down. The cast is to an interface the rule class implements, so it cannot
            // fail.
            var ruleResults = _rules
                .Where(rule => DecreeCommonLogic.IsApplicableTo((IDecreeCheckOkpdRule)rule, request.Code))
                .ToList();

            // With no match, RuleResults keeps its default empty list rather than null.
            if (!ruleResults.Any())
            {
                // Returned when no rule matched.
                return new NationalDecreeCompatibilityCheckResult()
                {
                    HasGroups = false,
                    DecreeInfo = this
                };
            }

            // Every entry gets request.Code as MatchedByCode, so for an OKPD check all entries
            // share one code and differ only by group. For example, if only the Wind rule accepts
            // the code, RuleResults holds a single entry with Group Wind.
            return new NationalDecreeCompatibilityCheckResult()
            {
                HasGroups = true,
                DecreeInfo = this,
                RuleResults = ruleResults.Select(rule => rule.ToRuleCheckResult(request.Code)).ToList()
            };
        }

        /// <summary>
        /// Each code is filtered over the whole rule list on its own, so one rule can appear once
        /// for the original code and again for each classifier code it accepts.
        /// </summary>
        public NationalDecreeCompatibilityCheckResult CheckKtru(NationalDecreeCompatibilityKtruCheckRequest request)
        {
            // The tuple pairs the code with its matching rules, so each result can record which
            // code produced the match.
            var primaryCodeApplicableRules = (request.OriginalCode, _rules.Where(rule => DecreeCommonLogic.IsApplicableTo((IDecreeCheckOkpdRule)rule, request.OriginalCode)).ToList());
            // ClassifierCodes must not be null, because Select is called on it directly. An empty
            // list just adds no results.
            var classifierCodeApplicableRules = request.ClassifierCodes.Select(classifierCode => (classifierCode, _rules.Where(rule => DecreeCommonLogic.IsApplicableTo((IDecreeCheckOkpdRule)rule, classifierCode)).ToList())).ToList();

            // A result with no groups comes back only when neither the original code nor any
            // classifier code matched.
            if (!primaryCodeApplicableRules.Item2.Any())
            {
                // This nested check runs only when the original code matched nothing. Together
                // with the outer if it makes the early return require both that the original code
                // matched nothing and that every classifier code matched nothing.
                if (!classifierCodeApplicableRules.Any(a => a.Item2.Count > 0))
                {
                    // Returned when no code in the request matched any rule, including the case of
                    // an empty ClassifierCodes list with an unmatched original code.
                    return new NationalDecreeCompatibilityCheckResult()
                    {
                        HasGroups = false,
                        DecreeInfo = this
                    };
                }
            }

            // Results for the original code come first, then classifier results in request order.
            // Duplicate group hits are kept.
            var primaryCodeCheckRuleResult = primaryCodeApplicableRules.Item2.Select(rule => rule.ToRuleCheckResult(primaryCodeApplicableRules.Item1)).ToList();
            // SelectMany keeps classifier order outside and rule order inside. If classifier A
            // matches Piano and classifier B matches Folk and Medicine, the list is Piano/A,
            // Folk/B, Medicine/B.
            var classifierCodeCheckRuleResult = classifierCodeApplicableRules.SelectMany(sm => sm.Item2.Select(s => s.ToRuleCheckResult(sm.Item1))).ToList();

            // Reached when at least one code matched, so the concatenated list is never empty
            // here.
            return new NationalDecreeCompatibilityCheckResult()
            {
                HasGroups = true,
                DecreeInfo = this,
                RuleResults = primaryCodeCheckRuleResult.Concat(classifierCodeCheckRuleResult).ToList()
            };
        }

        /// <summary>
        /// The static field is reassigned by every constructor call, so each new instance rebuilds
        /// the shared rule list.
        /// </summary>
        private static IReadOnlyCollection<NationalDecreeCompatibilityCheckRule> _rules = new List<NationalDecreeCompatibilityCheckRule>();

        /// <summary>
        /// Rules are checked in list order, and every matching rule is reported, not just the
        /// first.
        /// </summary>
        private static void InitRules()
        {
            // Each rule's list is its IncludedCodes. Matching a code against them is done in
            // DecreeCommonLogic.IsApplicableTo.
            _rules = new List<NationalDecreeCompatibilityCheckRule>
            {
                // 1 группа (Пианино)
                RuleFor("32.20.11.120", "32.20.11.130")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Piano)
                .Rule(),

                // 2 группа (Струнные)
                RuleFor("32.20.12.110", "32.20.12.125", "32.20.12.126")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Strings)
                .Rule(),

                // 3 группа (Народные)
                RuleFor("32.20.12.121", "32.20.12.122", "32.20.12.124", "32.20.13.131", "32.20.13.132", "32.20.13.133", "32.20.14.140")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Folk)
                .Rule(),

                // 4 группа (Духовые)
                RuleFor("32.20.13.160")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Wind)
                .Rule(),

                // 5 группа (Деревянные духовые)
                RuleFor("32.20.13.173", "32.20.13.174", "32.20.13.175", "32.20.13.176", "32.20.13.177", "32.20.13.178")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Woodwinds)
                .Rule(),

                // 6 группа (Электромузыкальные)
                RuleFor("32.20.14.120")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Electromusical)
                .Rule(),

                // 7 группа (Ударные)
                RuleFor("32.20.15.110")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Percussion)
                .Rule(),

                // 8 группа (Медицинские инструменты и оборудование)
                RuleFor("22.29.29.190",
                "32.50.13.190 ",
                "32.50.50.181",
                "32.50.50.190",
                "32.50.21.121",
                "32.50.21.122",
                "32.50.21.123",
                "32.50.30.119",
                "32.50.30.111",
                "32.50.30.110",
                "32.50.50",
                "32.50.50.190",
                "32.50.50.190",
                "32.50.30.110",
                "32.50.30.119",
                "32.50.50",
                "30.92.2",
                "26.60.13.190",
                "32.50.13.190",
                "17.22.12.130",
                "32.50.50.149",
                "13.95.10.190",
                "32.50.50",
                "20.20.14.000",
                "20.59.52.140",
                "20.59.52.150",
                "21.20.23.110",
                "21.20.23.110",
                "20.59.52.199",
                "21.20.23.111",
                "21.20.23.110",
                "21.10.60.196",
                "20.59.52.195",
                "21.20.23.110",
                "21.20.21.110",
                "21.20.23.110",
                "21.20.23.110",
                "21.20.23.111",
                "21.20.23.110",
                "32.50.13.190",
                "21.20.24.110",
                "21.20.24.160",
                "21.20.24.131",
                "21.20.24.130",
                "13.20.44.120",
                "21.20.24.131",
                "21.20.24.140",
                "21.20.24.150",
                "21.20.24.169",
                "32.50.50.190",
                "20.20.14.000",
                "21.20.10.158",
                "21.20.24.110",
                "21.20.24.150",
                "21.20.24.160",
                "21.20.24.170",
                "21.20.24.169",
                "32.50.50",
                "13.92.24.141",
                "31.03.12.140",
                "32.50.22.125",
                "32.50.22.129",
                "32.50.50",
                "22.22.14.000",
                "22.29.29.130",
                "32.50.50.190",
                "22.22.14.190",
                "32.50.13.190",
                "20.59.52.150",
                "26.60.12.119",
                "26.70.22.150",
                "26.60.12.132",
                "26.60.13.130",
                "26.60.13.190",
                "26.60.13.130",
                "26.60.13.170",
                "26.60.13.190",
                "26.60.14.120",
                "32.50.13.190",
                "32.50.13.110",
                "21.20.24.120",
                "32.50.50.190",
                "26.60.12.119",
                "32.50.13.110",
                "32.50.13.120",
                "32.50.13.121",
                "32.50.13.131",
                "32.50.13.190",
                "32.50.13.120",
                "32.50.22.181",
                "22.29.29.130",
                "22.29.29.190",
                "32.50.11.110",
                "32.50.11.190",
                "32.50.13.110",
                "32.50.13.121",
                "32.50.13.131",
                "32.50.13.132",
                "32.50.13.139",
                "32.50.13.190",
                "32.50.22.140",
                "32.50.50.110",
                "32.50.50.190",
                "32.50.21.112",
                "32.50.21.150",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.22.110",
                "32.50.22.120",
                "32.50.22.190",
                "32.50.50",
                "32.50.22.120",
                "32.50.50",
                "21.10.60.191",
                "32.50.22.127",
                "32.50.22.191",
                "32.50.22.199",
                "32.50.50",
                "32.50.22.128",
                "32.50.22.129",
                "32.50.22.129",
                "32.50.50",
                "32.50.22.150",
                "32.50.22.190",
                "32.50.22.129",
                "32.50.22.121",
                "32.50.50",
                "32.50.23.000",
                "14.31.10.249",
                "32.50.22.129",
                "32.50.23.190",
                "32.50.50.190",
                "32.50.50",
                "32.99.21.120",
                "32.50.13.110",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.190",
                "32.50.13.110",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.190",
                "32.50.13.150",
                "32.50.21.120",
                "32.50.21.121",
                "32.50.21.122",
                "32.50.21.123",
                "32.50.21.129",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.190",
                "32.50.13.150",
                "32.50.21.120",
                "32.50.21.121",
                "32.50.21.122",
                "32.50.21.123",
                "32.50.21.129",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.190",
                "32.50.13.150",
                "32.50.21.120",
                "32.50.21.121",
                "32.50.21.122",
                "32.50.21.123",
                "32.50.21.129",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.190",
                "32.50.13.150",
                "32.50.21.120",
                "32.50.21.121",
                "32.50.21.122",
                "32.50.21.123",
                "32.50.21.129",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "21.20.23.199",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "21.20.23.199",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.50",
                "32.50.50.180",
                "21.20.23.199",
                "32.50.50.190",
                "32.50.13.190",
                "32.50.13.110",
                "32.50.50.141",
                "32.50.13.190",
                "32.50.13.110",
                "32.50.50.141",
                "32.50.13.190",
                "32.50.13.110",
                "32.50.50.141",
                "32.50.13.190",
                "32.50.13.110",
                "32.50.50.141")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Medicine)
                .Rule(),

                // 9 группа (Звуковое оборудование)
                RuleFor("26.40.31.190",
                "26.40.42.110",
                "26.40.43.110",
                "26.40.43.120")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.SoundEquipment)
                .Rule(),

                // 10 группа (Микрофоны)
                RuleFor("26.40.41.000")
                .WithGroup(NationalDecreeCompatibilityCheckRuleGroups.Microphones)
                .Rule(),
            };
        }

        /// <summary>
        /// Wraps a new rule around a copy of the arguments, so later changes to the params array do
        /// not reach the rule.
        /// </summary>
        private static NationalDecreeCompatibilityCheckRuleBuilder RuleFor(params string[] codes)
        {
            // Each rule gets its own list, so repeated codes within one RuleFor call stay in that
            // rule's list. They add no extra results, because a rule passes the filter at most
            // once per request code.
            return new NationalDecreeCompatibilityCheckRuleBuilder(new NationalDecreeCompatibilityCheckRule(codes.ToList()));
        }
    }

    /// <summary>
    /// One object serves both rule interfaces. The checks in this document use it only through
    /// IDecreeCheckOkpdRule, which is what IsApplicableTo receives.
    /// </summary>
    public class NationalDecreeCompatibilityCheckRule : IDecreeCheckKtruRule, IDecreeCheckOkpdRule
    {
        /// <summary>
        /// The setters are private and only the constructor assigns IncludedCodes, so Excluded and
        /// NkmiSpecifications always stay empty.
        /// </summary>
        public IReadOnlyList<string> IncludedCodes { get; private set; } = new List<string>();
        public IReadOnlyList<string> ExcludedCodes { get; private set; } = new List<string>();
        public IReadOnlyList<string> NkmiSpecifications { get; private set; } = new List<string>();

        /// <summary>
        /// Set only through WithGroup. Each result copies it at the moment ToRuleCheckResult is
        /// called.
        /// </summary>
        public NationalDecreeCompatibilityCheckRuleGroups Group { get; private set; }

        /// <summary>
        /// Stores the list reference it is given without copying it. Through RuleFor that reference
        /// is always a fresh list made by ToList.
        /// </summary>
        public NationalDecreeCompatibilityCheckRule(List<string> codes)
        {
            IncludedCodes = codes;
        }

        /// <summary>
        /// A rule that never gets WithGroup keeps the enum's default value, as set by the enum
        /// definition.
        /// </summary>
        public void WithGroup(NationalDecreeCompatibilityCheckRuleGroups group) => Group = group;

        /// <summary>
        /// Only the group and the matched code are carried into the result, with no comment or
        /// quota.
        /// </summary>
        public NationalDecreeCompatibilityCheckRuleResult ToRuleCheckResult(string matchedByCode)
        {
            // Builds a new result on every call, so results never share state with the rule or
            // with each other.
            return new NationalDecreeCompatibilityCheckRuleResult
            {
                MatchedByCode = matchedByCode,
                Group = Group
            };
        }
    }

    /// <summary>
    /// Fluent wrapper used by InitRules so that each rule can be declared as
    /// RuleFor(codes).WithGroup(group).Rule() inside the list initializer.
    /// </summary>
    public class NationalDecreeCompatibilityCheckRuleBuilder
    {
        /// <summary>
        /// The builder changes this object in place rather than building a new one, so Rule returns
        /// the same instance WithGroup modified.
        /// </summary>
        private readonly NationalDecreeCompatibilityCheckRule _rule;

        public NationalDecreeCompatibilityCheckRuleBuilder(NationalDecreeCompatibilityCheckRule rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// Returns the builder itself so the call chain can continue to Rule.
        /// </summary>
        public NationalDecreeCompatibilityCheckRuleBuilder WithGroup(NationalDecreeCompatibilityCheckRuleGroups group)
        {
            // Writes straight to the wrapped rule. Because of that, a WithGroup call made after
            // Rule still changes the rule that was already returned.
            _rule.WithGroup(group);
            return this;
        }

        /// <summary>
        /// Returns the wrapped rule without copying it or checking it, so a rule that never got
        /// WithGroup comes out with the default group.
        /// </summary>
        public NationalDecreeCompatibilityCheckRule Rule() => _rule;
    }

    /// <summary>
    /// Turns a group value from a rule result into its display string. The dictionary below is its
    /// only lookup source.
    /// </summary>
    public static class NationalDecreeCompatibilityGroupsMapper
    {
        /// <summary>
        /// The indexer throws KeyNotFoundException for any group value missing from the dictionary,
        /// so a newly added enum member needs an entry here.
        /// </summary>
        public static string MapToName(NationalDecreeCompatibilityCheckRuleGroups group)
        {
            // Plain dictionary lookup, so it returns the stored string for a known group and adds
            // no fallback of its own.
            return NamesGroupsDictionary[group];
        }

        /// <summary>
        /// This static dictionary is shared by all callers. NoGroup has a name here even though no
        /// rule above is assigned to it.
        /// </summary>
        private static Dictionary<NationalDecreeCompatibilityCheckRuleGroups, string> NamesGroupsDictionary =
            new Dictionary<NationalDecreeCompatibilityCheckRuleGroups, string>
            {
                { NationalDecreeCompatibilityCheckRuleGroups.Piano, "Пианино" },
                { NationalDecreeCompatibilityCheckRuleGroups.Strings, "Струнные" },
                { NationalDecreeCompatibilityCheckRuleGroups.Folk, "Народные" },
                { NationalDecreeCompatibilityCheckRuleGroups.Wind, "Духовые" },
                { NationalDecreeCompatibilityCheckRuleGroups.Woodwinds, "Деревянные духовые" },
                { NationalDecreeCompatibilityCheckRuleGroups.Electromusical, "Электромузыкальные" },
                { NationalDecreeCompatibilityCheckRuleGroups.Percussion, "Ударные" },
                { NationalDecreeCompatibilityCheckRuleGroups.Medicine, "Медицина" },
                { NationalDecreeCompatibilityCheckRuleGroups.SoundEquipment, "Звуковое оборудование" },
                { NationalDecreeCompatibilityCheckRuleGroups.Microphones, "Микрофоны" },
                { NationalDecreeCompatibilityCheckRuleGroups.WithoutGroup, "Без группы" },
            };
    }

    /// <summary>
    /// MatchedByCode holds the request code that matched, not the rule's listed code, as
    /// ToRuleCheckResult passes the caller's code.
    /// </summary>
    public class NationalDecreeCompatibilityCheckRuleResult
    {
        /// <summary>
        /// For CheckKtru this is the original code or a classifier code, depending on which one
        /// produced the match. That lets callers tell the sources apart when one group appears more
        /// than once.
        /// </summary>
        public string MatchedByCode { get; set; }
        
        /// <summary>
        /// A group value that can be passed to NationalDecreeCompatibilityGroupsMapper.MapToName
        /// for its display name.
        /// </summary>
        public NationalDecreeCompatibilityCheckRuleGroups Group { get; set; }
    }
}
