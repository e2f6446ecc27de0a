/*
 * Logs a string argument exactly as passed; a null argument yields a null statistics value.
 */
using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.InputParamHandlers
{
	public class SimpleStringInputParamHandler : InputParamrsCollectRule<string>
	{
		public SimpleStringInputParamHandler(string paramName, string tag)
			: base(paramName, tag, x => x) { }
	}
}
