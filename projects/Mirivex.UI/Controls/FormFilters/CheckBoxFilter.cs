/*
 * Adapts a WinForms CheckBox into a three-way filter. The indeterminate state means no value is
 * chosen, while checked or unchecked gives true or false. Only the Value setter raises
 * ValueChanged, so user clicks and DropValue change the box without raising it.
 */
using System;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class CheckBoxFilter : IFormFilter<bool>
    {
        public CheckBoxFilter(CheckBox checkBox)
        {
            _checkBox = checkBox;
        }

        public bool IsValueChosen
        {
            get { return _checkBox.CheckState != CheckState.Indeterminate; }
        }

        public void DropValue()
        {
            _checkBox.CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// Reading throws ApplicationException while the box is indeterminate, so callers test
        /// IsValueChosen first.
        /// </summary>
        public bool Value {
            get 
            {
                if (!IsValueChosen)
                    throw new ApplicationException("Нельзя получить конкретное значение если ничего не выбрано");
                else
                    return _checkBox.Checked;
            }
            set { _checkBox.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
                OnValueChanged();
            }
        }

        private readonly CheckBox _checkBox;

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<bool>(ValueState<bool>.Valid(Value)));
            }
        }

        public event ValueActionHandler<bool> ValueChanged;
    }
}
