using System;

namespace Mirivex.UICommon
{
#if REPEAT // fuller copies: ObjectEventArgs.cs, ValueEventArgs.cs
    public class ObjectEventArgs<T> : EventArgs
    {
        public T Object { get; set; }
    }

    public class ValueEventArgs<T> : EventArgs
    {
        public T Value { get; set; }

        /// <summary>
        /// OldValue holds the value before the change.
        /// </summary>
        public T OldValue { get; set; }
    }

#endif
    public delegate void ObjectHandler<T>(object sender, ObjectEventArgs<T> e);
    public delegate void ValueActionHandler<T>(object sender, ValueEventArgs<T> e);
}
