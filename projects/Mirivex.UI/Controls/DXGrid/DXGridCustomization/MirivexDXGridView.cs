/*
 * A GridView subclass with Excel export that first runs the target path through
 * ReportOutputFileCreator. It routes focused display text, the end of row sizing and row clicks to
 * MirivexDXGridViewCommon. Each base implementation is passed in as a delegate, so the shared code
 * can fall back to the default behavior.
 */
using System;
using Costs.Controls.DXGrid.DXGridCustomization;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;
using Mirivex.Domain.Отчеты.Common;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Controls.DXGrid.DXGridCustomization
{
  public class MirivexDXGridView : GridView
  {
    public string ExportToXls(string outputFilePath, ILog log, IReportCreatorUi reportCreatorUi)
    {
      // CreateOutputFile may return null, and then nothing is written and null is returned.
      // Otherwise the file is written to the returned path, which need not equal the requested
      // one, and that path is returned.
      var outputFilePathChecked = ReportOutputFileCreator.CreateOutputFile(outputFilePath, reportCreatorUi, log);
      if (outputFilePathChecked == null)
      {
        return null;
      }
      base.ExportToXls(outputFilePathChecked);
      return outputFilePathChecked;
    }

    public string ExportToXlsx(string outputFilePath, ILog log, IReportCreatorUi reportCreatorUi)
    {
      // The same path check applies here as for the xls export.
      var outputFilePathChecked = ReportOutputFileCreator.CreateOutputFile(outputFilePath, reportCreatorUi, log);
      if (outputFilePathChecked == null)
      {
        return null;
      }

      base.ExportToXlsx(outputFilePathChecked);
      return outputFilePathChecked;
    }

    #region Public methods

    public override string GetFocusedDisplayText()
    {
      // Сопоставлять установленный реальный и сторонний формат ячейки, заменять сторонний на реальный.
      // Исключение: нечисловые типы в сторонних форматах отражают разменность и коды сущности,
      // которые не хочется потерять из-за правила приоритетности реального формата
      Func<string> standardFunc = () => base.GetFocusedDisplayText();
      return MirivexDXGridViewCommon.GetFocusedDisplayText(this, standardFunc);
    }
    #endregion

    #region Overrided methods

    protected override void EndRowSizing()
    {
      // The view info and painter are passed along because they are protected members that the
      // shared helper cannot reach otherwise.
      MirivexDXGridViewCommon.EndRowSizing(this, this.ViewInfo, this.Painter);
    }

    protected override void RaiseRowClick(RowClickEventArgs e)
    {
      Action<RowClickEventArgs> standardRowClickAction = eArgs => base.RaiseRowClick(eArgs);
      MirivexDXGridViewCommon.RaiseRowClick(this, e, standardRowClickAction);
    }
    #endregion
  }
}
