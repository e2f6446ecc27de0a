/*
 * Holds the statistics handlers of one intercepted type, filled by subclasses through the
 * protected Methods list.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
	public class StatisticHandlerMethod<T>
	{
		[CanBeNull]
		public StatisticCollectionMethodHandler<T> GetMethodByName(string methodName)
		{
			// Duplicate names resolve to the first added; returns null when nothing matches.
			return Methods.FirstOrDefault(x => x.MethodName == methodName);
		}

		protected readonly List<StatisticCollectionMethodHandler<T>> Methods = new List<StatisticCollectionMethodHandler<T>>();
	}
}
