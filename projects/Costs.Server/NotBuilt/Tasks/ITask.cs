/*
 * A startable task that also implements IDisposable.
 */
using System;

namespace Costs.Server.Tasks
{
    public interface ITask : IDisposable
    {
        void Start();
    }
}
