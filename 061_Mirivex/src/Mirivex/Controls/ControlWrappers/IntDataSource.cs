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

    public IntDataSource(NumericUpDown numberUpDown, int? defaultValue = null)
      : base(numberUpDown)
    {
      innerDataSource = new CounterAccess(() => numberUpDown.Value, v => numberUpDown.Value = v,
        () => numberUpDown.Minimum, () => numberUpDown.Maximum, defaultValue);
      numberUpDown.ValueChanged += OnValueChanged;
    }

    public IntDataSource(SpinEdit spinEdit, int? defaultValue = null)
      : base(spinEdit)
    {
      innerDataSource = new CounterAccess(() => spinEdit.Value, v => spinEdit.Value = v,
        () => spinEdit.Properties.MinValue, () => spinEdit.Properties.MaxValue, defaultValue);
      spinEdit.ValueChanged += OnValueChanged;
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
      private readonly int? defaultValue;

      public CounterAccess(Func<decimal> get, Action<decimal> set, Func<decimal> min, Func<decimal> max, int? defaultValue)
      {
        this.get = get;
        this.set = set;
        this.min = min;
        this.max = max;
        this.defaultValue = defaultValue;
      }

      public int GetValue() => (int)get();

      public void SetNewValue(int value)
      {
        decimal v = value;
        // a SpinEdit without limits has both bounds 0
        if (min() < max())
          v = Math.Max(min(), Math.Min(max(), v));
        set(v);
      }

      public void ResetToDefault()
      {
        if (defaultValue.HasValue)
          SetNewValue(defaultValue.Value);
        else
          set(min() < max() ? min() : 0);
      }
    }
  }
}
