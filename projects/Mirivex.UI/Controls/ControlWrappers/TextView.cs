/*
 * Gives Text get and set over any WinForms Control, and exposes the control itself for code that
 * needs it.
 */
using System;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
  internal class TextView
  {
    private Control text;

    public TextView(Control text)
    {
      this.text = text;
    }

    public event EventHandler TextChanged;

    public string Text
    {
      get { return text.Text; }
      set { text.Text = value; }
    }

    public Control TextControl => text;
  }
}
