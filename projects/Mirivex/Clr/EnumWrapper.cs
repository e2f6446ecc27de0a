using System.Collections.Generic;
using Mirivex.Clr.Standard;

namespace Mirivex.Clr
{
    /// <summary>
    /// An enum value as an item for lists and combo boxes: shown by its description, equal to any
    /// other wrapper of the same value.
    /// </summary>
    public class EnumWrapper<T> where T : struct
    {
        public T Value { get; }

        public EnumWrapper(T value)
        {
            Value = value;
        }

        public override bool Equals(object obj)
        {
            return obj is EnumWrapper<T> other && EqualityComparer<T>.Default.Equals(Value, other.Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.GetDescription();
        }
    }
}
