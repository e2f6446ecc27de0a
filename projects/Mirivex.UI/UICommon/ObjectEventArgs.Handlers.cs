/*
 * Adds a settable Object to ObjectEventArgs, a ValueEventArgs carrying new and old values, and a
 * handler delegate for each.
 */
using System;

namespace Mirivex.UICommon
{
    public partial class ObjectEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Set apart from Value, which only the constructor fills.
        /// </summary>
        public T Object { get; set; }
    }

    public partial class ValueEventArgs<T> : EventArgs
    {
        public T Value { get; set; }

        /// <summary>
        /// OldValue holds the value before the change.
        /// </summary>
        public T OldValue { get; set; }
    }

    public delegate void ObjectHandler<T>(object sender, ObjectEventArgs<T> e);
    public delegate void ValueActionHandler<T>(object sender, ValueEventArgs<T> e);
}
