/*
 * Logs a value-type argument as its ToString text; the boxed argument is unboxed to T first.
 */
using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.InputParamHandlers
{
	public class StructInputParamHandler<T> : InputParamrsCollectRule<T> where T : struct
	{
		public StructInputParamHandler(string paramName, string tag)
			: base(paramName, tag, x => x.ToString()) { }
	}
}
