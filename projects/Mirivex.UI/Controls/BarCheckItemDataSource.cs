using DevExpress.XtraBars;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
    /// <summary>
    /// Exposes a bar (menu) check item as a bool value source that always reports a valid value.
    /// A user click raises ValueChanged; a programmatic set raises ValueSet instead.
    /// </summary>
    public class BarCheckItemDataSource : DataSourceBase<bool>
    {
        private readonly BarCheckItem _item;
        private readonly bool _defaultValue;

        public BarCheckItemDataSource(BarCheckItem item, bool defaultValue)
        {
            _item = item;
            _defaultValue = defaultValue;
            _item.CheckedChanged += (s, e) => OnValueChanged(s, e);
        }

        public override void ResetToDefault()
        {
            NoEvents(() => _item.Checked = _defaultValue);
        }

        public override void ShowUserValidationResult()
        {
        }

        protected override void SetValue(bool value)
        {
            NoEvents(() => _item.Checked = value);
            InvokeValueSet();
        }

        protected override ValueState<bool> ValueState => ValueState<bool>.Valid(_item.Checked);
    }
}
