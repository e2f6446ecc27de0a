/*
 * Working-day windows for the two resolutions' payment counts; the larger of the two sets
 * WorkingPeriod's capacity.
 */
using Costs.Presentation.Properties;
using JetBrains.Annotations;

namespace Costs.Presentation.Presenters.Аналитика
{
    public class ОплатыWorkingDaysConstants
    {
        [UsedImplicitly]
        public const int Постановление1093WorkingDays = 7;
        [UsedImplicitly]
        public const int Постановление1084WorkingDays = 5;
    }
}
