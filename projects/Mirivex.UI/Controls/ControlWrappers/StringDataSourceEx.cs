/*
 * Binds a string to a TextEdit, TextBox or MemoEdit and validates it. Text is read and written
 * through Transform, which restores newline characters and trims only after Trim() has been
 * called. ValueState gives empty text for a hidden field and turns empty text into null. It then
 * skips checks in warning mode or for allowed empty input, and otherwise returns the first
 * validator failure. The configuration methods return the same instance so validators and options
 * can be chained.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.UICommon;
using TextEdit = DevExpress.XtraEditors.TextEdit;

namespace Mirivex.Controls.ControlWrappers
{
    using System.Reactive.Linq;

    public class StringDataSourceEx : ControlDataSourceBase<string>
    {
        protected readonly Control textControl;

        public StringDataSourceEx(TextEdit textEdit, IErrorProvider errorProvider = null)
            : base(textEdit, errorProvider)
        {
            // The TextEdit is wired through EditValueChanged, which is the event that Debounce can
            // buffer. The other two controls use TextChanged.
            textEdit.EditValueChanged += OnTextChanged;
            textControl = textEdit;
        }

        public StringDataSourceEx(TextBox textBox)
            : base(textBox, null)
        {
            textBox.TextChanged += OnTextChanged;
            textControl = textBox;
        }

        public StringDataSourceEx(DevExpress.XtraEditors.MemoEdit memoEdit)
            : base(memoEdit, null)
        {
            memoEdit.TextChanged += OnTextChanged;
            textControl = memoEdit;
        }

        private void OnTextChanged(object sender, EventArgs eventArgs)
        {
            // The base notification runs on every change, even while events are suppressed. The
            // suppression check only skips showing validation, as during SetValue.
            base.OnValueChanged(sender, eventArgs);
            if (EventsSupressed)
            {
                return;
            }
            if (validateOnChange)
            {
                ShowUserValidationResult();
            }
        }

        public override void ResetControl()
        {
            SetValue(string.Empty);
        }

        /// <summary>
        /// Null passes through unchanged; trimming is off unless Trim() was called.
        /// </summary>
        private string Transform(string x)
        {
            if (x != null)
            {
                x = x.RestoreNewLineCharacters();
                if (trim)
                {
                    return x.Trim();
                }
            }
            return x;
        }

        protected string GetValue()
        {
            // A hidden field reads as an empty string whatever the control holds.
            if (isVisible?.Invoke() == false)
            {
                return string.Empty;
            }

            return Transform(textControl.Text);
        }

        protected override void SetValue(string value)
        {
            // The value is transformed before it is written, so the control shows what GetValue
            // will later read back.
            NoEvents(() => textControl.Text = Transform(value));
}

        public StringDataSourceEx NotNull(string message)
        {
            // Because empty text is turned into null before validation, both empty and null fail
            // here, unless CanBeEmpty lets them through first.
            return Validate(x => !string.IsNullOrEmpty(x), message);
        }
        public StringDataSourceEx ValidateByRegex(string pattern, string errorMessage)
        {
            // Empty input passes. Regex.IsMatch matches anywhere in the string unless the pattern
            // is anchored, so the pattern \d accepts "a1".
            return Validate(x => x.IsNullOrEmpty() || System.Text.RegularExpressions.Regex.IsMatch(x, pattern), errorMessage);
        }

        public StringDataSourceEx NotNullorWhiteSpace(string message)
        {
            // Whitespace-only input such as three spaces fails; with Trim on, it already reads as
            // null.
            return Validate(x => !string.IsNullOrWhiteSpace(x), message);
        }

        public StringDataSourceEx NotNull()
        {
            return NotNull("Поле обязательно для заполнения");
        }

        public StringDataSourceEx CanBeEmpty()
        {
            // Empty input is then valid without running any validator, including NotNull.
            canBeEmpty = true;
            return this;
        }

        public StringDataSourceEx Trim()
        {
            trim = true;
            return this;
        }


        public StringDataSourceEx NoTrim()
        {
            trim = false;
            return this;
        }

        public StringDataSourceEx ValidateAsWarning(bool asWarning = true)
        {
            // In warning mode ValueState skips all validation, while ValueStateWarning still runs
            // it.
            DisplayValidationErrorsAsWarnings = asWarning;
            return this;
        }
        public StringDataSourceEx Debounce(TimeSpan debounceTime)
        {
            // Only a TextEdit has the buffered EditValueChanged mode, so the other controls throw
            // here.
            if (!(textControl is TextEdit))
            {
                throw new NotSupportedException("Debounce(TimeSpan debounceTime) поддерживается только компонентом TextEdit");
            }
            var textEdit = (TextEdit)textControl;

            // Fractions are cut off, so 250.9 ms becomes 250. Buffered mode fires one event after
            // typing pauses for that delay.
            textEdit.Properties.EditValueChangedDelay = (int)debounceTime.TotalMilliseconds;
            textEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            return this;
        }
        public StringDataSourceEx Validate(Func<string, bool> isValid, string errorMessage)
        {
            validators.Add(new ValidateItem<string>(isValid, errorMessage));
            return this;
        }
        public StringDataSourceEx Validate(Func<string, string> getError)
        {
            validators.Add(new ValidateItem<string>(getError));
            return this;
        }
        public StringDataSourceEx Validate(Func<string, CheckResult> getError)
        {
            validators.Add(new ValidateItem<string>(getError));
            return this;
        }
        public StringDataSourceEx ValidateOnChange()
        {
            validateOnChange = true;
            return this;
        }

        private CheckResult ValidateValue(string value)
        {
            // A hidden field passes every validator.
            if (isVisible?.Invoke() == false)
            {
                return CheckResult.Success();
            }

            foreach (var item in validators)
            {
                var result = item.Validate(value);
                if (result.IsSuccess == false)
                {
                    return result;
                }
            }
            return CheckResult.Success();
        }

        protected override ValueState<string> ValueState => GetValueState(DisplayValidationErrorsAsWarnings);

        private ValueState<string> GetValueState(bool ignoreErrors)
        {
            if (isVisible?.Invoke() == false)
            {
                return ValueState<string>.Valid(string.Empty);
            }

            string value = GetValue();
            // Validators therefore receive null, never "", for empty input.
            value = string.IsNullOrEmpty(value) ? null : value;
            if (ignoreErrors)
            {
                return ValueState<string>.Valid(value);
            }
            // CanBeEmpty is checked before the validators, so it overrides them for empty input.
            if (canBeEmpty && value.IsNullOrEmpty())
            {
                return ValueState<string>.Valid(value);
            }
            var success = ValidateValue(value);
            if (success.IsSuccess == false)
            {
                return ValueState<string>.NotValid(success.FailMessage, value);
            }
            return ValueState<string>.Valid(value);
        }

        /// <summary>
        /// Always validates, ignoring the warning flag.
        /// </summary>
        protected override ValueState<string> ValueStateWarning => GetValueState(false);

        public StringDataSourceEx ValidateMinLength(int length, string errorMessage)
        {
            if (length < 1)
            throw new ArgumentOutOfRangeException(nameof(length));
            // Null counts as length 0. With a length of 3, "ab" fails and "abc" passes, but empty
            // input under CanBeEmpty skips this check.
            Validate(x => (x ?? "").Length >= length, errorMessage);
            return this;
        }

        public IDataSource<string> ValidateMaxLength(int length, string errorMessage)
        {
            if (length < 1)
            throw new ArgumentOutOfRangeException(nameof(length));
            // Null counts as length 0. With a length of 5, "abcdef" fails.
            Validate(x => (x ?? "").Length <= length, errorMessage);
            return this;
        }

        private readonly List<ValidateItem<string>> validators = new List<ValidateItem<string>>();
        private bool validateOnChange;
        /// <summary>
        /// Off by default, so leading and trailing spaces are kept until Trim() is called.
        /// </summary>
        private bool trim;
        private bool canBeEmpty;
    }
}
