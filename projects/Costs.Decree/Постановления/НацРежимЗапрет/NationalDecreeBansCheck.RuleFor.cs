/*
 * Gives the ban check a short way to start a rule from a list of codes wrapped in a builder, and a
 * clock backed by the real system time.
 */
using Costs.Decree.Dictionary;
using Costs.Decree.Interfaces;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет;
using Costs.Decree.Постановления.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public partial class NationalDecreeBansCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// The codes are copied into a new list before the rule is built.
        /// </summary>
        private static NationalDecreeBansCheckRuleBuilder RuleFor(params string[] codes) =>
            new(new NationalDecreeBansCheckRule(codes.ToList()));

        private sealed class SystemDecreeClock : IDecreeClock
        {
            public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
        }
    }
}
