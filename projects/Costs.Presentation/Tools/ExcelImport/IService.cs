/*
 * Declares a generic store that lists all items and adds items.
 */
using System.Collections.Generic;

namespace Costs.Tools.ExcelImport
{
    public interface IService<T>
    {
        IList<T> GetAll();
        void Add(T value);
    }
}
