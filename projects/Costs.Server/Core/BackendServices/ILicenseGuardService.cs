/*
 * Exposes one call that returns the licensing Guard object.
 */
using Costs.Server.Licensing;

namespace Costs.Server.Core.BackendServices
{
    public interface ILicenseGuardService
    {
        Guard GetGuard();
    }
}
