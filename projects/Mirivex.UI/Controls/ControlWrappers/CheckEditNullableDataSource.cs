/*
 * Nullable-bool variant of the CheckEdit wrapper: null can be stored as the default and reported
 * while hidden, but the checkbox itself only holds true or false.
 */
using DevExpress.XtraEditors;
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
    public class CheckEditNullableDataSource : ControlDataSourceBase<bool?>
    {
        private readonly bool? _defaultValue;
        private readonly CheckEdit _checkEdit;

        public CheckEditNullableDataSource(CheckEdit checkEdit)
            : this(checkEdit, null)
        {
        }

        public CheckEditNullableDataSource(CheckEdit checkEdit, bool? defaultValue)
            : base(checkEdit)
        {
            _checkEdit = checkEdit;
            _defaultValue = defaultValue;
            checkEdit.CheckStateChanged += (s, e) => OnValueChanged(s, e);
        }

        public override void ResetControl()
        {
            NoEvents(() => _checkEdit.Checked = _defaultValue ?? false);
        }

        protected override void SetValue(bool? value)
        {
            // Null falls back to the default, then to false; e.g. value null with default true
            // checks the box, and value null with default null clears it.
            NoEvents(() => _checkEdit.Checked = value ?? _defaultValue ?? false);
            InvokeValueSet();
        }

        protected override ValueState<bool?> ValueState
        {
            // A visible editor never yields null, since Checked is a plain bool; null appears only
            // as the default of a hidden one.
            get { return ValueState<bool?>.Valid(((this.isVisible?.Invoke() == false)) ? _defaultValue : _checkEdit.Checked); }
        }
    }
}
