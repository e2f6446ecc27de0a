/*
 * A whole-number value is exposed from a NumericUpDown or a SpinEdit. Each constructor captures
 * the counter's value, bound and default accessors as delegates in a CounterAccess. Writes and
 * resets then go through one clamping path, whichever control is used. The counter's ValueChanged
 * is forwarded to OnValueChanged, and the value is always reported as valid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  /// <summary>
  /// Целое значение счётчика (NumericUpDown или SpinEdit). Значение вне границ счётчика прижимается к границе;
  /// сброс ставит значение по умолчанию, а без него - минимум счётчика.
  /// </summary>
  public class IntDataSource : ControlDataSourceBase<int>
  {
    /// <summary>
    /// Запись значения в счётчик; наследники решают, какое значение писать, и пишут его через SetNewValue.
    /// </summary>
    protected readonly CounterAccess innerDataSource;
    private readonly Func<decimal> getMinimum;
    private readonly Action<decimal> setMinimum;
    private readonly Func<decimal> getMaximum;
    private readonly Action<decimal> setMaximum;

    /// <summary>
    /// Границы счётчика: задаются самому счётчику.
    /// </summary>
    public int Min { get => (int)getMinimum(); set => setMinimum(value); }

    public int Max { get => (int)getMaximum(); set => setMaximum(value); }

    public IntDataSource(NumericUpDown numberUpDown, int? defaultValue = null)
      : base(numberUpDown)
    {
      // The fixed default is captured in a lambda, so the NumericUpDown path uses the same
      // deferred default as the SpinEdit paths.
      innerDataSource = new CounterAccess(() => numberUpDown.Value, v => numberUpDown.Value = v,
        () => numberUpDown.Minimum, () => numberUpDown.Maximum, () => defaultValue);
      numberUpDown.ValueChanged += OnValueChanged;
      getMinimum = () => numberUpDown.Minimum;
      setMinimum = v => numberUpDown.Minimum = v;
      getMaximum = () => numberUpDown.Maximum;
      setMaximum = v => numberUpDown.Maximum = v;
    }

    /// <summary>
    /// The fixed default is wrapped in a delegate, so both public SpinEdit constructors share the
    /// private one.
    /// </summary>
    public IntDataSource(SpinEdit spinEdit, int? defaultValue = null)
      : this(spinEdit, () => defaultValue)
    {
    }

    /// <summary>
    /// Значение по умолчанию берётся у поставщика в момент сброса.
    /// </summary>
    public IntDataSource(SpinEdit spinEdit, IValueProvider<int?> defaultValueProvider)
      : this(spinEdit, () => defaultValueProvider.Value)
    {
    }

    /// <summary>
    /// defaultValue is a function that is called at each reset, not stored as a number.
    /// </summary>
    private IntDataSource(SpinEdit spinEdit, Func<int?> defaultValue)
      : base(spinEdit)
    {
      innerDataSource = new CounterAccess(() => spinEdit.Value, v => spinEdit.Value = v,
        () => spinEdit.Properties.MinValue, () => spinEdit.Properties.MaxValue, defaultValue);
      spinEdit.ValueChanged += OnValueChanged;
      getMinimum = () => spinEdit.Properties.MinValue;
      setMinimum = v => spinEdit.Properties.MinValue = v;
      getMaximum = () => spinEdit.Properties.MaxValue;
      setMaximum = v => spinEdit.Properties.MaxValue = v;
    }

    protected override void SetValue(int value)
    {
      innerDataSource.SetNewValue(value);
    }

    protected override ValueState<int> ValueState => ValueState<int>.Valid(innerDataSource.GetValue());

    public override void ResetControl()
    {
      innerDataSource.ResetToDefault();
    }

    protected class CounterAccess
    {
      private readonly Func<decimal> get;
      private readonly Action<decimal> set;
      private readonly Func<decimal> min;
      private readonly Func<decimal> max;
      private readonly Func<int?> defaultValue;

      public CounterAccess(Func<decimal> get, Action<decimal> set, Func<decimal> min, Func<decimal> max, Func<int?> defaultValue)
      {
        this.get = get;
        this.set = set;
        this.min = min;
        this.max = max;
        this.defaultValue = defaultValue;
      }

      /// <summary>
      /// The decimal is cast to int, which truncates toward zero: 7.9 gives 7 and -2.5 gives -2.
      /// </summary>
      public int GetValue() => (int)get();

      public void SetNewValue(int value)
      {
        // Clamping happens only when min is below max. With bounds 0..10, a value of 15 is written
        // as 10. With both bounds 0, or with equal bounds, the value is written unchanged.
        decimal v = value;
        // a SpinEdit without limits has both bounds 0
        if (min() < max())
          v = Math.Max(min(), Math.Min(max(), v));
        set(v);
      }

      public void ResetToDefault()
      {
        // The default is read now, so a provider's current value is used. A default is clamped
        // like any other value.
        var value = defaultValue();
        // Without a default, the minimum is used when the bounds form a range; otherwise the value
        // is 0. With bounds 5..5, the result is 0, not 5.
        if (value.HasValue)
          SetNewValue(value.Value);
        else
          set(min() < max() ? min() : 0);
      }
    }
  }
}
