/*
 * Exposes a CheckEdit as a nullable bool. A null written in is shown as unchecked and remembered
 * in ValueWasNull. The value reads back as null when the base visibility delegate returns false.
 */
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  public class NullableCheckEditDataSource : ControlDataSourceBase<bool?>
  {
    private readonly CheckEdit _checkEdit;
    private readonly bool _defaultValue;

    public NullableCheckEditDataSource(CheckEdit checkEdit) : this(checkEdit, false)
    {
    }

    public NullableCheckEditDataSource(CheckEdit checkEdit, bool defaultValue) : base(checkEdit)
    {
      _checkEdit = checkEdit;
      _defaultValue = defaultValue;
      checkEdit.CheckStateChanged += OnValueChanged;
    }

    public override void ResetControl()
    {
      NoEvents(() => { _checkEdit.Checked = _defaultValue; });
    }

    /// <summary>
    /// Set only by SetValue; ResetControl leaves it unchanged.
    /// </summary>
    private bool valueWasNull;
    public bool ValueWasNull => valueWasNull;
    protected override void SetValue(bool? value)
    {
      NoEvents(() =>
      {
        valueWasNull = !value.HasValue;
        _checkEdit.Checked = value.GetValueOrDefault();
      });
      // Called after NoEvents returns, so the value-set notification still goes out while the
      // change event stays suppressed.
      InvokeValueSet();
    }

    protected override ValueState<bool?> ValueState
    {
      get
      {
        // A null isVisible delegate, or one that returns true, falls through to the checked state.
        if (isVisible?.Invoke() == false) return ValueState<bool?>.Valid(null);
        return ValueState<bool?>.Valid(_checkEdit.Checked);
      }
    }
  }
}
