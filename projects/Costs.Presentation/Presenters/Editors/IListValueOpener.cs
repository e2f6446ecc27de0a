/*
 * Exposes a sequence of values and tries to open one, reporting success.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IListValueOpener<T>
    {
        IEnumerable<T> Values { get; }
        bool TryOpen(T value);
    }
}
