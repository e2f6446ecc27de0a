/*
 * Declares a nested, empty ExcelExport event type that has only the members it inherits from
 * StatisticsEventBase.
 */
using Costs.Statistic;

namespace Mirivex.Controls.GenericListView
{
    internal static class GenericListViewStatistic
    {
        public class ExcelExport : StatisticsEventBase
        {
            
        }
    }
}
