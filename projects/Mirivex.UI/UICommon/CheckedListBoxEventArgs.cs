/*
 * Event arguments carrying a count of checked items, fixed at construction.
 */
using System;

namespace Mirivex.UICommon
{
  public class CheckedListBoxEventArgs : EventArgs
  {

    public int ItemsChecked { get; private set; }

    public CheckedListBoxEventArgs(int itemsChecked)
    {
      ItemsChecked = itemsChecked;
    }
  }
}
