/*
 * The registrator that MirivexDXGridControl installs in place of the stock "GridView" entry. For
 * each view it builds the Mirivex view info, painter and handler. The view info and handler
 * receive the view through "as", so a non-GridView view gives them null. The painter uses a direct
 * cast, which throws for such a view.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace Mirivex.Controls.DXGrid.DXGridCustomization
{
  using BaseView = DevExpress.XtraGrid.Views.Base.BaseView;
  internal class MirivexGridInfoRegistrator : GridInfoRegistrator
  {
    public override BaseViewInfo CreateViewInfo(BaseView view)
    {
      return new MirivexDXGridViewInfo(view as GridView);
    }

    public override BaseViewPainter CreatePainter(BaseView view)
    {
      return new MirivexDXPainter((GridView)view);
    }

    public override BaseViewHandler CreateHandler(BaseView view)
    {
      return new MirivexDXGridHandler(view as GridView);
    }
  }
}
