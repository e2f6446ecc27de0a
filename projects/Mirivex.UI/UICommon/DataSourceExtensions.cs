/*
 * Lets one action run whenever a data source either reports a value change or has its value set.
 */
using System;

namespace Mirivex.UICommon
{
  public static partial class DataSourceExtensions
  {
    public static void BindVallueSetAndValueChange<T>(this IDataSource<T> sd, Action act)
    {
      sd.ValueChanged += (a, e) => { act(); };
      sd.ValueSet += (a, e) => { act(); };
    }
  }
}
