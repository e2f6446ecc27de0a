/*
 * Turns a grid into a simplified report and runs its generation behind a wait form. The presenter
 * walks every grid row with AGПостроительУпрощенногоОтчетаHelper, which writes ordinary, group and
 * summary rows into one sheet whose leading column holds group captions and totals labels. The
 * finished report goes to the generator service while the view's borderless form is shown, and a
 * finally block hides the form. AGReportsFactory wires a presenter to a new view and a new
 * generator, and the view also offers message-box and save-file dialogs.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Excel;
using System.Drawing;
using System.IO;

namespace Mirivex.Controls
{
  #region Новый генератор отчетов
  /// <summary>
  /// Event data carrying the save path and error message; both Retry flags start false and can be
  /// set by whoever handles the event.
  /// </summary>
  internal class AGReportSaveErrorArg: EventArgs
  {
    public string SaveFilePath { get; set; }

    public string ErrorMessage { get; private set; }

    public bool RetryAllowed { get; set; }

    public bool Retry { get; set; }

    public AGReportSaveErrorArg(string saveFilePath, string errorMessage)
    {
      this.SaveFilePath = saveFilePath;
      this.ErrorMessage = errorMessage;
    }
  }

  internal class AGReportsFactory
  {
    public IAGГенерацияУпрощенногоОтчетаPresenter СоздатьГенерацияУпрощенногоОтчетаPresenter()
    {
      IAGГенераторУпрощенныхОтчетов сервис = new AGГенераторУпрощенныхОтчетов();
      return new AGГенерацияУпрощенногоОтчетаPresenter(new AGГенерацияОтчетаCommonView(), сервис);
    }
  }
  internal class AGГенераторУпрощенныхОтчетов: IAGГенераторУпрощенныхОтчетов
  {
    private readonly SimpleGeneratorService _generatorService;

    public AGГенераторУпрощенныхОтчетов()
    {
      this._generatorService = new SimpleGeneratorService(AnalyticsGridGlobalObjects.Log, AnalyticsGridGlobalObjects.ReportCreatorUi);
    }

    public event AGReportSaveErrorHandler OnReportSaveError
    {
      // Add and remove do nothing, so handlers attached to this event are not kept.
      add { }
      remove { }
    }

    public void СгенерироватьУпрощенныйОтчет(УпрощенныйОтчет отчет)
    {
      this._generatorService.Run(отчет);
    }
  }

  /// <summary>
  /// Форма, отображаемая во время генерации отчета
  /// </summary>
  internal class AGГенерацияОтчетаCommonView: Form, IAGГенерацияОтчетаCommonView
  {
    public AGГенерацияОтчетаCommonView()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Отображает форму
    /// </summary>
    public void НачаласьГенерацияОтчета()
    {
      // Refresh repaints at once, so the label shows before the presenter starts the generation on
      // this same thread.
      Show();
      this.Refresh();
    }

    /// <summary>
    /// Скрывает форму
    /// </summary>
    public void ЗакончиласьГенерацияОтчета()
    {
      Hide();
    }

    /// <summary>
    /// Возвращает выбранный вариант
    /// </summary>
    public AGВариантОбработкиОшибкиПриОткрытииОтчета ЗапроситьУПользователяВариантОбработкиОшибки()
    {
      // Only Yes maps to saving to a file; No gives the other option.
      return
        XtraMessageBox.Show(
          "Не удалось запустить приложение Excel, чтобы отобразить отчет.\n" +
          "Вы можете сохранить результат в файл и открыть его вручную.\n" +
          "Сохранить результат в файл?", "Ошибка генерации отчета",
          MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
        == DialogResult.Yes
          ? AGВариантОбработкиОшибкиПриОткрытииОтчета.СохранитьВФайл
          : AGВариантОбработкиОшибкиПриОткрытииОтчета.Забить;
    }

    /// <summary>
    /// Получает имя файла для сохранения от пользователя
    /// </summary>
    public bool ЗапроситьУПользователяИмяФайлРезультирующегоОтчета(string defaultPath, out string path)
    {
      // Directory, file name and extension all come from defaultPath. On OK the chosen name is
      // returned with true; otherwise path is null and the result is false.
      using (var dlg = new SaveFileDialog())
      {
        dlg.InitialDirectory = Path.GetDirectoryName(defaultPath);
        dlg.FileName = Path.GetFileName(defaultPath);
        dlg.DefaultExt = Path.GetExtension(defaultPath);
        dlg.Filter =
            "Электронные таблицы (*.xls)|*.xls"
          + "|Электронные таблицы (*.xlsx)|*.xlsx"
          + "|Все файлы (*.*)|*.*";
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          path = dlg.FileName;
          return true;
        }
      }
      path = null;
      return false;
    }

    public void ПредупреждениеПриГенерацииОтчета(string message)
    {
      XtraMessageBox.Show(message, "Обратите внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Label StateLabel;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    void InitializeComponent() {
      this.StateLabel = new System.Windows.Forms.Label();
      this.SuspendLayout();
      this.StateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.StateLabel.Location = new System.Drawing.Point(0,0);
      this.StateLabel.Name = "StateLabel";
      this.StateLabel.Size = new System.Drawing.Size(304,54);
      this.StateLabel.TabIndex = 0;
      this.StateLabel.Text = "Идет генерация отчета, пожалуйста, подождите...";
      this.StateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(304,54);
      this.ControlBox = false;
      this.Controls.Add(this.StateLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ГенерацияОтчетаCommonView";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Генерация отчета";
      this.TopMost = true;
      this.ResumeLayout(false);
    }
    #endregion
  }
  
  internal class AGГенерацияУпрощенногоОтчетаPresenter: IAGГенерацияУпрощенногоОтчетаPresenter
  {
    private readonly IAGГенерацияОтчетаCommonView _view;
    private readonly IAGГенераторУпрощенныхОтчетов _генераторОтчетов;

    public AGГенерацияУпрощенногоОтчетаPresenter(IAGГенерацияОтчетаCommonView view, IAGГенераторУпрощенныхОтчетов генераторОтчетов)
    {
      this._view = view;
      this._генераторОтчетов = генераторОтчетов;
    }

    public void ЗапуститьГенерациюОтчета(УпрощенныйОтчет отчет)
    {
      this._view.НачаласьГенерацияОтчета();
      // The finally block hides the wait form even when the generator throws; the exception still
      // reaches the caller.
      try
      {
        this._генераторОтчетов.СгенерироватьУпрощенныйОтчет(отчет);
      }
      finally
      {
        this._view.ЗакончиласьГенерацияОтчета();
      }
    }

    public void ЗапуститьГенерациюОтчета(IGrid grid, string caption)
    {
      // The helper builds its sheet and header in its constructor. Each row's Accept then calls
      // the matching Visit method, appending rows in grid order.
      var helper = new AGПостроительУпрощенногоОтчетаHelper(grid, caption);
      foreach (var row in grid.Rows)
      {
        row.Accept(helper);
      }
      ЗапуститьГенерациюОтчета(helper.Result);
    }
  }
  
  #region Вспомогатнльные сервисы скрипта построения упрощенного отчета
  internal class AGПостроительУпрощенногоОтчетаHelper: IGridVisitor
  {
    /// <summary>
    /// Класс-вычислитль того, что поля первой колонки в строках итогов пустые (то есть туда можно класть
    /// надпись 'Итого по...') 
    /// </summary>
    private class FirstColumnInSummaryIsEmptyCalculator: IGridVisitor
    {
      /// <summary>
      /// Starts true and only turns false: any summary row whose first value is non-null, even an
      /// empty string, clears it.
      /// </summary>
      private bool _can = true;

      public bool Result()
      {
        return this._can;
      }

      public void VisitOrdinaryRow(IGridRow row)
      {
      }

      public void VisitGroupRow(IGridGroupRow row)
      {
      }

      public void VisitSummaryRow(IGridSummaryRow row)
      {
        if (row.Values.Count > 0 && ((row.Values[0] != null) || (!string.IsNullOrEmpty(row.Values[0] as string))))
        {
          _can = false;
        }
      }
    }

    public УпрощенныйОтчет Result
    {
      get { return this._отчет; }
    }
    private readonly УпрощенныйОтчет _отчет;
    private readonly ЛистУпрощенногоОтчета _лист;
    private readonly IGrid _grid;
    private readonly bool _addSummaryPrefix;

    public AGПостроительУпрощенногоОтчетаHelper(IGrid grid, string caption)
    {
      this._отчет = new УпрощенныйОтчет(caption);
      // One extra leading column holds group captions and summary labels: a grid with 3 columns
      // gives a sheet of 4, with grid column 0 at sheet column 1.
      this._лист = this._отчет.ДобавитьЛист(caption, Math.Max(grid.ColumnsCount + 1, 1));
      this._grid = grid;
      // Needs a full pass over all rows before the header is added, because one decision covers
      // every summary row.
      this._addSummaryPrefix = CanAddSummaryString(grid);

      ДобавитьЗаголовок(1);
    }

    public void VisitOrdinaryRow(IGridRow row)
    {
      if (this._grid.ColumnsCount > 0)
      {
        ДобавитьСтроку(row, 1);
      }
    }

    public void VisitGroupRow(IGridGroupRow row)
    {
      // Group rows use shift 0, so their values start in the leading column, and the row is typed
      // as a heading.
      var строка = ДобавитьСтроку(row, 0);
      строка.ТипСтроки = ТипСтрокиУпрощенногоОтчета.Заголовок;
    }

    public void VisitSummaryRow(IGridSummaryRow row)
    {
      if (_grid.ColumnsCount > 0)
      {
        var строка = ДобавитьСтроку(row, 1);
        строка.ТипСтроки = ТипСтрокиУпрощенногоОтчета.ЗаголовокАгрегата;
        // Set only when every summary row's first value is null, as found by CanAddSummaryString;
        // with group value 'A' the label reads Итого по 'A'.
        if (this._addSummaryPrefix)
        {
          if (!String.IsNullOrEmpty(row.GroupValue))
            строка[0] = String.Format("Итого по '{0}'", row.GroupValue);
          else
            строка[0] = "Итого";
        }
      }
    }
    private void ДобавитьЗаголовок(int shift)
    {
      var заголовок = this._лист.ДобавитьЗаголовок();
      // The leading shift columns get autosize turned off; each grid column's name and format then
      // go to column shift+i.
      for (var i = 0; i < shift; i++)
      {
        заголовок.SetAutosize(i, false);
      }
      for (var i = 0; i < this._grid.ColumnsCount; i++)
      {
        ((СтрокаУпрощенногоОтчета)заголовок)[shift + i] = this._grid.Columns[i].Name;
        switch (this._grid.Columns[i].Format)
        {
          case GridColumnFormat.Integer:
            заголовок.SetFormat(shift + i, ТипСтолбцаУпрощенногоОтчета.Integer);
            break;
          case GridColumnFormat.SpaceSeparatedDecimal2:
            заголовок.SetFormat(shift + i, ТипСтолбцаУпрощенногоОтчета.SpaceSeparatedDecimal2);
            break;
          case GridColumnFormat.Custom:
            заголовок.SetFormat(shift + i, ТипСтолбцаУпрощенногоОтчета.Generic);
            break;
          case GridColumnFormat.ShortDate:
            заголовок.SetFormat(shift + i, ТипСтолбцаУпрощенногоОтчета.ShortDate);
            break;
          default:
            // A grid format without a mapping here stops the report with an exception, so a new
            // GridColumnFormat value needs its own case.
            throw new ApplicationException("Unsupported column format. Add case label for mapping");
        }
      }
    }

    private СтрокаУпрощенногоОтчета ДобавитьСтроку(IGridRow row, int shift)
    {
      var отчетнаяСтрока = this._лист.ДобавитьСтроку();
      // Copies at most as many values as the report row has columns, starting at column shift.
      for (var i = 0; i < Math.Min(row.Values.Count, отчетнаяСтрока.ColumnCount); i++)
      {
        отчетнаяСтрока[shift + i] = row.Values[i];
      }
      // The indent is one less than the row's Ident and never below zero: Ident 3 gives 2, and
      // Ident 0 or 1 gives 0.
      отчетнаяСтрока.Отступ = row.Ident >= 1 ? row.Ident - 1 : 0;
      return отчетнаяСтрока;
    }

    private static bool CanAddSummaryString(IGrid grid)
    {
      // Visits every row; only summary rows change the result.
      var calc = new FirstColumnInSummaryIsEmptyCalculator();
      foreach (var item in grid.Rows)
      {
        item.Accept(calc);
      }
      return calc.Result();
    }
  }
  #endregion
  #endregion
}
