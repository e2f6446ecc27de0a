using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;

namespace Mirivex.Controls.DXGrid
{
  /// <summary> Гиперлинк, множественный клик и обработчик клика
  /// Добавляемый функционал реализован в стиле декораторов - тянется за классом реализации
  /// Логика обработчика клика добавляется и реализуется на уровне вью и срабатывает только если ячейка гиперлинка - текущая фокусированая.
  /// </summary>
  public class RepositoryItemHyperLinkEditMultiselectClickable : RepositoryItemHyperLinkEdit, IMultiselectClickableRepositoryItem
  {
    /// <summary>
    /// A null or blank value formats to blank text, so no OpenLink event is raised. Otherwise the
    /// raw edit value is passed as the link.
    /// </summary>
    public void ExecuteEvent(object editValue, RowClickEventArgs clickArgs)
    {
      if (!string.IsNullOrWhiteSpace($"{editValue}"))
      { RaiseOpenLink(new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(editValue)); }
    }
  }
}
