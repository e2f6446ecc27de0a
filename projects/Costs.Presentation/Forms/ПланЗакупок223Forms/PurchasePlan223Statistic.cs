namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
	using Costs.Statistic;

	/// <summary>
	/// Usage events of the 223 purchase plan editor (its counterpart of TenderPlan2020Statistic).
	/// </summary>
	public class PurchasePlan223Statistic
	{
		public class RegNumLabelClick : StatisticsEventBase
		{
		}

		/// <summary>
		/// Records an upload attempt: its outcome, the stage reached, and any exception message.
		/// </summary>
		public class Upload : StatisticsEventBase
		{
			public string ExceptionMsg { get; set; }

			public bool Success { get; set; }

			public string Stage { get; set; }
		}
	}
}
