/*
 * Wraps a data source so that, while isHidden returns true, reads return getHiddenValue instead.
 * In that state validity counts as met, and validation display and change notification are
 * skipped. Writes always pass to the inner source, hidden or not.
 */
using System;

namespace Mirivex.UICommon
{
  public partial class HidableDataSource<T> : IDataSource<T>
  {
    private readonly IDataSource<T> innerDataSource;
    private readonly Func<bool> isHidden;
    private readonly Func<T> getHiddenValue;
    public event EventHandler ValueSet;
    public event ValueActionHandler<T> ValueChanged;

    public T Value
    {
      get
      {
        // isHidden is evaluated on each read, so the result follows the current hidden state
        // rather than the state at construction.
        if (isHidden()) return getHiddenValue();
        return innerDataSource.Value;
      }
      set => innerDataSource.Value = value;
    }

    public bool IsValid => isHidden() || innerDataSource.IsValid;

    public HidableDataSource(IDataSource<T> innerDataSource, Func<bool> isHidden, Func<T> getHiddenValue)
    {
      this.innerDataSource = innerDataSource;
      this.isHidden = isHidden;
      this.getHiddenValue = getHiddenValue;
    }

    public void FireValueChanged()
    {
      if (isHidden()) return;
      innerDataSource.FireValueChanged();
    }

    public void ShowUserValidationResult()
    {
      if (isHidden()) return;
      innerDataSource.ShowUserValidationResult();
    }
  }
}
