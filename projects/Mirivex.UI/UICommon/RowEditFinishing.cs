/*
 * Event arguments through which handlers may reject a row edit; it starts valid with empty error
 * text.
 */
using System;

namespace Mirivex.UICommon
{
  public class RowEditFinishing : EventArgs
  {
    public bool Valid { get; set; }
    public string ErrorText { get; set; }

    public RowEditFinishing()
    {
      Valid = true;
      ErrorText = "";
    }
  }
}
