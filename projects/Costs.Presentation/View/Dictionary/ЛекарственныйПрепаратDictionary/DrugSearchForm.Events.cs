/*
 * Statistics event types for drug search: one for a completed search with its arguments, result
 * count and success flag, and one for a grid fill with its row count.
 */
using Costs.ClientApi.Interfaces;
using Costs.Statistic;

namespace Costs.Presentation.View.Dictionary.ЛекарственныйПрепаратDictionary
{
	public class DrugSearchForm
	{
		public class SearchComplete : StatisticsEventBase
		{
			public ЛекарственныеПрепаратыArgs Args { get; set; }
			
			public int ResultCount { get; set; }
			
			public bool Success { get; set; }
		}

		public class FillGrid : StatisticsEventBase
		{
			public int RowCount { get; set; }
		}
	}
}
