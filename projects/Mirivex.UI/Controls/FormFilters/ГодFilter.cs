/*
 * Adapts a DevExpress SpinEdit as an int form filter. Null input is allowed, so empty editor text
 * means no value is chosen. ValueChanged is raised with a valid state both for editor changes and
 * for assignments.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class ГодFilter : IFormFilter<int>
    {
        private readonly SpinEdit numericUpDown;

        public ГодFilter(SpinEdit numericUpDown)
        {
            this.numericUpDown = numericUpDown;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)numericUpDown.Properties).AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            numericUpDown.ValueChanged += (s, a) => OnValueChanged();
        }


        public bool IsValueChosen => !string.IsNullOrEmpty(((Control)numericUpDown).Text);
        public void DropValue()
        {
            ((Control)numericUpDown).Text = null;
        }

        public int Value 
        {
            get
            {
                // The cast truncates any fractional part of the editor's decimal value.
                return (int) numericUpDown.Value;
            }
            set
            {
                numericUpDown.Value = value;
                // Raised here unconditionally, even when the assigned value equals the current
                // one.
                OnValueChanged();
            }
        }

        public event ValueActionHandler<int> ValueChanged;

        private void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueEventArgs<int>(ValueState<int>.Valid(Value)));
        }
    }
}
