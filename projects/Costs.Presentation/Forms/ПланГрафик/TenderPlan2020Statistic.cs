/*
 * Statistics event types for the plan form: a RegNumLabelClick event, and an upload event carrying
 * stage, success flag and exception message.
 */
namespace Costs.Presentation.Forms.ПланГрафик
{
	using Costs.Statistic;

	public class TenderPlan2020Statistic
	{
		public class RegNumLabelClick : StatisticsEventBase
		{
		}

		public class Upload : StatisticsEventBase
		{
			public string ExceptionMsg { get; set; }

			public bool Success { get; set; }

			public string Stage { get; set; }
		}
	}
}
