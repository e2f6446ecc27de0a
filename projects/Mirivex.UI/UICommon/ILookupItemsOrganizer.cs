/*
 * Supplies an indent for each object and a sorted list of items.
 */
using System.Collections.Generic;

namespace Mirivex.UICommon
{
    public interface ILookupItemsOrganizer<T>
    {
        int GetIndent(object obj);

        List<T> Sort(IEnumerable<T> items);
    }
}
