/*
 * Declares a filter whose single method returns the filtered list of T.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Filters
{
    public interface IEntityFilter<T>
    {
        IList<T> GetFiltered();
    }
}
