/*
 * Another ComboBox filter over enum T, but this one matches items by their description text rather
 * than by their position. A placeholder sits at index 0, and only the Value setter raises
 * ValueChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class EnumFilter<T> : IFormFilter<T> where T : struct
    {
        private readonly ComboBox comboBox;

        public EnumFilter(ComboBox comboBox)
        {
            this.comboBox = comboBox;
            Init();
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
            }
        }

        private void Init()
        {
            comboBox.Items.Clear();
            comboBox.Items.Add("Не выбрано");
            foreach (var s in EnumHelper<T>.GetDescriptionList())
            {
                comboBox.Items.Add(s);
            }
            comboBox.SelectedIndex = 0;
        }

        public bool IsValueChosen
        {
            get { return comboBox.SelectedIndex > 0; }
        }

        public void DropValue()
        {
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The getter does not throw: with the placeholder selected, no description matches and
        /// FirstOrDefault returns default(T). If two values share a description, the first one
        /// listed wins. The setter selects the item that carries the value's description; if none
        /// does, the index is -1, which clears the selection, so IsValueChosen turns false.
        /// </summary>
        public T Value
        {
            get
            {
                return EnumHelper<T>.GetValueList().FirstOrDefault(x => object.Equals(x.GetDescription(), comboBox.SelectedItem));
            }
            set
            {
                comboBox.SelectedIndex = comboBox.Items.IndexOf(value.GetDescription());
                OnValueChanged();
            }
        }

        public event ValueActionHandler<T> ValueChanged;
    }
}
