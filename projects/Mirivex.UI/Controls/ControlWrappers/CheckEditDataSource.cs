/*
 * Exposes a DevExpress CheckEdit as a bool data source. User toggles reach listeners through
 * CheckStateChanged and OnValueChanged. Programmatic writes go through NoEvents and then raise
 * ValueSet. While the visibility callback reports hidden, the value reads as the default.
 */
using DevExpress.XtraEditors;
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
    public class CheckEditDataSource : ControlDataSourceBase<bool>
    {
        private readonly bool _defaultValue;
        private readonly CheckEdit _checkEdit;

        public CheckEditDataSource(CheckEdit checkEdit)
            : this(checkEdit, false)
        {
        }

        public CheckEditDataSource(CheckEdit checkEdit, bool defaultValue)
            : base(checkEdit)
        {
            _checkEdit = checkEdit;
            _defaultValue = defaultValue;
            checkEdit.CheckStateChanged += (s, e) => OnValueChanged(s, e);
        }

        public override void ResetControl()
        {
            NoEvents(() => _checkEdit.Checked = _defaultValue);
        }

        protected override void SetValue(bool value)
        {
            NoEvents(() => _checkEdit.Checked = value);
            InvokeValueSet();
        }

        protected override ValueState<bool> ValueState
        {
            // Always valid: a hidden editor yields the constructor's default rather than its
            // checkbox.
            get { return ValueState<bool >.Valid((this.isVisible?.Invoke() == false) ? _defaultValue : _checkEdit.Checked); }
        }
    }
}
