/*
 * Abstraction over a checked list box: items are cleared and added, checked ones are read back as
 * T, and changes are reported through ItemCheck.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.UICommon
{
  public interface ICheckedListBoxWrapper<T>
  {
    event EventHandler<CheckedListBoxEventArgs> ItemCheck;

    int ItemsChecked { set; get; }

    IEnumerable<T> Checked { get; }

    void Clear();

    void Add(object entity);

    void ShowError(string message);
  }
}
