/*
 * Abstraction over a lookup combo box that is filled with display strings and addressed by index.
 * It offers cancellable validation of changes and error display.
 */
using System;
using System.ComponentModel;

namespace Mirivex.UICommon
{
  public interface IComboBoxLookupWrapper
  {
    event EventHandler<ComboBoxSelectedEventArgs> SelectedIndexChanged;

    int SelectedIndex { set; get; }

    event EventHandler<CancelEventArgs> ValidatingChanges;

    void Clear();

    void Add(string entityText);

    void ShowError(string message);
  }
}
