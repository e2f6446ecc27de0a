/*
 * Lets a consumer receive a collection's values and report its current ones.
 */
using System.Collections.Generic;

namespace Mirivex.UICommon
{
    public interface ICollectionDataSourceConsumer<T>
    {
        void SetValues(ICollection<T> values);
        ICollection<T> GetValues();
    }
}
