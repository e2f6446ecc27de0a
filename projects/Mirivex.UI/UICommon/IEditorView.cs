using Mirivex.Clr.Standard;

namespace Mirivex.UICommon
{
  /// <summary>
  /// A full editor dialog that adds mode-specific display and user prompts to the OK/Cancel
  /// contract.
  /// </summary>
  public interface IEditorView : IEditorViewOk
  {
    /// <summary>
    /// Показать диалог
    /// </summary>
    void ShowEditor(EditorMode editorMode, string openedEntityDescription);

    /// <summary>
    /// Информировать об открытом на редактировании другим пользователем
    /// </summary>
    void ИнформироватьОЗанятостиСущностиДругимПользователем();

    /// <summary>
    /// Tells the user the entity has been deleted.
    /// </summary>
    void ИнформироватьОТомЧтоСущностьУдалена();

    /// <summary>
    /// Returns true when the user agrees to leave without saving. customText replaces the default
    /// prompt.
    /// </summary>
    bool ПодтвердитьВыходБезСохраненияИзменений(string customText = null);

    void SetWaitMode(bool waiting);

    void ShowInfo(string infoMessage);

  }
}
