/*
 * A StringDataSourceEx that adds an ИННChecker.IsValid check and shows the validation result after
 * every text change. The nullable setting decides whether empty text passes that check.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Mirivex.Domain;
using Costs;

namespace Mirivex.Controls.ControlWrappers
{
    public class ИННDataSource: StringDataSourceEx
    {
        public ИННDataSource(System.Windows.Forms.TextBox textBox, Nullable nullable) : base(textBox)
        {
            this.nullable = nullable;
            InitValidate();
            textBox.TextChanged += OnTextChanged;
        }
        public ИННDataSource(TextEdit textBox, Nullable nullable) : base(textBox)
        {
            this.nullable = nullable;
            InitValidate();
            textBox.TextChanged += OnTextChanged;
        }
        public ИННDataSource(MemoEdit memoEdit, Nullable nullable) : base(memoEdit)
        {
            this.nullable = nullable;
            InitValidate();
            memoEdit.TextChanged += OnTextChanged;
        }

        private void InitValidate()
        {
            if (nullable == Nullable.Not)
            {
                // The check reads GetValue rather than the passed value, so it tests the control's
                // current text after Transform. Empty text fails here because it is passed to
                // ИННChecker.
                Validate(x => ИННChecker.IsValid(GetValue()), "Некорректный ИНН");
            }
            else
            {
                // Empty text passes; any other text must satisfy ИННChecker.
                Validate(x => string.IsNullOrEmpty(GetValue()) || ИННChecker.IsValid(GetValue()), "Некорректный ИНН");
            }
        }

        /// <summary>
        /// Shows the validation result after every change, even when ValidateOnChange was never
        /// called.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            ShowUserValidationResult();
        }

        private readonly Nullable nullable;
    }
}
