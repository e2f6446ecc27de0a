/*
 * Orders nullable struct values by comparing the strings from their GetDescription extension with
 * the default string comparer, and puts null after every non-null value.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr.Standard;

namespace Mirivex.Controls.ControlWrappers
{
  public class AlphabeticalComparer<T> : IComparer<Nullable<T>> where T : struct
  {
    public int Compare(T? x, T? y)
    {
      if (Equals(x, y)) { return 0; }

      if (x == null) { return 1; }

      if (y == null) { return -1; }

      return Comparer<string>.Default.Compare(x.Value.GetDescription(), y.Value.GetDescription());
    }


  }
}
