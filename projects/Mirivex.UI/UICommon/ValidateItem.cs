/*
 * Wraps a check of a value that returns a CheckResult. The boolean and message-returning forms are
 * turned into that single checker at construction.
 */
using Mirivex.Clr;

namespace Mirivex.UICommon
{
  public class ValidateItem<T>
  {
    private System.Func<T, CheckResult> checker;

    public CheckResult Validate(T value)
    {
      return this.checker(value);
    }

    public ValidateItem(System.Func<T, bool> isValid, string errorMessage)
      :
      this(x=> isValid(x) ? CheckResult.Success() : CheckResult.Fail(errorMessage))
    {
    }

    public ValidateItem(System.Func<T, string> getErrorMessage)
      :
      this(x =>
      {
        var message = getErrorMessage(x);
        // Both null and empty messages count as success; any other text becomes the failure
        // message.
        if (string.IsNullOrEmpty(message))
        {
          return CheckResult.Success();
        }
        else
        {
          return CheckResult.Fail(message);
        }
      })
    {
    }

    public ValidateItem(System.Func<T, CheckResult> checker)
    {
      this.checker = checker;
    }
  }
}
