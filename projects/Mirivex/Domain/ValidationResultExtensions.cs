/*
 * Removes each Warning item from a result's Items in place and keeps all other items.
 */
using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
  public static class ValidationResultExtensions
  {
    public static void DeleteWarnings(this ValidationResult vr)
    {
      vr.Items.RemoveAll(x => x.ErrorType == ValidationResult.ErrorType.Warning);
    }
  }
}
