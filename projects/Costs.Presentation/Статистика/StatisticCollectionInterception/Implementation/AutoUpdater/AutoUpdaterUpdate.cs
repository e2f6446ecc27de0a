/*
 * Registers the IAutoUpdater Update call as a statistic collection handler, tagged "Info" and
 * "AutoUpdate".
 */
using Costs.Presentation.Статистика.StatisticCollectionInterception.Core;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Implementation.AutoUpdater
{
    public class AutoUpdaterUpdate : StatisticHandlerMethod<IAutoUpdater>
    {
        public AutoUpdaterUpdate()
        {
            // The handler invokes only Update; NeedUpdate gets no handler here.
            Methods.Add(new StatisticCollectionMethodHandler<IAutoUpdater>("Info", "AutoUpdate", x => x.Update()));
        }
    }
    
}
