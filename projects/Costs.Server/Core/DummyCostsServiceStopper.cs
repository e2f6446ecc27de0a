/*
 * Implements ICostsServiceStopper with a Stop method that does nothing.
 */
namespace Costs.Server.Core
{
    internal class DummyCostsServiceStopper : ICostsServiceStopper
    {
        public void Stop()
        {
        }
    }
}
