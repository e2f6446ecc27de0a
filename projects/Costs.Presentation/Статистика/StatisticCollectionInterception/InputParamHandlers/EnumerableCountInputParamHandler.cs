/*
 * Logs only how many elements an IEnumerable<int> argument has, not the values. For example, three
 * ids are logged as "3".
 */
using System.Collections.Generic;
using System.Linq;

using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.InputParamHandlers
{
	public class EnumerableCountInputParamHandler : InputParamrsCollectRule<IEnumerable<int>>
	{
		public EnumerableCountInputParamHandler(string paramName, string tag)
			: base(paramName, tag, x => x.Count().ToString()) { }
	}
}
