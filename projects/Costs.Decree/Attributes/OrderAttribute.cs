using System;

namespace Costs.Decree.Attributes
{
    /// <summary>
    /// сортировка атрибутом
    /// </summary>
    public class OrderAttribute : Attribute
    {
        /// <summary>
        /// порядок
        /// </summary>
        public int Order { get; private set; }

        /// <summary>
        /// Создает объект атрибута
        /// </summary>
        public OrderAttribute(int order)
        {
            // Only the constructor sets the order, because the setter is private.
            Order = order;
        }
    }
}
