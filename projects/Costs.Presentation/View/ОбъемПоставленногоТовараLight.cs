/*
 * One delivered line: its contract specification, quantity and optional delivered amount.
 */
using Costs.Domain.Контракты;

namespace Costs.Presentation.View
{
	public class ОбъемПоставленногоТовараLight
	{
		public virtual СпецификацияКонтракта Спецификация { get; set; }

		public virtual decimal ОбъемПоставки { get; set; }

		public virtual decimal? ПоставленоНаСумму { get; set; }
	}
}
