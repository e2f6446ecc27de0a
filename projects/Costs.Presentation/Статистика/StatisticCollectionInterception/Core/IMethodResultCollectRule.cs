/*
 * Maps an object to a pair of strings via HandleParam.
 */
using System;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
    public interface IMethodResultCollectRule
    {
        Tuple<string, string> HandleParam(object obj);
    }
}
