/*
 * Editor modes, each carrying a display text in its Description attribute, and the contract of a
 * modal editor view with OK and Cancel. The view raises click events, shows itself as a dialog in
 * a given mode, closes with a result, toggles its OK button and reports warnings or errors.
 */
using System;
using System.Windows.Forms;

namespace Mirivex.UICommon
{
  public enum EditorAddMode
  {
    [Mirivex.Clr.Standard.Description("Добавление")]
    Add,
    [Mirivex.Clr.Standard.Description("Копирование")]
    Copy
  }

  public enum EditorMode
  {
    [Mirivex.Clr.Standard.Description("Добавление")]
    Add,
    [Mirivex.Clr.Standard.Description("Редактирование")]
    Edit,
    [Mirivex.Clr.Standard.Description("Просмотр")]
    View
  }

  public interface IEditorViewOk : IView
  {
    event EventHandler OkClicked;
    event EventHandler CancelClicked;
    DialogResult ShowDialog();
    void CloseDialog(DialogResult dialogResult);
    bool OkEnabled { get; set; }

    void ShowEditor(EditorMode editorMode);
    bool IsContinueBecauseWarnings(string caption = "Предупреждения");

    void InformAboutErrors();
  }
}
