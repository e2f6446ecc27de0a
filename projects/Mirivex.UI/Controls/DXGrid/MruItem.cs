/*
 * A recently used file name with the time MruManager orders by.
 */
using System;

namespace Mirivex.Controls.DXGrid
{
  public class MruItem
  {
    public string FileName { get; set; }

    public DateTime TimeStamp { get; set; }
  }
}
