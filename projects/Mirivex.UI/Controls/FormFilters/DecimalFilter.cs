/*
 * Turns a MirivexTextBox, switched to decimal input on construction, into a numeric filter where
 * empty or unparsable text counts as no value. IsValueChosen and Value both parse with the current
 * culture, and the setter formats with that same culture, so a value that is set reads back the
 * same.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class DecimalFilter : IFormFilter<decimal>
    {
        private readonly MirivexTextBox _textBox;

        public DecimalFilter(MirivexTextBox textBox)
        {
            _textBox = textBox;
            _textBox.TextBoxType = MirivexTextBox.MirivexTextBoxType.Decimal;
        }

        /// <summary>
        /// Text such as a lone minus sign is not empty but fails TryParse, so it reports no choice
        /// instead of letting Value throw a FormatException.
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
                    decimal result;
                    return Decimal.TryParse(_textBox.Text, out result);
                }
            }
        }

        public void DropValue()
        {
            _textBox.Text = String.Empty;
        }

        public decimal Value {
            get
            {
                if (!IsValueChosen)
                    throw new ApplicationException("Нельзя получить конкретное значение если ничего не выбрано");
                else
                    return decimal.Parse(_textBox.Text);
            }
            set { _textBox.Text = value.ToString();
                OnValueChanged();
            }
        }

        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new ValueEventArgs<decimal>(ValueState<decimal>.Valid(Value)));
            }
        }

        public event ValueActionHandler<decimal> ValueChanged;
    }
}
