/*
 * Shows the values of an enum-like struct T in a ComboBox, with a placeholder at index 0 that
 * means no choice. The items are rebuilt from EnumHelper's description list at construction,
 * replacing any items already in the box, so item i stands for enum position i - 1. Only the Value
 * setter raises ValueChanged; DropValue and user selection do not.
 */
using System;
using System.Windows.Forms;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class ComboBoxFilter<T> : IFormFilter<T> where T : struct 
    {
        private readonly ComboBox _comboBox;

        public ComboBoxFilter(ComboBox comboBox)
        {
            _comboBox = comboBox;
            Проинициализировать();
        }

        public bool IsValueChosen
        {
            get { return _comboBox.SelectedIndex != 0; }
        }

        public void DropValue()
        {
            _comboBox.SelectedIndex = 0;
        }

        public T Value {
            get {
                if (!IsValueChosen)
                    throw new ApplicationException("Ничего не выбрано");
                else
                    return EnumHelper<T>.GetValue(_comboBox.SelectedIndex - 1);
            }
            set {
                // The shift by one skips the placeholder: enum position 2 selects item 3, and the
                // getter maps item 3 back to position 2.
                _comboBox.SelectedIndex = EnumHelper<T>.GetIndex(value) + 1;
                OnValueChanged();
            }
        }

        private void Проинициализировать()
        {
            _comboBox.Items.Clear();
            _comboBox.Items.Add("Не важно");
            foreach (var s in EnumHelper<T>.GetDescriptionList())
            {
                _comboBox.Items.Add(s);
            }
            _comboBox.SelectedIndex = 0;
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
            }
        }

        public event ValueActionHandler<T> ValueChanged;
    }
}
