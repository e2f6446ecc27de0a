/*
 * Declares a filter that supplies the item list of T used to fill a combo box.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Filters
{
    internal interface IComboBoxFilter<T>
    {
        IList<T> GetItemsList();
    }
}
