/*
 * Logs a customer argument as its РеестровыйНомерВСПЗ property instead of the whole object.
 */
using Costs.Domain;
using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.InputParamHandlers
{
	public class ЗаказчикInputParamHandler : InputParamrsCollectRule<Заказчик>
	{
		public ЗаказчикInputParamHandler(string paramName, string tag)
			: base(paramName, tag, x => x.РеестровыйНомерВСПЗ) { }
	}
}
