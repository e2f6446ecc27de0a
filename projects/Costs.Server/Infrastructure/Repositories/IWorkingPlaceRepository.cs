using Costs.Domain;
using Mirivex.Domain;

namespace Costs.Infrastructure.Repositories
{
    /// <summary>
    /// Storage of the client work places registered with the server.
    /// </summary>
    public interface IWorkingPlaceRepository : IRepository<WorkingPlace>
    {
    }
}
