/*
 * Groups event types, each deriving from StatisticsEventBase, under outer classes per feature; the
 * string properties hold data specific to each event.
 */
namespace Costs.Statistic.Статистика
{
	using System;

    /// <summary>
    /// Используйте только как пример шаблона статистики
    /// </summary>
    public class НмцкЛпStatistic
	{

		public class SimpleCalculationNMCKForDrugsReport : StatisticsEventBase
		{
			public String NmckType { get; set; }
		}

		public class DetailedCalculationNMCKForDrugsReport : StatisticsEventBase
		{
			public String NmckType { get; set; }
		}

        /// <summary>
        /// Adds no members, so this event carries only what the base type defines.
        /// </summary>
        public class ДобавилиПовторныйРасчет : StatisticsEventBase
        {

        }

        public class InstructionClick : StatisticsEventBase
        {

        }
    }

    public class ОткрытиеПреднастроенныхФормЗакупки
    {
        public class ОткрытиеПреднастроеннойФормы : StatisticsEventBase
        {
            public String FilterName { get; set; }

            public String SourceForm { get; set; }
        }
    }
}
