/*
 * Format provider for grid text. GetFormat hands back this object only for the Nullable<> type,
 * and Format returns null for a null argument and otherwise returns string.Format output using the
 * given provider.
 */
using System;

namespace Mirivex.Controls.EditableDxGrid
{
    /// <summary>
    /// Пустой форматер. Нужен, чтобы сделать вывод из системного BindingList
    /// </summary>
    internal class GridFormatProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(Nullable<>))
                return this;
            return null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (Equals(arg, null))
                return null;
            if (arg.GetType() == typeof(Nullable<>))
                return String.Format(formatProvider, format, Clr.ReflectionHelper.GetPropertyOrFieldValue(arg, "Value"));
            return string.Format(formatProvider, format, arg);
        }
    }
}
