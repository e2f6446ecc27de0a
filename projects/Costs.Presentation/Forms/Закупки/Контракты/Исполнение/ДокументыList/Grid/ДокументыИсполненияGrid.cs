/*
 * Shows execution documents of contracts in a DevExpress grid with a toolbar, and passes each
 * toolbar and menu click on as one of its own events, so the host form does the actual work. The
 * rows live in a List bound through SetItems. Most methods cast DataSource back to that list,
 * change it in place and then refresh the view. Init must supply the move-path function before
 * anyone right-clicks a data row, because the row context menu calls it. The status label under
 * the grid tracks how many rows pass the filter against the list's total size.
 */
using Costs.Controls;
using Costs.Presentation.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid
{
  internal partial class ДокументыИсполненияGrid : XtraUserControl
  {
    public event EventHandler ОткрытьClicked;
    public event EventHandler ОткрытьСписокДокументовClicked;
    public event EventHandler ДобавитьОплатуClicked;
    public event EventHandler ДобавитьПоставкуClicked;
    public event EventHandler ДобавитьНеустойкуClicked;
    public event EventHandler ДобавитьРасторжениеClicked;
    public event EventHandler ДобавитьСписаниеClicked;
    public event EventHandler ДобавитьПереплатаИВозвратПереплатыClicked;
    public event EventHandler ДобавитьПрекращениеОбязательствClicked;
    public event EventHandler ДобавитьКопиюClicked;
    public event EventHandler УдалитьClicked;
    public event EventHandler УдалитьНесколькоClicked;
    public event EventHandler ЗагрузитьClicked;
    public event EventHandler ОтправитьClicked;
    public event EventHandler SelectionChanged;
    public event EventHandler RowDoubleClicked;
    public event EventHandler<MoveДокументИсполненияEventArgs> MoveDocumentClicked;
    public event EventHandler<MoveДокументИсполненияEventArgs> MoveDocumentToNewClicked;
    public event ObjectHandler<string> StatExportClicked;

    /// <summary>
    /// Builds the grid's setup and reads or writes its serialized layout, through
    /// ConfigureFromSerializedConfig and GetSerializedConfig.
    /// </summary>
    GridController gridController;
    /// <summary>
    /// Set by Init. For a given row it returns (from, to) pairs, and each pair becomes one entry in
    /// the row menu's "Переместить в" submenu.
    /// </summary>
    Func<ДокументИсполненияRowViewModel, List<(ДокументИсполненияRowViewModel from, ДокументИсполненияRowViewModel to)>> getMovePaths;

    public ДокументыИсполненияGrid()
    {
      InitializeComponent();

      // The export manager fills the dropdown of the Excel button with further export formats and
      // reports statistics-related export clicks, which are passed on as StatExportClicked.
      var exportManager = new GridViewExportManager(gridView, barManager, barButtonItemExport);
      exportManager.StatExportClicked +=
        (_, e) => StatExportClicked.Invoke(this, e.Value);

      exportManager.FillExportMenu(true);

      GridViewTools.SetupGoodClipboardOptions(gridView);
      GridViewTools.SetupCopyCellOnly(gridView);

      // Each toolbar and popup button only raises the matching public event with this control as
      // sender. Nothing is handled here.
      barButtonItemОткрыть.ItemClick += (_, _) => ОткрытьClicked.InvokeHandler(this);
      barButtonItemОплата.ItemClick += (_, _) => ДобавитьОплатуClicked.InvokeHandler(this);
      barButtonItemПоставка.ItemClick += (_, _) => ДобавитьПоставкуClicked.InvokeHandler(this);
      barButtonItemНеустойка.ItemClick += (_, _) => ДобавитьНеустойкуClicked.InvokeHandler(this);
      barButtonItemРасторжение.ItemClick += (_, _) => ДобавитьРасторжениеClicked.InvokeHandler(this);
      barButtonItemСписание.ItemClick += (_, _) => ДобавитьСписаниеClicked.InvokeHandler(this);
      barButtonItemПереплатаИВозвратПереплаты.ItemClick += (_, _) => ДобавитьПереплатаИВозвратПереплатыClicked.InvokeHandler(this);
      barButtonItemПрекращениеОбязательств.ItemClick += (_, _) => ДобавитьПрекращениеОбязательствClicked.InvokeHandler(this);
      barButtonItemКопия.ItemClick += (_, _) => ДобавитьКопиюClicked.InvokeHandler(this);
      barButtonItemУдалить.ItemClick += (_, _) => УдалитьClicked.InvokeHandler(this);
      barButtonItemУдалитьНесколько2.ItemClick += (_, _) => УдалитьНесколькоClicked.InvokeHandler(this);
      barButtonItemИзЕис.ItemClick += (_, _) => ЗагрузитьClicked.InvokeHandler(this);
      barButtonItemВЕис.ItemClick += (_, _) => ОтправитьClicked.InvokeHandler(this);
      barButtonItemСписокДокументов.ItemClick += (_, _) => ОткрытьСписокДокументовClicked.InvokeHandler(this);

      gridView.PopupMenuShowing += GridView_PopupMenuShowing;
      gridView.FocusedRowChanged += (_, _) => SelectionChanged.InvokeHandler(this);

      // A double-click on a row is reported through RowDoubleClicked, so the host can open the
      // document.
      gridView.OnDoubleClickRow(() => RowDoubleClicked?.Invoke(this, EventArgs.Empty));
      gridView.RowCountChanged += GridView_RowCountChanged;

      gridController = new GridController(gridView);
      gridController.SetupGrid();

      // In design mode one sample penalty row is bound, so the grid has a row to draw.
      if (DesignMode)
      {
        gridControl.DataSource = new List<ДокументИсполненияRowViewModel>
        {
          new Неустойки.НеустойкаRowViewModel(new Domain.Контракты.ИнформацияОбИсполнении(), new Domain.Контракты.Исполнение.Неустойка(), true, "этап")
        };
      }

      // Groups are expanded at start so every document row shows without further clicks.
      gridView.ExpandAllGroups();

      toolTipController1.GetActiveObjectInfo += ToolTipController1_GetActiveObjectInfo;
    }


    /// <summary>
    /// Replaces a cell tooltip's text with the cell's value as a string. Tooltips that are not for
    /// a grid cell are left as they are, and a null cell value gives a null text.
    /// </summary>
    private void ToolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      if (e?.Info == null)
      {
        return;
      }

      var grid = e.Info.Object as GridToolTipInfo;
      var cellInfo = grid?.Object as DevExpress.XtraGrid.Views.Base.CellToolTipInfo;
      if (cellInfo == null)
      {
        return;
      }
      var value = gridView.GetRowCellValue(cellInfo.RowHandle, cellInfo.Column)?.ToString();
      e.Info.Text = value;
    }

    private void GridView_RowCountChanged(object sender, EventArgs e)
    {
      // The first number counts rows left after filtering, the second counts all items in the
      // bound list. For example, 10 items with a filter matching 3 shows "Показано 3 из 10".
      labelControlStatus.Text = string.Format("Показано {0} из {1}", gridView.DataRowCount, GetItemCount());
    }

    /// <summary>
    /// Must be called before the row context menu opens on a data row, since
    /// GridView_PopupMenuShowing calls getMovePaths directly.
    /// </summary>
    public void Init(Func<ДокументИсполненияRowViewModel, List<(ДокументИсполненияRowViewModel from, ДокументИсполненияRowViewModel to)>> getMovePaths)
    {
      this.getMovePaths = getMovePaths;
    }

    private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // Only the row menu is replaced. Column and group-panel menus keep their default content.
      if (e.MenuType != GridMenuType.Row)
      {
        return;
      }
      var menu = e.Menu;
      menu.Items.BeginUpdate();
      menu.Items.Clear(); //мы делаем свое абсолютно типовое меню, заменяя существующее
      // Open, Delete and Copy appear only while their toolbar buttons are enabled. Their menu
      // items call PerformClick, so they go through the same events as the toolbar.
      if (barButtonItemОткрыть.Enabled)
      {
        AddBarItem(barButtonItemОткрыть);
      }
      if (barButtonItemУдалить.Enabled)
      {
        AddBarItem(barButtonItemУдалить);
      }
      if (barButtonItemКопия.Enabled)
      {
        AddBarItem(barButtonItemКопия);
      }
      var dataRowHandle = e.HitInfo.RowHandle;
      // Group rows get no move submenu. Only a single data row can be moved.
      if (!gridView.IsGroupRow(dataRowHandle))
      {
        var row = (ДокументИсполненияRowViewModel)gridView.GetRow(dataRowHandle);
        var movePaths = getMovePaths(row);
        var moveSubMenu = new DXSubMenuItem("Переместить в")
        {
          BeginGroup = true
        };
        if (movePaths.Any())
        {
          foreach (var (from, to) in movePaths)
          {
            var menuItem = CreateИсполнениеMenuItem(from, to);
            moveSubMenu.Items.Add(menuItem);
          }
        }
        // Always present, so a document can be moved to new execution info even when getMovePaths
        // returns no pairs.
        var newDocs = new DXMenuItem("Новая информация об исполнении", (_, _) =>
          MoveDocumentToNewClicked?.Invoke(this, new MoveДокументИсполненияEventArgs
          {
            RowToMove = row
          }))
        {
          // A separator goes above this item only when path entries come before it.
          BeginGroup = movePaths.Any()
        };
        moveSubMenu.Items.Add(newDocs);
        menu.Items.Add(moveSubMenu);
      }
      menu.Items.EndUpdate();
      e.Allow = true;

      // Local helpers that add items to the menu being built, capturing the menu variable.
      void AddBarItem(BarItem barItem, bool beginGroup = false)
      {
        AddMenuItem(barItem.Caption, (_, _) => barItem.PerformClick(), barItem.Glyph, beginGroup);
      }
      void AddMenuItem(string caption, EventHandler click, Image icon, bool beginGroup = false)
      {
        var menuItem = new DXMenuItem(caption, click, icon)
        {
          BeginGroup = beginGroup
        };
        menu.Items.Add(menuItem);
      }
    }

    /// <summary>
    /// The caption comes from the target row's GetGroupMoveTitle. The click passes both the row to
    /// move and the target group's representative row.
    /// </summary>
    private DXMenuItem CreateИсполнениеMenuItem(ДокументИсполненияRowViewModel from, ДокументИсполненияRowViewModel to)
    {
      return new DXMenuItem(to.GetGroupMoveTitle(), (_, _) =>
        MoveDocumentClicked?.Invoke(this, new MoveДокументИсполненияEventArgs
        {
          RowToMove = from,
          GroupRepresentative = to
        }));
    }

    /// <summary>
    /// Returns the bound list itself, not a copy, so changes to it show in the grid after a
    /// refresh. When nothing is bound, a fresh empty list is returned.
    /// </summary>
    internal ICollection<ДокументИсполненияRowViewModel> GetItems()
    {
      return (List<ДокументИсполненияRowViewModel>)gridControl.DataSource
        ?? new List<ДокументИсполненияRowViewModel>();
    }

    /// <summary>
    /// DataRowCount counts every data row left after filtering, including rows in collapsed
    /// groups, and only data rows are kept. The result follows the current filter and sort order.
    /// </summary>
    internal ICollection<ДокументИсполненияRowViewModel> GetFilteredItems()
    {
      var filteredItems = Enumerable.Range(0, gridView.DataRowCount)
        .Where(rowHandle => gridView.IsDataRow(rowHandle))
        .Select(rowHandle => gridView.GetRow(rowHandle))
        .Cast<ДокументИсполненияRowViewModel>()
        .ToList();
      return filteredItems;
    }


    internal void SetItems(List<ДокументИсполненияRowViewModel> items)
    {
      // Focus is restored by visible position, not by document. If the 3rd visible row had focus,
      // the 3rd visible row of the new data gets focus, even if it is another document.
      var focusedRowHandle = gridView.FocusedRowHandle;
      var focusedVisibleIndex = gridView.GetVisibleIndex(focusedRowHandle);
      gridControl.DataSource = items;
      gridView.ExpandAllGroups();
      gridView.FocusedRowHandle = gridView.GetVisibleRowHandle(focusedVisibleIndex);
      // The document-list button is enabled only while there is at least one item.
      SetСписокДокументовEnabled(items.Any());
    }

    /// <summary>
    /// Re-reads the bound list into the view and sets the document-list button by whether that list
    /// exists and has items.
    /// </summary>
    internal void RefreshData()
    {
      gridView.RefreshData();
      var items = (List<ДокументИсполненияRowViewModel>)gridView.GridControl.DataSource;
      SetСписокДокументовEnabled(items?.Any() ?? false);
    }

    internal bool IsGroupRowFocused()
    {
      var focusedRowHandle = gridView.FocusedRowHandle;
      return gridView.IsGroupRow(focusedRowHandle);
    }

    /// <summary>
    /// Returns an empty sequence unless a group row has focus. Otherwise it takes the group's first
    /// data row and collects every item in the whole bound list, filtered out or not, whose
    /// ИнформацияОбИсполнении equals that row's.
    /// </summary>
    internal IEnumerable<ДокументИсполненияRowViewModel> GetRowsInFocusedGroup()
    {
      var focusedRowHandle = gridView.FocusedRowHandle;
      if (!gridView.IsGroupRow(focusedRowHandle))
      {
        return Enumerable.Empty<ДокументИсполненияRowViewModel>();
      }
      var dataRowHandle = gridView.GetDataRowHandleByGroupRowHandle(focusedRowHandle);
      var doc0 = (ДокументИсполненияRowViewModel)gridView.GetRow(dataRowHandle);
      var result = ((List<ДокументИсполненияRowViewModel>)gridView.GridControl.DataSource)
        .Where(x => x.ИнформацияОбИсполнении == doc0.ИнформацияОбИсполнении);
      return result.ToList();
    }

    internal void ConfigureFromSerializedConfig(string v)
    {
      gridController.ConfigureFromSerializedConfig(v);
    }

    internal string GetSerializedConfig()
    {
      return gridController.GetSerializedConfig();
    }

    /// <summary>
    /// For a focused group row this returns that group's first data row. It returns null when focus
    /// is on neither a group row nor a data row.
    /// </summary>
    internal ДокументИсполненияRowViewModel GetFocusedDataRow()
    {
      var rowHandle = gridView.FocusedRowHandle;
      if (gridView.IsGroupRow(rowHandle))
      {
        var dataRowHandle = gridView.GetDataRowHandleByGroupRowHandle(rowHandle);
        return (ДокументИсполненияRowViewModel)gridView.GetRow(dataRowHandle);
      }
      else if (gridView.IsDataRow(rowHandle))
      {
        return (ДокументИсполненияRowViewModel)gridView.GetRow(rowHandle);
      }
      return null;
    }

    /// <summary>
    /// Does nothing if the row is not in the bound list or its handle is not a data row. Otherwise
    /// it focuses the row and gives the grid input focus.
    /// </summary>
    internal void FocusRow(ДокументИсполненияRowViewModel row)
    {
      var items = (List<ДокументИсполненияRowViewModel>)gridView.GridControl.DataSource;
      var index = items.IndexOf(row);
      if (index < 0)
      {
        return;
      }
      var handle = gridView.GetRowHandle(index);
      if (gridView.IsDataRow(handle))
      {
        gridView.FocusedRowHandle = handle;
        gridControl.Select();
      }
    }

    /// <summary>
    /// The row visually after the one being removed is looked up before removal, because row
    /// handles and visible indexes shift once the list changes. After the refresh focus moves to
    /// that row, and FocusRow does nothing if it cannot find it in the list.
    /// </summary>
    internal bool RemoveDataRow(ДокументИсполненияRowViewModel row)
    {
      var items = (List<ДокументИсполненияRowViewModel>)gridView.GridControl.DataSource;
      var index = items.IndexOf(row);
      if (index < 0)
      {
        return false;
      }
      var rowHandle = gridView.GetRowHandle(index);
      var visibleIndex = gridView.GetVisibleIndex(rowHandle);
      var nextVisibleIndex = gridView.GetNextVisibleRow(visibleIndex);
      var nextRowHandle = gridView.GetVisibleRowHandle(nextVisibleIndex);
      var rowToFocus = (ДокументИсполненияRowViewModel)gridView.GetRow(nextRowHandle);
      if (!items.Remove(row))
      {
        return false;
      }
      gridView.RefreshData();
      FocusRow(rowToFocus);
      return true;
    }

    internal void EnableButtonОтправить(bool enable)
    {
      barButtonItemВЕис.Enabled = enable;
    }

    /// <summary>
    /// Also decides whether Open appears in the row context menu. The same holds for Delete and
    /// Copy below.
    /// </summary>
    internal void EnableButtonОткрыть(bool enable)
    {
      barButtonItemОткрыть.Enabled = enable;
    }

    internal void EnableButtonУдалить(bool enable)
    {
      barButtonItemУдалить.Enabled = enable;
    }

    internal void EnableButtonУдалитьНесколько(bool enable)
    {
      barButtonItemУдалитьНесколько2.Enabled = enable;
    }

    internal void EnableButtonКопия(bool enable)
    {
      barButtonItemКопия.Enabled = enable;
    }

    /// <summary>
    /// Counts the whole bound list, ignoring filters. Returns 0 when nothing is bound.
    /// </summary>
    internal int GetItemCount()
    {
      return ((List<ДокументИсполненияRowViewModel>)gridView.GridControl.DataSource)?.Count ?? 0;
    }

    internal void SetИсполнениеЕисЗагрузитьVisible(bool visible)
    {
      barButtonItemИзЕис.SetVisible(visible);
    }

    internal void SetСписокДокументовEnabled(bool enabled)
    {
      barButtonItemСписокДокументов.Enabled = enabled;
    }

    internal void SetИсполнениеЕисВыгрузитьVisible(bool visible)
    {
      barButtonItemВЕис.SetVisible(visible);
    }

    /// <summary>
    /// Keeps the edited row at the old one's position: a row at index 2 is removed and editedRow is
    /// inserted at index 2. The row must be in the list, because IndexOf otherwise gives -1 and
    /// Insert throws.
    /// </summary>
    internal void ReplaceItem(ДокументИсполненияRowViewModel row, ДокументИсполненияRowViewModel editedRow)
    {
      var items = (List<ДокументИсполненияRowViewModel>)gridView.GridControl.DataSource;
      var index = items.IndexOf(row);
      items.Remove(row);
      items.Insert(index, editedRow);
      RefreshData();
    }
  }
}
