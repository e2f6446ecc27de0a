/*
 * Holds a fixed set of 13 decree codes in a single static List, created once when the type is
 * first used. The getter returns that same instance every time, so any caller's additions or
 * removals are seen by all other callers.
 */
using System.Collections.Generic;
using Costs.Decree;

namespace Costs.Presentation.ПостановленияHelper
{
    internal static class НеактуальныеПостановленияHelper
    {
        public static List<КодПостановления> НеактуальныеПостановленияC01012025List { get; } =
            new List<КодПостановления>()
            {
                КодПостановления.Крсу18,
                КодПостановления.Крсу24,
                КодПостановления.Крсу25,
                КодПостановления.Крсу20,
                КодПостановления.Крсу14,
                КодПостановления.Крсу15,
                КодПостановления.Крсу11,
                КодПостановления.Крсу13,
                КодПостановления.Крсу22,
                КодПостановления.Крсу26,
                КодПостановления.Крсу27,
                КодПостановления.Крсу5,
                КодПостановления.Крсу6,
            };
    }
}
