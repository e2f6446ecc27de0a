/*
 * Event arguments pairing a value with a fresh ValidationResult that handlers can fill.
 */
using Mirivex.Clr.Standard;

namespace Mirivex.UICommon
{
  public class ObjectValidationEventArgs<T> : ObjectEventArgs<T>
  {
    public ValidationResult ValidationResult { get; private set; }

    public ObjectValidationEventArgs(T value) : base(value)
    {
      this.ValidationResult = new ValidationResult();
    }
  }
}
