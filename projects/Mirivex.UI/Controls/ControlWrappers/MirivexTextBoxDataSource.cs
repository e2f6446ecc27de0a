/*
 * Binds a nullable decimal to a text-like editor and adds culture-aware formatting and a chain of
 * validation rules. DecimalDataSource works only through IDecimalDataSourceControl, which is
 * implemented by adapters for a DevExpress CalcEdit, a DevExpress TextEdit and the MirivexTextBox
 * family. Writes go through SetValue, which rounds the value to the adapter's Precision and
 * formats it into Text. Reads parse Text back with decimal.TryParse and then run the validators in
 * order. Each adapter reports user edits through its TextChanged event, which the data source
 * forwards to OnValueChanged; the TextEdit adapter raises it only on Validated.
 */
using Mirivex.Clr;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
    public class DecimalDataSource : ControlDataSourceBase<decimal?>
    {
        private readonly IDecimalDataSourceControl _textBox;

        private readonly decimal? _defaultValue;

        /// <summary>
        /// Mirrors ValidateNotNull. It also changes the wording of the parse error message.
        /// </summary>
        private bool _mustBeNotNull;

        /// <summary>
        /// One shared rule instance across all data sources. This lets ValidateNotNull remove
        /// exactly the object it added.
        /// </summary>
        private static readonly ValidateItem<decimal?> NotNullRule = new ValidateItem<decimal?>(value =>
            value.HasValue
                ? CheckResult.Success()
                : CheckResult.Fail("Поле обязательно для заполнения"));

        private readonly List<ValidateItem<decimal?>> _validators = new List<ValidateItem<decimal?>>();

        /// <summary>
        /// Every public constructor ends here. When onlyPositive is set, a minimum-zero rule is
        /// added before any caller rules, and the adapter's input restriction is set to match.
        /// </summary>
        private DecimalDataSource(IDecimalDataSourceControl control, bool onlyPositive = false, decimal? defaultValue = 0) : base(control.GetControl(), null)
        {
            _textBox = control;
            _defaultValue = defaultValue;

            if (onlyPositive)
            {
                MinValue(decimal.Zero);
            }

            _textBox.OnlyPositive = onlyPositive;
            _textBox.TextChanged += OnValueChanged;
        }

        public DecimalDataSource(DevExpress.XtraEditors.TextEdit textBox, DevExpress.Utils.HorzAlignment alignment)
            : this(new DXTextEditDecimalDataSourceControlAdapter(textBox, alignment), false, 0)
        {
        }

        public DecimalDataSource(DevExpress.XtraEditors.TextEdit textEdit, decimal? defaultValue = 0)
          : this(new DXTextEditDecimalDataSourceControlAdapter(textEdit), false, defaultValue)
        {
        }

        public DecimalDataSource(DevExpress.XtraEditors.CalcEdit textBox, decimal? defaultValue = 0)
            : this(new DXCalcEditDecimalDataSourceControlAdapter(textBox), false, defaultValue)
        {
        }

        public DecimalDataSource(DecimalTextBox textBox) : this(textBox, false)
        {
        }

        public DecimalDataSource(DecimalTextBox textBox, bool onlyPositive) : this(textBox, onlyPositive, null)
        {
        }

        public DecimalDataSource(DecimalTextBox textBox, bool onlyPositive, decimal? defaultValue) : this(new DecimalTextBoxDecimalDataSourceControlAdapter(textBox), onlyPositive, defaultValue)
        {
        }

        /// <summary>
        /// Writes the default value given to the constructor. For DecimalTextBox overloads without
        /// one, that default is null, so the field is cleared.
        /// </summary>
        public override void ResetControl()
        {
            SetValue(_defaultValue);
        }

        /// <summary>
        /// Null clears the text. Any other value is rounded to the adapter's Precision and then
        /// formatted. Example: with Precision 2, 1234.567 rounds to 1234.57 and is shown as
        /// 1,234.57, using the current culture's separators.
        /// </summary>
        protected override void SetValue(decimal? value)
        {
            NoEvents(() =>
            {
                if (!value.HasValue)
                {
                    _textBox.Text = string.Empty;
                    return;
                }

                //Округляем в пользовательском интерфейсе
                _textBox.Text = string.Format(GetFormat(0), decimal.Round(value.Value, _textBox.Precision));
            });
        }

        /// <summary>
        /// Wraps the pattern as a composite format item. Example: index 0 with Precision 2 gives
        /// "{0:#,0.00}".
        /// </summary>
        private string GetFormat(int index)
        {
            return "{" + index.ToString() + ":" + GetFormat() + "}";
        }

        private string GetFormat()
        {
            //Состоит всегда минимум из двух знаков, чтобы поле TextBox воспринимало ввод как вводе с десятичной запятой
            return "#,0.00" + new string('#', Math.Max(0, _textBox.Precision - 2));
        }

        /// <summary>
        /// A hidden control counts as valid with a null value. Blank or whitespace text means null.
        /// Text that does not parse fails with no value. A parsed value must then pass every
        /// validator.
        /// </summary>
        protected override ValueState<decimal?> ValueState
        {
            get
            {
                if (isVisible?.Invoke() is false)
                {
                    return ValueState<decimal?>.Valid(null);
                }

                decimal? resultValue = null;

                if (!string.IsNullOrWhiteSpace(_textBox.Text))
                {
                    // Parses with the current culture. The CalcEdit adapter, by contrast, produces
                    // Text using its own mask culture.
                    if (!decimal.TryParse(_textBox.Text, out var parseResult))
                    {
                        return ValueState<decimal?>.NotValid("Поле должно содержать число" + (!_mustBeNotNull ? " либо быть пустым" : ""), null);
                    }

                    resultValue = parseResult;
                }

                var result = ValidateValue(resultValue);

                if (!result.IsSuccess)
                {
                    return ValueState<decimal?>.NotValid(result.FailMessage, resultValue);
                }

                return ValueState<decimal?>.Valid(resultValue);
            }
        }

        /// <summary>
        /// Returns the first failing rule's result, so rules added earlier take priority. For
        /// example, the onlyPositive minimum is checked before any caller rule.
        /// </summary>
        private CheckResult ValidateValue(decimal? value)
        {
            if (isVisible?.Invoke() is false)
            {
                return CheckResult.Success();
            }

            foreach (var validateItem in _validators)
            {
                var result = validateItem.Validate(value);

                if (!result.IsSuccess)
                {
                    return result;
                }
            }

            return CheckResult.Success();
        }

        /// <summary> Добавляем условия для валидации </summary>
        /// <param name="isValid">Условие корректности</param>
        /// <param name="errorMessage">Сообщение об ошибке. Возможно использование форматирующих аргументов {0} и {1}</param>
        public DecimalDataSource Validate(Func<decimal?, bool> isValid, string errorMessage)
        {
            _validators.Add(new ValidateItem<decimal?>(isValid, errorMessage));
            return this;
        }

        public DecimalDataSource OnlyPositive()
        {
            _textBox.OnlyPositive = true;
            return MinValue(decimal.Zero);
        }

        /// <summary>
        /// Only rejects negative numbers. The value is passed to the adapter, which may ignore it,
        /// as the MirivexTextBox adapter does.
        /// </summary>
        public DecimalDataSource Precision(int precision)
        {
            if (precision < 0)
            {
                throw new ArgumentException("precision < 0");
            }

            _textBox.Precision = precision;
            return this;
        }

        public DecimalDataSource MinValue(decimal value)
        {
            // The message's number format is captured now, so a Precision change after this call
            // does not update the message. Null values pass, so emptiness is handled only by the
            // not-null rule.
            return Validate(x => !x.HasValue || x >= value, string.Format("Значение должно быть не меньше чем " + GetFormat(0), value));
        }

        public DecimalDataSource MaxValue(decimal value)
        {
            return Validate(x => !x.HasValue || x <= value, string.Format("Значение должно быть не больше чем " + GetFormat(0), value));
        }

        /// <summary>
        /// Turns on the not-null rule and returns a view of this source that reads null as
        /// defaultValue and writes values back unchanged.
        /// </summary>
        public IDataSource<decimal> NotNull(decimal defaultValue = 0)
        {
            ValidateNotNull = true;

            return new DataSourceAdapter<decimal?, decimal>(
              this,
              x => x.HasValue ? x.Value : defaultValue,
              x => x);
        }

        /// <summary>
        /// Setting true adds the shared NotNullRule at the end of the chain. Setting false removes
        /// one matching entry from the list.
        /// </summary>
        public bool ValidateNotNull
        {
            get => _mustBeNotNull;
            set
            {
                _mustBeNotNull = value;

                if (value)
                {
                    _validators.Add(NotNullRule);
                }
                else
                {
                    _validators.Remove(NotNullRule);
                }
            }
        }
    }

    /// <summary>
    /// Adapts a DevExpress CalcEdit. It sets up a calculator glyph on button 0, reusing an existing
    /// button or adding one. It applies the same culture and "N{precision}" format to the mask, the
    /// display format and the edit format. Value changes are forwarded as TextChanged.
    /// </summary>
    internal class DXCalcEditDecimalDataSourceControlAdapter : IDecimalDataSourceControl
    {
        private readonly DevExpress.XtraEditors.CalcEdit _calcEdit;

        private readonly DevExpress.XtraEditors.TextEdit _textEdit;

        private readonly System.Globalization.CultureInfo _culture;

        private bool _onlyPositive;

        private int _precision = 2;

        /// <summary>
        /// Starts with an empty handler, so the event can be invoked without a null check.
        /// </summary>
        public event EventHandler TextChanged = new EventHandler((a, b) => { });

        public DXCalcEditDecimalDataSourceControlAdapter(DevExpress.XtraEditors.CalcEdit calcEdit)
        {
            _calcEdit = calcEdit;
            // The mask is set on the inner editor that owns the mask box, not on the CalcEdit's
            // own format properties.
            _textEdit = _calcEdit.MaskBox.OwnerEdit;


            _calcEdit.Properties.ShowCloseButton = true;
            _calcEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _calcEdit.Properties.ActionButtonIndex = 0;

            DevExpress.XtraEditors.Controls.EditorButton btn = null;
            if (_calcEdit.Properties.Buttons.Count > 0)
            {
                btn = _calcEdit.Properties.Buttons[0];
            }
            else
            {
                btn = new DevExpress.XtraEditors.Controls.EditorButton();
                _calcEdit.Properties.Buttons.Add(btn);
            }

            btn.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            btn.ImageOptions.Image = Costs.Controls.Properties.Resources.Calculator_16x14;
            btn.ToolTip = "Калькулятор";

            // Falls back to the current culture when the mask has none. The initial precision then
            // comes from that culture's default number of decimal digits.
            _culture = _calcEdit.Properties.Mask.Culture ?? System.Globalization.CultureInfo.CurrentCulture;
            _precision = _culture.NumberFormat.NumberDecimalDigits;

            _calcEdit.ValueChanged += (s, a) =>
            {
                TextChanged(this, EventArgs.Empty);
            };

            SetupEditProperties();
        }

        public Control GetControl()
        {
            return _calcEdit;
        }

        public string Text
        {
            // Blank text reads as null. Otherwise the numeric Value is returned, formatted with
            // the editor's culture rather than the raw display text.
            get => string.IsNullOrWhiteSpace(_calcEdit.Text) ? null : _calcEdit.Value.ToString(_culture);
            set
            {
                // Text that parses under the editor's culture sets Value. Anything else, such as
                // an empty string, is written as raw text.
                if(decimal.TryParse(value, System.Globalization.NumberStyles.Number, _culture, out var result))
                {
                    _calcEdit.Value = result;
                }
                else
                {
                    _calcEdit.Text = value;
                }               
            }
        }

        public int Precision
        {
            get => _precision;
            set
            {
                _precision = value;

                SetupEditProperties();
            }
        }

        public bool OnlyPositive
        {
            get => _onlyPositive;

            set
            {
                _onlyPositive = value;
                
                SetupEditProperties();
            }
        }

        /// <summary>
        /// Re-run whenever Precision or OnlyPositive changes. OnlyPositive is stored but not used
        /// here. Example: precision 3 gives "N3" everywhere.
        /// </summary>
        private void SetupEditProperties()
        {
            _textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _textEdit.Properties.Mask.Culture = _culture;
            _textEdit.Properties.Mask.EditMask = $"N{_precision}";

            _calcEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _calcEdit.Properties.DisplayFormat.Format = _culture;
            _calcEdit.Properties.DisplayFormat.FormatString = $"N{_precision}";

            _calcEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            _calcEdit.Properties.EditFormat.Format = _culture;
            _calcEdit.Properties.EditFormat.FormatString = $"N{_precision}";

            _calcEdit.Properties.Precision = _precision;
        }
    }

    /// <summary>
    /// Adapts a DevExpress TextEdit with a numeric mask that allows an empty value. TextChanged is
    /// raised from Validated, so the data source sees a change once the editor validates, not on
    /// every keystroke.
    /// </summary>
    internal class DXTextEditDecimalDataSourceControlAdapter : IDecimalDataSourceControl
    {
        private readonly DevExpress.XtraEditors.TextEdit _textEdit;
        private bool _onlyPositive;
        /// <summary>
        /// A counter rather than a flag, so nested Text assignments stay suppressed until the
        /// outermost one finishes.
        /// </summary>
        private int _supressEvents;
        private int _precision = 2;

        public DXTextEditDecimalDataSourceControlAdapter(DevExpress.XtraEditors.TextEdit textEdit, DevExpress.Utils.HorzAlignment alignment = DevExpress.Utils.HorzAlignment.Far)
        {
            _textEdit = textEdit;

            _textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            _textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            _textEdit.Properties.Mask.EditMask = "N";
            _textEdit.Properties.Mask.ShowPlaceHolders = false;
            _textEdit.Properties.Appearance.TextOptions.HAlignment = alignment;
            _textEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _textEdit.Properties.NullText = "";

            // Uses the mask culture if there is one, otherwise the current culture. The initial
            // precision comes from that culture's default number of decimal digits.
            var culture = _textEdit.Properties.Mask.Culture ?? System.Globalization.CultureInfo.CurrentCulture;
            _precision = culture.NumberFormat.NumberDecimalDigits;

            _textEdit.Validated += textEdit_TextChanged;
        }

        private void textEdit_TextChanged(object sender, EventArgs e)
        {
            if (_supressEvents > 0)
            {
                return;
            }

            TextChanged?.Invoke(sender, e);
        }

        public Control GetControl()
        {
            return _textEdit;
        }

        public string Text
        {
            get => _textEdit.Text;
            set
            {
                _supressEvents++;
                try
                {
                    _textEdit.Text = value;
                }
                finally
                {
                    _supressEvents--;
                }
            }
        }

        public event EventHandler TextChanged;

        public int Precision
        {
            get => _precision;
            set
            {
                _precision = value;

                if (_onlyPositive)
                {                    
                    // The pattern allows no sign and uses a literal comma as the decimal
                    // separator. Example: with precision 2 it accepts "12", "12,5" and "0,25" but
                    // rejects "012" and "1,234".
                    _textEdit.Properties.Mask.EditMask = "[1-9]\\d*(,\\d{1," + _precision + "})?|0(,\\d{1," + _precision + "})?";
                }
                else
                {
                    _textEdit.Properties.Mask.EditMask = $"N{_precision}";
                }
            }
        }

        public bool OnlyPositive
        {
            get => _onlyPositive;

            set
            {
                _onlyPositive = value;

                // The mask type is switched first, and the Precision setter below then writes the
                // EditMask that fits the new type.
                if (_onlyPositive)
                {
                    _textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    _textEdit.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
                }
                else
                {
                    _textEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                }

                Precision = _precision;
            }
        }
    }

    /// <summary>
    /// Преобразует общие вызовы с типобезопасного IDecimalDataSourceControl
    /// на специфические вызовы старого MirivexTextBox
    /// </summary>
    internal class MirivexTextBoxDecimalDataSourceControlAdapter : IDecimalDataSourceControl
    {
        private readonly MirivexTextBox _textBox;
        private int _supressEvents;

        public MirivexTextBoxDecimalDataSourceControlAdapter(MirivexTextBox textBox)
        {
            _textBox = textBox;

            _textBox.TextChanged += _textBox_TextChanged;
        }

        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            if (_supressEvents > 0)
            {
                return;
            }

            TextChanged.InvokeHandler(this, null);
        }

        public Control GetControl()
        {
            return _textBox;
        }

        public string Text
        {
            get => _textBox.Text;
            set
            {
                _supressEvents++;
                try
                {
                    _textBox.Text = value;
                }
                finally
                {
                    _supressEvents--;
                }
            }
        }

        /// <summary>
        /// Setting has no effect, so a source over a plain MirivexTextBox always rounds and formats
        /// to two decimals.
        /// </summary>
        public virtual int Precision { get => 2; set { } }

        public bool OnlyPositive
        {
            // OnlyPositive is stored as the box's TextBoxType, not in a field, so the getter
            // reports whatever type the box currently has.
            get => _textBox.TextBoxType == MirivexTextBox.MirivexTextBoxType.Decimal;
            set => _textBox.TextBoxType = value ? MirivexTextBox.MirivexTextBoxType.Decimal : MirivexTextBox.MirivexTextBoxType.UnsignedDecimal;
        }

        public event EventHandler TextChanged;
    }

    /// <summary>
    /// Преобразует общие вызовы с типобезопасного IDecimalDataSourceControl
    /// на специфические вызовы старого MirivexTextBox
    /// </summary>
    internal class DecimalTextBoxDecimalDataSourceControlAdapter : MirivexTextBoxDecimalDataSourceControlAdapter
    {
        private readonly DecimalTextBox _textBox;

        public DecimalTextBoxDecimalDataSourceControlAdapter(DecimalTextBox textBox) : base(textBox)
        {
            _textBox = textBox;

            _textBox.AllowNull = true;
        }

        public override int Precision
        {
            get => _textBox.РазмерДробнойЧасти;
            set => _textBox.РазмерДробнойЧасти = value;
        }
    }

}
