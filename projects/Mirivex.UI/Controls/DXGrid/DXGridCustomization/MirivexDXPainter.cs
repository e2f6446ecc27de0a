using System.Drawing;
using DXVIEWINFO = DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Mirivex.Controls.DXGrid.DXGridCustomization
{
  internal class MirivexDXPainter : DevExpress.XtraGrid.Views.Grid.Drawing.GridPainter
  {
    public MirivexDXPainter(DevExpress.XtraGrid.Views.Grid.GridView view) : base(view) { }

    protected override void DrawRows(DevExpress.XtraGrid.Views.Grid.Drawing.GridViewDrawArgs e)
    {
      // A null argument skips drawing the rows entirely, not just the extra lines.
      if (e == null) { return; }

      base.DrawRows(e);

      // Runs after the rows are drawn, so the lines are painted over the empty area below the last
      // row.
      this.DrawEmptyAreaLines(e);
    }

    /// <summary>
    /// Отображает линии столбцов в пустой области в конце таблицы
    /// </summary>
    private void DrawEmptyAreaLines(DevExpress.XtraGrid.Views.Grid.Drawing.GridViewDrawArgs e)
    {
      DXVIEWINFO.GridViewRects rects = e.ViewInfo.ViewRects;

      Rectangle emptyRows = rects.EmptyRows;
      if (emptyRows.IsEmpty) { return; }

      // выбираем из сборника палитр светлое перо
      Pen columnBorderColorPen = SystemPens.ControlLight;

      // отображаем линии слева-справа от столбцов таблицы
      if (View.OptionsView.ShowVerticalLines == DevExpress.Utils.DefaultBoolean.True)
      {
        foreach (var colArg in e.ViewInfo.ColumnsInfo)
        {
          // The line goes on the column's last pixel. A column spanning x 0 to 100 gets its line
          // at x = 99.
          var rightSideX = colArg.Bounds.Right - 1;

          if (ConditionToDraw(rightSideX, rects, colArg))
          {
            e.Graphics.DrawLine(columnBorderColorPen, rightSideX, emptyRows.Top, rightSideX, emptyRows.Bottom);
          }
        }
        // The fixed-right area gets its own left border, one pixel before the area starts.
        if (!rects.FixedRight.IsEmpty)
        {
          e.Graphics.DrawLine(columnBorderColorPen, rects.FixedRight.Left - 1, emptyRows.Top, rects.FixedRight.Left - 1, emptyRows.Bottom);  // левая линия фиксированной области
        }
      }
    }

    /// <summary>
    ///  границы отображаются только
    ///  1. для фикс. столбцов или
    ///  2. если столбец не попадает ни на фикс. справа ни на фикс. слева
    /// </summary>
    private static bool ConditionToDraw(int rightSide, DXVIEWINFO.GridViewRects rects, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs column)
    {
      // && binds before ||. A fixed column is always drawn. A scrolled column is drawn only if its
      // right edge clears both fixed areas.
      const int EXISTING_BORDER_WIDTH = 3;  // толщина линии текущей границы
      // проверяем не фиксированный ли столбец
      bool isFixed = column.Column != null && column.Column.Fixed != DevExpress.XtraGrid.Columns.FixedStyle.None;
      // проверяем не попадает ли столбец под фиксированную область
      bool notUnderFixedDomain = rects.FixedLeft.IsEmpty || rightSide > rects.FixedLeft.Right;  // не попадает на фикс. слева
      // The 3-pixel margin keeps lines off the fixed-right border. With FixedRight.Left = 500,
      // only edges at x < 497 pass.
      bool notUnderFixedRightDomain = rects.FixedRight.IsEmpty || rightSide < rects.FixedRight.Left - EXISTING_BORDER_WIDTH; // не попадает на фикс. справа
      return isFixed || notUnderFixedDomain && notUnderFixedRightDomain;
    }
  }
}
