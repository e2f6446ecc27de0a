using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Mirivex.Controls.DXGrid.DXGridCustomization
{
  /// <summary>
  /// View info of the project's grid view; the registrator hands it out together with the
  /// project's painter and handler. It measures the view as the standard grid view info does.
  /// </summary>
  internal class MirivexDXGridViewInfo : GridViewInfo
  {
    public MirivexDXGridViewInfo(GridView view) : base(view)
    {
    }
  }
}
