/*
 * A discardable job with a JobId and a creation timestamp.
 */
using System;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    interface ISessionJob
    {
        DateTime JobCreationTimestamp { get; }
        string JobId { get; }
        void Discard();
    }
}
