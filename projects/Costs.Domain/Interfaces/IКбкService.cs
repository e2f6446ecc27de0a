using System.Collections.Generic;
using JetBrains.Annotations;

namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Budget classification codes, with filtering by code.
    /// </summary>
    public interface IКбкService : IEntityService<КБК>
    {
        /// <summary>
        /// Return КБК items which pass filter provided by code.
        /// </summary>
        [Pure, NotNull, ItemNotNull]
        IList<КБК> FindItemsByCode(string code);
    }
}
