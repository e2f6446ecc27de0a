using System.Collections;
using System.Collections.Generic;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// The target fields of a customizable import, in the order they were bound.
    /// </summary>
    public class PropertyInfoList : IEnumerable<PropertyInfo>
    {
        private readonly List<PropertyInfo> items = new List<PropertyInfo>();

        public int Count => items.Count;

        public PropertyInfo this[int index] => items[index];

        public void Add(PropertyInfo propertyInfo) => items.Add(propertyInfo);

        public IEnumerator<PropertyInfo> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
