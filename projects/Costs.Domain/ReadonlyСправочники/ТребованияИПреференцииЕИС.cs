/*
 * Directory entry for a requirement or preference, holding its type, the placing ways it applies
 * to and its actuality flag.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ТребованияИПреференцииЕИС
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string ParentShortName { get; set; }

        public ТребованияИПреференцииЕИСTypes Type { get; set; }

        public IList<string> PlacingWays { get; set; }

        public bool Actual { get; set; }

        public bool UseTenderPlans { get; set; }

        /// <summary>
        /// Held as one string, unlike PlacingWays, which is a list.
        /// </summary>
        public string TenderPlanPurchaseGroups { get; set; }
    }
}
