/*
 * Grid input handler that refuses resizing from a row edge, unless the row handle equals
 * Int32.MinValue. Every other resize decision is left to the base handler.
 */
using DXVIEWINFO = DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Mirivex.Controls.DXGrid.DXGridCustomization
{
  internal class MirivexDXGridHandler : DevExpress.XtraGrid.Views.Grid.Handler.GridHandler
  {
    public MirivexDXGridHandler(DevExpress.XtraGrid.Views.Grid.GridView gridView) : base(gridView) { }

    protected override bool CanResizeObject(DXVIEWINFO.GridHitInfo hi)
    {
      if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowEdge && hi.RowHandle != System.Int32.MinValue)
      { return false; }

      return base.CanResizeObject(hi);
    }
  }
}
