/*
 * Date data source that shifts values by an offset. Writes add the offset returned by writeOffset
 * before calling the setter, and reads subtract it from the getter's result. So a written value
 * reads back unchanged as long as the offset stays the same. The offset function is called on
 * every access, not captured once. Null dates and a zero offset pass through unchanged.
 */
using System;

namespace Mirivex.UICommon
{
  public class TimeOffsetDataSource : IDataSource<DateTime?>
  {
    private readonly Func<TimeSpan> writeOffset;
    private readonly Func<DateTime?> getter;
    private readonly Action<DateTime?> setter;

    /// <summary>
    /// Without a setter, every write throws InvalidOperationException before ValueSet can be
    /// raised.
    /// </summary>
    public TimeOffsetDataSource(Func<TimeSpan> writeOffset, Func<DateTime?> getter) :
      this(writeOffset, getter, (x) => { throw new InvalidOperationException(); })
    {

    }

    public TimeOffsetDataSource(Func<TimeSpan> writeOffset, Func<DateTime?> getter, Action<DateTime?> setter)
    {
      this.writeOffset = writeOffset ?? throw new ArgumentNullException(nameof(writeOffset));
      this.getter = getter ?? throw new ArgumentNullException(nameof(getter));
      this.setter = setter ?? throw new ArgumentNullException(nameof(setter));
    }

    public DateTime? Value
    {
      get
      {
        return ApplyReadOffset(getter());
      }
      set
      {
        setter?.Invoke(ApplyWriteOffset(value));
        FireValueSet();
      }
    }

    public event ValueActionHandler<DateTime?> ValueChanged;
    public event EventHandler ValueSet;
    public bool IsValid => true;

    public void FireValueChanged()
    {
      ValueChanged?.Invoke(this, Value);
    }

    public void FireValueSet()
    {
      ValueSet?.Invoke(this, EventArgs.Empty);
    }

    public void ResetToDefault()
    {
      
    }

    public void ShowUserValidationResult()
    {
      
    }

    private DateTime? ApplyOffset(TimeSpan offset, DateTime? v)
    {
      if (!v.HasValue)
        return v;

      if (offset == TimeSpan.Zero)
        return v;

      return v.Value.Add(offset);
    }

    private DateTime? ApplyReadOffset(DateTime? v)
    {
      // Example: with an offset of +3 hours, a stored 12:00 reads as 09:00, and writing 09:00
      // stores 12:00.
      return ApplyOffset(-writeOffset(), v);
    }

    private DateTime? ApplyWriteOffset(DateTime? v)
    {
      return ApplyOffset(writeOffset(), v);
    }
  }
}
