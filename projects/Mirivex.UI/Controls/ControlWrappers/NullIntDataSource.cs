/*
 * Builds nullable integer data sources over text controls or a SpinEdit, with int and long
 * variants. The variants differ only in how they parse text and convert the spin editor's value.
 * The base class keeps either a text control or a SpinEdit, depending on which constructor ran,
 * and every member branches on which field is set. Empty text or a null EditValue reads as a valid
 * null; text that does not parse is not valid.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  public abstract class NullIntegerDataSourceBase<T> : ControlDataSourceBase<T?> where T : struct
  {
    /// <summary>
    /// Each constructor sets exactly one of these two fields and leaves the other null. The
    /// TextEdit, TextBox and MirivexTextBox constructors fill _textBox; the SpinEdit constructor
    /// fills _spinEdit.
    /// </summary>
    private readonly Control _textBox;
    private readonly SpinEdit _spinEdit;

    /// <summary>
    /// Used only on the SpinEdit path, where EditValue arrives as an object; TryParse serves only
    /// the text path.
    /// </summary>
    protected abstract T ConvertTo(object value);
    protected abstract bool TryParse(string s, out T result);

    public NullIntegerDataSourceBase(TextEdit textBox) : base(textBox)
    {
      _textBox = textBox;
      textBox.TextChanged += OnValueChanged;
    }

    public NullIntegerDataSourceBase(System.Windows.Forms.TextBox textBox) : base(textBox)
    {
      _textBox = textBox;
      textBox.TextChanged += OnValueChanged;
    }

    public NullIntegerDataSourceBase(MirivexTextBox textBox) : this(textBox, false)
    {
    }

    public NullIntegerDataSourceBase(MirivexTextBox textBox, bool onlyPositive) : base(textBox)
    {
      _textBox = textBox;
      textBox.TextChanged += OnValueChanged;
      textBox.TextBoxType = onlyPositive ? MirivexTextBox.MirivexTextBoxType.UnsignedInt : MirivexTextBox.MirivexTextBoxType.Int;
    }

    public NullIntegerDataSourceBase(SpinEdit spinEdit) : base(spinEdit)
    {
      _spinEdit = spinEdit;
      spinEdit.ValueChanged += OnValueChanged;
    }

    public NullIntegerDataSourceBase(TextEdit textBox, bool onlyPositive)
      : base(textBox)
    {
      _textBox = textBox;
      textBox.TextChanged += OnValueChanged;
      // The positive-only mask \d* accepts empty input and no minus sign; the signed mask -?\d+
      // needs at least one digit. AllowNullInput with an empty NullText lets the field be cleared,
      // and ValueState then reads it back as null.
      textBox.Properties.Mask.EditMask = onlyPositive ? @"\d*" : @"-?\d+";
      textBox.Properties.Mask.MaskType = MaskType.RegEx;
      textBox.Properties.Mask.UseMaskAsDisplayFormat = true;
      textBox.Properties.Mask.ShowPlaceHolders = false;
      textBox.Properties.Appearance.Options.UseTextOptions = true;
      textBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      textBox.Properties.AllowNullInput = DefaultBoolean.True;
      textBox.Properties.NullText = "";
    }

    #region ControlDataSourceBase<T?>

    public override void ResetControl()
    {
      // Both branches write under NoEvents, so a reset does not raise ValueChanged.
      if (_textBox != null)
        NoEvents(() => { _textBox.Text = string.Empty; });
      else if (_spinEdit != null)
        NoEvents(() => { _spinEdit.EditValue = null; });
    }

    protected override void SetValue(T? value)
    {
      // Null becomes an empty string for a text control and a null EditValue for the spin editor;
      // ValueState reads both back as a valid null. Example: 42 is written as "42".
      if (_textBox != null)
        NoEvents(() => { _textBox.Text = value?.ToString() ?? string.Empty; });
      else if (_spinEdit != null)
        NoEvents(() => { _spinEdit.EditValue = value; });
    }

    #endregion

    protected override ValueState<T?> ValueState
    {
      get
      {
        if (_textBox != null)
        {
          if (_textBox.Text.IsNullOrEmpty())
            return ValueState<T?>.Valid(null);

          // Parses with the subclass's type: "3000000000" fails in the int variant, which gives a
          // not-valid state with null, but it parses in the long variant.
          if (!TryParse(_textBox.Text, out T valueToSet))
            return ValueState<T?>.NotValid("Поле должно содержать целое число", null);

          return ValueState<T?>.Valid(valueToSet);
        }

        if (_spinEdit != null)
        {
          return _spinEdit.EditValue == null
            ? ValueState<T?>.Valid(null)
            : ValueState<T?>.Valid(ConvertTo(_spinEdit.EditValue));
        }

        // Reached only when neither control field is set.
        throw new InvalidOperationException("NullIntDataSource");
      }
    }
  }

  public class NullIntDataSource : NullIntegerDataSourceBase<int>
  {
    public NullIntDataSource(TextEdit textBox) : base(textBox)
    {
    }

    public NullIntDataSource(System.Windows.Forms.TextBox textBox) : base(textBox)
    {
    }

    public NullIntDataSource(MirivexTextBox textBox) : base(textBox)
    {
    }

    public NullIntDataSource(SpinEdit spinEdit) : base(spinEdit)
    {
    }

    public NullIntDataSource(MirivexTextBox textBox, bool onlyPositive) : base(textBox, onlyPositive)
    {
    }

    public NullIntDataSource(TextEdit textBox, bool onlyPositive) : base(textBox, onlyPositive)
    {
    }

    protected override int ConvertTo(object value)
    {
      // Convert.ToInt32 rounds a decimal EditValue to the nearest even integer on a tie, so 2.5
      // becomes 2 and 3.5 becomes 4.
      return Convert.ToInt32(value);
    }

    protected override bool TryParse(string s, out int result)
    {
      return int.TryParse(s, out result);
    }
  }

  public class NullLongDataSource : NullIntegerDataSourceBase<long>
  {
    public NullLongDataSource(TextEdit textBox) : base(textBox)
    {
    }

    public NullLongDataSource(System.Windows.Forms.TextBox textBox) : base(textBox)
    {
    }

    public NullLongDataSource(MirivexTextBox textBox) : base(textBox)
    {
    }

    public NullLongDataSource(SpinEdit spinEdit) : base(spinEdit)
    {
    }

    public NullLongDataSource(MirivexTextBox textBox, bool onlyPositive) : base(textBox, onlyPositive)
    {
    }

    public NullLongDataSource(TextEdit textBox, bool onlyPositive) : base(textBox, onlyPositive)
    {
    }

    protected override long ConvertTo(object value)
    {
      return Convert.ToInt64(value);
    }

    protected override bool TryParse(string s, out long result)
    {
      return long.TryParse(s, out result);
    }
  }
}
