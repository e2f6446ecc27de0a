using System.Collections.Generic;

namespace Costs.Controls
{
    /// <summary>
    /// A view or control group that lists the autocomplete sources of its fields, so that the autocomplete
    /// presenter can bind them all at once.
    /// </summary>
    public interface IAutoCompleteDataSourceContainer : IEnumerable<IAutoCompleteDataSource>
    {
    }
}
