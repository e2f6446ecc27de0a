/*
 * Checks that the static Statistics.Event overloads pass each event to the collector that
 * CostsStatisticsInitializer.Init installed. A recording collector is installed, three events of
 * different shapes are sent, and the recorded category, action and label tuples are compared in
 * call order.
 */
using System.Collections.Generic;
using Costs.Statistic;
using Costs.Statistic.Статистика;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    public class StatisticsTests
    {
        /// <summary>
        /// Keeps every event in call order, so the assertions can address them as items 0, 1 and 2.
        /// </summary>
        private sealed class RecordingCollector : IStatisticsCollector
        {
            public readonly List<(string Category, string Action, string Label)> Events = new List<(string, string, string)>();
            public void Event(string category, string action, string label = null) => Events.Add((category, action, label));
        }

        [Fact]
        public void Events_reach_the_collector_with_category_action_and_json_label()
        {
            var collector = new RecordingCollector();
            CostsStatisticsInitializer.Init(collector);
            try
            {
                Statistics.Event(new ФормаОценкиФункцииStatistic.EstimateFunction { FunctionName = "НМЦК", Estimate = "5" });
                Statistics.Event(StatisticActions.UIPerformance.Reload, new { formId = 7 });
                Statistics.Event(КатегорияСтатистики.Аналитика, "Po oplatam");

                // For a statistic object, the test expects the outer type's name as the category,
                // the nested type's name as the action, and the object's properties serialized to
                // JSON as the label.
                Assert.Equal(("ФормаОценкиФункцииStatistic", "EstimateFunction", "{\"FunctionName\":\"НМЦК\",\"Estimate\":\"5\"}"), collector.Events[0]);
                Assert.Equal(("UIPerformance", "Reload", "{\"formId\":7}"), collector.Events[1]);
                // With a category value and a plain action string and no payload, the label stays
                // null.
                Assert.Equal(("Analytics", "Po oplatam", null), collector.Events[2]);
            }
            finally
            {
                // The collector is installed through a static call, so it is cleared in finally
                // even when an assertion fails. Otherwise it would go on receiving events sent by
                // later tests.
                CostsStatisticsInitializer.Init(null);
            }
        }
    }
}
