/*
 * Event arguments carrying a selected index, set once in the constructor.
 */
using System;

namespace Mirivex.UICommon
{
  public class ComboBoxSelectedEventArgs : EventArgs
  {

    public int SelectedIndex { get; private set; }

    public ComboBoxSelectedEventArgs(int selectedIndex)
    {
      SelectedIndex = selectedIndex;
    }
  }
}
