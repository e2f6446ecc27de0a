/*
 * Lookup organizer that imposes no structure: every item gets indent zero, and Sort keeps the
 * input order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.UICommon
{
  public class DummyLookupItemsOrganizer<T> : ILookupItemsOrganizer<T>
  {
    public int GetIndent(object obj) { return 0; }

    public List<T> Sort(IEnumerable<T> items)
    {
      return items.ToList();
    }
  }
}
