using Costs.Domain;
using Mirivex.Domain;

namespace Costs.Server.Repositories
{
    /// <summary>
    /// Storage of procurement methods (СпособЗакупки).
    /// </summary>
    public interface IСпособЗакупкиRepository : IRepository<СпособЗакупки>
    {
    }
}
