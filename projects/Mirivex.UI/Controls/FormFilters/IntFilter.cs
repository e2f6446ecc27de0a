/*
 * Integer version of the decimal filter: it switches the MirivexTextBox to integer input and
 * treats empty or unparsable text as no value. Value throws ApplicationException when nothing is
 * chosen, and the setter writes the number as text before raising ValueChanged.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class IntFilter : IFormFilter<int>
    {
        private readonly MirivexTextBox _textBox;

        public IntFilter(MirivexTextBox textBox)
        {
            _textBox = textBox;
            _textBox.TextBoxType = MirivexTextBox.MirivexTextBoxType.Int;
        }

        /// <summary>
        /// Text outside the int range, such as 3000000000, fails TryParse, so it counts as no
        /// choice instead of overflowing inside Value.
        /// </summary>
        public bool IsValueChosen
        {
            get
            {
                if (String.IsNullOrEmpty(_textBox.Text))
                {
                    return false;
                }
                else
                {
                    int result;
                    return int.TryParse(_textBox.Text, out result);
                }
            }
        }

        /// <summary>
        /// Empty text is the unchosen state, and no ValueChanged is raised here.
        /// </summary>
        public void DropValue()
        {
            _textBox.Text = String.Empty;
        }

        public int Value {
            get
            {
                if (!IsValueChosen)
                    throw new ApplicationException("Нельзя получить конкретное значение если ничего не выбрано");
                else
                    return int.Parse(_textBox.Text);
            }
            set { _textBox.Text = value.ToString();
                OnValueChanged();
            }
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<int>(ValueState<int>.Valid(Value)));
            }
        }

        public event ValueActionHandler<int> ValueChanged;
    }
}
