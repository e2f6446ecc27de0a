/*
 * Wraps a text box, a NumericUpDown, a SpinEdit or a DevExpress TextEdit as a nullable long data
 * source. The public class picks one of three private inner sources from the control passed to its
 * constructor. It forwards Max, Min, nullability, value writes, value state and reset to that
 * source, and re-raises the source's ValueChanged. Each inner source reads its control to build a
 * ValueState: empty input is a valid null while nulls are allowed, and values outside Min or Max
 * are not valid. Reset writes the default from a value provider or clears the control.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  public class LongDataSource : ControlDataSourceBase<long?>
  {
    /// <summary>
    /// The only state the outer class keeps; every constructor assigns it, and every member
    /// delegates to it.
    /// </summary>
    private readonly ILongDataSource innerDataSource;

    /// <summary>
    /// Bounds are stored on the inner source and checked only when ValueState is read; null means
    /// no bound. Example: with Max = 10 and input 12, the text source returns a not-valid state
    /// that carries 12.
    /// </summary>
    public long? Max
    {
      get { return innerDataSource.Max; }
      set { innerDataSource.Max = value; }
    }
    
    public long? Min
    {
      get { return innerDataSource.Min; }
      set { innerDataSource.Min = value; }
    }
    
    /// <summary>
    /// The regex mask and right alignment are applied to a plain TextEdit before the inner text
    /// source is built; that source hooks the control's TextChanged itself.
    /// </summary>
    public LongDataSource(TextEdit textEdit,IValueProvider<long?> defaultValueProvider)
      : base(textEdit)
    {
      InitDxTextEdit(textEdit);
      innerDataSource = new LongDataSourceText(textEdit, defaultValueProvider);
      innerDataSource.ValueChanged += InnerDataSourceOnValueChanged;
    }

    public LongDataSource(TextEdit textEdit, long? defaultValue = null) :this(textEdit, new ConstValueProvider<long?>(defaultValue))
    {
    }

    /// <summary>
    /// No mask is set here; the positive-only rule is passed to the MirivexTextBox through its
    /// TextBoxType.
    /// </summary>
    public LongDataSource(MirivexTextBox textBox, bool onlyPositive = false, long? defaultValue = null)
      : base(textBox)
    {
      innerDataSource = new LongDataSourceText(textBox, onlyPositive, defaultValue);
      innerDataSource.ValueChanged += InnerDataSourceOnValueChanged;
    }

    public LongDataSource(NumericUpDown numberUpDown, long? defaultValue = null)
      : base(numberUpDown)
    {
      innerDataSource = new LongDataSourceNumberUp(numberUpDown, defaultValue);
      innerDataSource.ValueChanged += InnerDataSourceOnValueChanged;
    }

    /// <summary>
    /// Mouse-wheel input is turned off, and the same mask and right alignment as for a TextEdit are
    /// applied, before the SpinEdit is handed to DXLongDataSource.
    /// </summary>
    public LongDataSource(SpinEdit numberUpDown, IValueProvider<long?> defaultValueProvider)
      : base(numberUpDown)
    {
      numberUpDown.Properties.AllowMouseWheel = false;
      InitDxTextEdit(numberUpDown);
      innerDataSource = new DXLongDataSource(numberUpDown, defaultValueProvider);
      innerDataSource.ValueChanged += InnerDataSourceOnValueChanged;
    }
    
    public LongDataSource(SpinEdit numberUpDown, long? defaultValue = null) : this(numberUpDown, new ConstValueProvider<long?>(defaultValue))
    {
    }

    /// <summary>
    /// Turns off nulls, so empty input no longer returns a valid null and is checked like any other
    /// input. On the text source an empty string then fails to parse and is reported as not valid.
    /// Returns this so the call can be chained after the constructor.
    /// </summary>
    public LongDataSource NotNull()
    {
      innerDataSource.SetNullableState(false);
      return this;
    }

    private void InitDxTextEdit(TextEdit textEdit)
    {
      // The mask accepts one or more digits only, so a minus sign cannot be typed into a TextEdit
      // set up here.
      textEdit.Properties.Mask.EditMask = "\\d+";
      textEdit.Properties.Mask.MaskType = MaskType.RegEx;
      textEdit.Properties.Appearance.Options.UseTextOptions = true;
      textEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
    }

    /// <summary>
    /// Re-raised with this as sender, so subscribers see the public wrapper rather than the private
    /// inner source.
    /// </summary>
    private void InnerDataSourceOnValueChanged(object sender, ValueEventArgs<long?> valueEventArgs)
    {
      OnValueChanged(this, valueEventArgs);
    }
    
    /// <summary>
    /// A null value is dropped here and never reaches the inner source; the control keeps its
    /// current content.
    /// </summary>
    protected override void SetValue(long? value)
    {
      if (!value.HasValue)
        return;
      innerDataSource.SetNewValue(value.Value);
    }

    protected override ValueState<long?> ValueState => innerDataSource.GetValueState();

    public override void ResetControl()
    {
      innerDataSource.ResetToDefault();
    }

    /// <summary>
    /// Text-based inner source used for both TextEdit and MirivexTextBox, because it needs only
    /// Control.Text and TextChanged.
    /// </summary>
    private class LongDataSourceText : ControlDataSourceBase<long?>, ILongDataSource
    {
      private readonly Control textBox;
      private readonly IValueProvider<long?> defaultValueProvider;
      private bool allowNulls = true;
      public long? Max { get; set; }
      public long? Min { get; set; }

      public LongDataSourceText(Control textBox, IValueProvider<long?> defaultValueProvider = null)
        : base(textBox)
      {
        this.textBox = textBox;
        // A null provider is replaced with one that yields null, so ResetControl can read Value
        // without a check.
        this.defaultValueProvider = defaultValueProvider ?? new ConstValueProvider<long?>(null);
        this.textBox.TextChanged += OnValueChanged;
      }

      /// <summary>
      /// The positive-only flag is passed on through MirivexTextBox.TextBoxType, which only that
      /// control type has.
      /// </summary>
      public LongDataSourceText(MirivexTextBox textBox, bool onlyPositive = false, IValueProvider<long?> defaultValueProvider = null)
        : this((Control)textBox, defaultValueProvider)
      {
        textBox.TextBoxType = onlyPositive ? MirivexTextBox.MirivexTextBoxType.UnsignedInt : MirivexTextBox.MirivexTextBoxType.Int;
      }

      public LongDataSourceText(Control textBox, long? defaultValue = null)
        : this(textBox, new ConstValueProvider<long?>(defaultValue))
      {
      }

      public LongDataSourceText(MirivexTextBox textBox, bool onlyPositive = false, long? defaultValue = null)
        : this(textBox, onlyPositive, new ConstValueProvider<long?>(defaultValue))
      {
      }

      public void SetNullableState(bool value)
      {
        allowNulls = value;
      }

      public void SetNewValue(long? value)
      {
        SetValue(value);
      }

      public ValueState<long?> GetValueState()
      {
        return ValueState;
      }

      protected override void SetValue(long? value)
      {
        if (!value.HasValue)
          return;
        // Written inside NoEvents, so setting the value from code does not raise ValueChanged; the
        // number is formatted with the invariant culture.
        NoEvents(() => { textBox.Text = value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture); });
      }

      protected override ValueState<long?> ValueState
      {
        get
        {
          long valueToSet;
          // Checks run in this order: empty input with nulls allowed, then parsing, then Max, then
          // Min. Example: with Min = 5 and Max = 10, the text "3" parses to 3 and passes Max. It
          // then fails Min, so the not-valid state carries 3.
          if (string.IsNullOrEmpty(textBox.Text) && allowNulls)
            return ValueState<long?>.Valid(null);
          // A parse failure is reported as an error whether or not nulls are allowed.
          if (!long.TryParse(textBox.Text, out valueToSet))
            return ValueState<long?>.NotValid("Поле должно содержать число", valueToSet);
          if (Max.HasValue && valueToSet > Max)
            return ValueState<long?>.NotValid("Число должно быть не больше " + Max, valueToSet);
          if (Min.HasValue && valueToSet < Min)
            return ValueState<long?>.NotValid("Число должно быть не меньше " + Min, valueToSet);
          return ValueState<long?>.Valid(valueToSet);
        }
      }

      /// <summary>
      /// The whole reset runs inside NoEvents. A default is assigned through the base Value
      /// property; otherwise the text is emptied.
      /// </summary>
      public override void ResetControl()
      {
        NoEvents(() =>
        {
          var defaultValue = defaultValueProvider.Value;

          if (defaultValue.HasValue)
            Value = defaultValue.Value;
          else
            textBox.Text = string.Empty;
        });
      }
    }


    /// <summary>
    /// Inner source for a WinForms NumericUpDown; it listens to the control's ValueChanged rather
    /// than TextChanged.
    /// </summary>
    private class LongDataSourceNumberUp : ControlDataSourceBase<long?>, ILongDataSource
    {
      private readonly NumericUpDown control;
      private readonly IValueProvider<long?> defaultValueProvider;
      private bool allowNulls = true;
      public long? Max { get; set; }
      public long? Min { get; set; }

      public LongDataSourceNumberUp(NumericUpDown control, IValueProvider<long?> defaultValueProvider = null)
        : base(control)
      {
        this.control = control;
        this.defaultValueProvider = defaultValueProvider ?? new ConstValueProvider<long?>(null);
        control.ValueChanged += OnValueChanged;
      }

      public LongDataSourceNumberUp(NumericUpDown control, long? defaultValue = null)
        : this(control, new ConstValueProvider<long?>(defaultValue))
      {
      }

      public void SetNullableState(bool value)
      {
        allowNulls = value;
      }

      public void SetNewValue(long? value)
      {
        SetValue(value);
      }

      public ValueState<long?> GetValueState()
      {
        return ValueState;
      }
      protected override void SetValue(long? value)
      {
        if (!value.HasValue)
          return;
        // This write is not wrapped in NoEvents, so the control's own ValueChanged can still reach
        // OnValueChanged.
        control.Value = value.Value;
      }

      protected override ValueState<long?> ValueState
      {
        get
        {
          // Empty text counts as null even though NumericUpDown.Value always holds a number.
          // Otherwise the decimal Value is cast to long, which drops any fraction: 7.9 becomes 7.
          if (string.IsNullOrEmpty(control.Text) && allowNulls)
            return ValueState<long?>.Valid(null);
          var valueToSet = (long) control.Value;
          if (Max.HasValue && valueToSet > Max)
            return ValueState<long?>.NotValid("Число должно быть не больше " + Max, valueToSet);
          if (Min.HasValue && valueToSet < Min)
            return ValueState<long?>.NotValid("Число должно быть не меньше " + Min, valueToSet);
          return ValueState<long?>.Valid(valueToSet);
        }
      }

      /// <summary>
      /// This reset is not wrapped in NoEvents either, so it can raise ValueChanged through the
      /// control.
      /// </summary>
      public override void ResetControl()
      {
        if (defaultValueProvider.Value.HasValue)
          control.Value = defaultValueProvider.Value.Value;
        else
          control.Text = null;
      }
    }

    /// <summary>
    /// Inner source for a DevExpress SpinEdit, hooked to the editor's ValueChanged.
    /// </summary>
    private class DXLongDataSource : ControlDataSourceBase<long?>, ILongDataSource
    {
      private readonly SpinEdit control;
      private readonly IValueProvider<long?> defaultValueProvider;
      private bool allowNulls = true;
      public long? Max { get; set; }
      public long? Min { get; set; }

      public DXLongDataSource(SpinEdit control, IValueProvider<long?> defaultValueProvider)
        : base(control)
      {
        this.control = control;
        this.defaultValueProvider = defaultValueProvider ?? new ConstValueProvider<long?>(null);
        control.ValueChanged += OnValueChanged;
      }

      public DXLongDataSource(SpinEdit control, long? defaultValue = null)
        : this(control, new ConstValueProvider<long?>(defaultValue))
      {
      }

      public void SetNullableState(bool value)
      {
        allowNulls = value;
      }

      public void SetNewValue(long? value)
      {
        SetValue(value);
      }

      public ValueState<long?> GetValueState()
      {
        return ValueState;
      }
      protected override void SetValue(long? value)
      {
        if (!value.HasValue)
        {
          control.Text = null;
          return;
        }
        control.Value = value.Value;
      }

      protected override ValueState<long?> ValueState
      {
        get
        {
          if (string.IsNullOrEmpty(control.Text) && allowNulls)
            return ValueState<long?>.Valid(null);
          // SpinEdit.Value is a decimal, so the bounds are compared as decimals and the cast to
          // long happens only on the valid path. The not-valid states here carry 0 rather than the
          // entered number.
          var valueToSet = control.Value;
          if (Max.HasValue && valueToSet > Max)
            return ValueState<long?>.NotValid("Число должно быть не больше " + Max, 0);
          if (Min.HasValue && valueToSet < Min)
            return ValueState<long?>.NotValid("Число должно быть не меньше " + Min, 0);
          return ValueState<long?>.Valid((long)valueToSet);
        }
      }

      public override void ResetControl()
      {
        if (defaultValueProvider.Value.HasValue)
          control.Value = defaultValueProvider.Value.Value;
        else
          control.Text = null;
      }
    }

    /// <summary>
    /// Common contract of the three inner sources, which lets the outer class treat them alike.
    /// ValueChanged and ResetToDefault come from IDataSource.
    /// </summary>
    private interface ILongDataSource : IDataSource<long?>
    {
      long? Max { get; set; }
      long? Min { get; set; }
      void SetNewValue(long? value);
      ValueState<long?> GetValueState();
      void SetNullableState(bool allowNulls);
    }
  }
}
