/*
 * Binds a WinForms CheckBox to a bool value for the base data source. User changes to the check
 * state reach the base through OnValueChanged. Programmatic writes run inside NoEvents, so they
 * are not reported as user changes. After a write, SetValue calls InvokeValueSet.
 */
using System;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  [Obsolete("use CheckEdit")]
  public class CheckBoxDataSource : ControlDataSourceBase<bool>
  {
    private readonly CheckBox _checkBox;

    private readonly bool _defaultValue;

    public CheckBoxDataSource(CheckBox checkBox)
      : this(checkBox, false)
    { }

    [Obsolete("Начальное значение присваивается в модели")]
    public CheckBoxDataSource(CheckBox checkBox, bool defaultValue) :
      base(checkBox)
    {
      _checkBox = checkBox;
      _defaultValue = defaultValue;

      _checkBox.CheckStateChanged += OnValueChanged;
    }

    public override void ResetControl()
    {
      NoEvents(() =>
      {
        // Reset restores the default passed to the constructor, without raising change events.
        _checkBox.Checked = _defaultValue;
      });
    }

    protected override void SetValue(bool value)
    {
      NoEvents(() => _checkBox.Checked = value);
      InvokeValueSet();
    }

    protected override ValueState<bool> ValueState
    {
      get
      {
        // When the visibility delegate reports the control as hidden, the value is false and still
        // valid, whatever the box shows.
        if (isVisible?.Invoke() == false)
        { return ValueState<bool>.Valid(false); }

        return ValueState<bool>.Valid(_checkBox.Checked);
      }
    }
  }
}
