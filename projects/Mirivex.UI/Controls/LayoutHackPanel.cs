using System.Drawing;
using DevExpress.XtraEditors;

namespace Mirivex.Controls
{
  /// <summary>
  /// Панель-прослойка для размещения редактора в ячейке раскладки: держит заданные
  /// минимальный и максимальный размеры, чтобы раскладка не растягивала редактор.
  /// </summary>
  public class LayoutHackPanel : PanelControl
  {
    public Size MinSize
    {
      get => MinimumSize;
      set => MinimumSize = value;
    }

    public Size MaxSize
    {
      get => MaximumSize;
      set => MaximumSize = value;
    }
  }
}
