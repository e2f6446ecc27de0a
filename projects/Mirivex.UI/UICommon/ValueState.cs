/*
 * Immutable value paired with a validity flag and an error message. Valid and the implicit
 * conversion give a valid state with a null message, while NotValid keeps the value alongside its
 * error.
 */
namespace Mirivex.UICommon
{
  public class ValueState<T>
  {
    public readonly T Value;
    public readonly bool IsValid;
    public readonly string ErrorMessage;

    private ValueState(bool valid, T value, string errorMessage)
    {
      IsValid = valid;
      ErrorMessage = errorMessage;
      Value = value;
    }

    public static ValueState<T> Valid(T value)
    {
      return new ValueState<T>(true, value, null);
    }

    public static ValueState<T> NotValid(string errorMessage, T value)
    {
      return new ValueState<T>(false, value, errorMessage);
    }


    public static implicit operator ValueState<T>(T value)
    {
      return new ValueState<T>(true, value, null);
    }
  }
}
