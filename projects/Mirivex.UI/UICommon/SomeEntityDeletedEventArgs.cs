/*
 * Carries the integer id of a deleted entity; no member uses T.
 */
using Mirivex.Domain;

namespace Mirivex.UICommon
{
  public class SomeEntityDeletedEventArgs<T> where T : class
  {
    public int EntityId { get; set; }
  }
}
