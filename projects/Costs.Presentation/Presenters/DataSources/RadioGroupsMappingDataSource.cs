/*
 * Maps each value of a struct type to one WinForms radio button and reports the checked button's
 * key as the value. The constructor checks the default value's button without events, then hooks
 * every button's CheckedChanged to the base OnValueChanged. When no button is checked, the state
 * is not valid and carries an error message together with default(T).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class RadioGroupsMappingDataSource<T> : ControlDataSourceBase<T>
        where T : struct
    {
        private readonly IDictionary<T, System.Windows.Forms.RadioButton> _mapping;
        private const string НичегоНеОтмеченоError = "Ни одна радиокнопка не отмечена.";
        private readonly T _defaultValue;

        public RadioGroupsMappingDataSource([NotNull] IDictionary<T, System.Windows.Forms.RadioButton> mapping, T defaultValue)
            : base(mapping.Values.Cast<System.Windows.Forms.Control>().ToList())
        {
            _mapping = mapping;
            _defaultValue = defaultValue;
            // The default must have a button, because both the constructor and ResetControl check
            // it.
            if (!_mapping.ContainsKey(_defaultValue))
            {
                throw new ArgumentException("mapping doesn`t contain default value");
            }

            NoEvents(() => mapping[_defaultValue].Checked = true);
            foreach (var pair in mapping)
            {
                // Subscribed after the default is checked, so that initial check raises nothing.
                pair.Value.CheckedChanged += (sender, args) => OnValueChanged(this, args);
            }

        }

        private T? GetChecked()
        {
            // With nothing checked, FirstOrDefault returns an empty pair whose button is null, and
            // that becomes a null result.
            var val = _mapping.FirstOrDefault(x => x.Value.Checked);
            if(val.Value != null)
                return val.Key;
            return null;
        }

        public override void ResetControl()
        {
            NoEvents(() => _mapping[_defaultValue].Checked = true);
        }

        protected override void SetValue(T value)
        {
            NoEvents(() =>
            {
                // A value with no button is ignored, and whichever button is checked stays
                // checked.
                if (_mapping.ContainsKey(value))
                {
                    _mapping[value].Checked = true;
                }
            });
        }

        protected override ValueState<T> ValueState
        {
            get
            {
                var val = GetChecked();
                if (!val.HasValue)
                {
                    return ValueState<T>.NotValid(НичегоНеОтмеченоError, default(T));
                }
                return ValueState<T>.Valid(val.Value);
            }
        }
    }
}
