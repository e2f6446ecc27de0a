/*
 * Adapter for nullable enum cells that exchanges values with the editor as EnumElementWrapper
 * objects, the same type EnumRepositoryItem fills its combo with.
 */
using System;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.EditableDxGrid.RepositoryItems;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    /// <summary>
    /// Класс нужен для ячейки с перечислениями
    /// </summary>
    class EnumColumnDataAdapter<TEnum> : ColumnDataAdapterBase<TEnum?> where TEnum : struct, IComparable
    {
        private Func<TEnum?, string> valueToStringConverter;

        /// <summary>
        /// Without a converter, null is passed to every wrapper.
        /// </summary>
        public EnumColumnDataAdapter()
        {

        }

        public EnumColumnDataAdapter(Func<TEnum?, string> valueToStringConverter): this()
        {
            this.valueToStringConverter = valueToStringConverter;
        }

        protected override object ConvertToGuiValue(TEnum? value)
        {
            return new EnumElementWrapper<TEnum>(value, valueToStringConverter);
        }

        /// <summary>
        /// Never reports an error: anything that is not a wrapper, including null or text, reads as
        /// no value (null).
        /// </summary>
        protected override ValueState<TEnum?> Parse(object cellValue)
        {
            var wrapper = cellValue as EnumElementWrapper<TEnum>;
            if (wrapper != null)
                return ValueState<TEnum?>.Valid(wrapper.Element);
            return ValueState<TEnum?>.Valid(null);
        }
    }
}
