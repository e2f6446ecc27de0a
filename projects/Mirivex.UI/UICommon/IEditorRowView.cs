/*
 * Contract of an inline row editor that reports finishing and cancelling edits and shows errors or
 * warnings.
 */
using System;

namespace Mirivex.UICommon
{
  public interface IEditorRowView
  {

    event EventHandler<RowEditFinishing> EditFinishing;

    event EventHandler Canceled;

    void ShowErrors(string errorMessage);

    bool AcceptSkipWarnings(string warningsMessage);

  }
}
