/*
 * Wraps a TextBox as a string form filter. The box's text is the value, any non-empty text counts
 * as chosen, and ValueChanged is raised only when Value is assigned through this class, not when
 * the box's text changes any other way.
 */
using System;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Mirivex.Controls.FormFilters
{
    public class StringFilter : IFormFilter<String>
    {
        public StringFilter(TextBox textBox)
        {
            _textBox = textBox;            
        }

        public bool IsValueChosen
        {
            // Whitespace-only text counts as chosen. Only null or empty text means no value.
            get { return !String.IsNullOrEmpty(_textBox.Text); }
        }

        /// <summary>
        /// Clears the box directly, so no ValueChanged is raised.
        /// </summary>
        public void DropValue()
        {
            _textBox.Text = String.Empty;
        }

        public string Value
        {
            get
            {
                // An empty string is never returned; the getter throws instead.
                if (!IsValueChosen)
                    throw new ApplicationException("Нельзя получить конкретное значение если ничего не выбрано");
                else
                    return _textBox.Text;
            }
            // Assigning empty text clears the box but raises nothing, because OnValueChanged first
            // checks IsValueChosen.
            set {  _textBox.Text = value;
                OnValueChanged();
            }
        }

        private readonly TextBox _textBox;

        private void OnValueChanged()
        {
            // IsValueChosen is checked before Value is read, because the Value getter throws when
            // nothing is chosen.
            if (ValueChanged != null && IsValueChosen)
            {
                ValueChanged(this, new ValueEventArgs<String>(ValueState<String>.Valid(Value)));
            }
        }

        public event ValueActionHandler<string> ValueChanged;
    }
}
