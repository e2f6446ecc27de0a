// Stands in for DevExpress WinForms (DevExpress.XtraGrid registrators, localizer, banded/layout views, xlsx export
// of a grid view through NPOI), written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.SS.UserModel;

namespace DevExpress.XtraGrid.Registrator
{
    public class BaseInfoRegistrator
    {
        public virtual string ViewName => "BaseView";
        public virtual BaseView CreateView(GridControl grid) => new GridView(grid);
        public virtual Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(BaseView view) => new Views.Grid.ViewInfo.GridViewInfo(view as GridView);
        public virtual BaseViewPainter CreatePainter(BaseView view) => new Views.Grid.Drawing.GridPainter(view as GridView);
        public virtual Views.Base.Handler.BaseViewHandler CreateHandler(BaseView view) => new Views.Grid.Handler.GridHandler(view as GridView);
    }
    public class GridInfoRegistrator : BaseInfoRegistrator { public override string ViewName => "GridView"; }
    public class InfoCollection : CollectionBase
    {
        public BaseInfoRegistrator this[int i] => (BaseInfoRegistrator)List[i];
        public BaseInfoRegistrator this[string viewName] { get { foreach (BaseInfoRegistrator r in List) if (r.ViewName == viewName) return r; return null; } }
        public int Add(BaseInfoRegistrator r) => List.Add(r);
        public void Remove(BaseInfoRegistrator r) { if (r != null && List.Contains(r)) List.Remove(r); }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FindControlFindButton, FindControlClearButton, FindNullPrompt, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup, MenuColumnColumnCustomization, MenuColumnBestFit, MenuColumnFilterEditor, MenuColumnBestFitAllColumns, MenuColumnRemoveColumn, MenuColumnShowColumn, MenuGroupPanelShow, MenuGroupPanelHide, MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, MenuColumnFindFilterShow, MenuColumnFindFilterHide, MenuColumnAutoFilterRowShow, MenuColumnAutoFilterRowHide, MenuColumnClearFilter, MenuColumnGroupBox, MenuFooterSum, MenuFooterMin, MenuFooterMax, MenuFooterCount, MenuFooterAverage, MenuFooterNone, GridGroupPanelText, GridNewRowText, GridOutlookIntervals, FilterPanelCustomizeButton, PopupFilterAll, PopupFilterCustom, PopupFilterBlanks, PopupFilterNonBlanks, CustomizationCaption, CustomizationColumns, CustomizationBands, ColumnViewExceptionMessage, CheckboxSelectorColumnCaption, EditFormCancelButton, EditFormUpdateButton, EditFormSaveMessage, EditFormCancelMessage, EditFormCaption, MenuColumnFilterMode, MenuColumnFilterModeValue, MenuColumnFilterModeDisplayText, FindControlCloseButton, MenuColumnFormatConditions, DataErrorText, MenuColumnGroupSummarySortFormat }
    public class GridLocalizer
    {
        private static GridLocalizer active = new GridLocalizer();
        public static GridLocalizer Active { get => active; set => active = value ?? new GridLocalizer(); }
        public virtual string Language => "English";
        /// <summary>
        /// Returns the enum member's name as the text, such as "MenuColumnSortAscending"; the
        /// DevExpress localizer returns readable English captions for these ids instead.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id) => id.ToString();
        public static GridLocalizer CreateDefaultLocalizer() => new GridLocalizer();
    }
    public class GridResLocalizer : GridLocalizer { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        public GridBand() { }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int RowCount { get; set; } = 1;
        public object Tag { get; set; }
        public Columns.FixedStyle Fixed { get; set; }
        public Utils.AppearanceObject AppearanceHeader { get; } = new Utils.AppearanceObject();
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
        public GridBandCollection Children { get; } = new GridBandCollection();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
    }
    public class OptionsBand { public bool AllowMove { get; set; } = true; public bool AllowSize { get; set; } = true; public bool ShowCaption { get; set; } = true; public bool AllowHotTrack { get; set; } = true; public bool FixedWidth { get; set; } }
    public class GridBandCollection : CollectionBase
    {
        public GridBand this[int i] => (GridBand)List[i];
        public int Add(GridBand b) => List.Add(b);
        public GridBand AddBand(string caption) { var b = new GridBand { Caption = caption }; List.Add(b); return b; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) List.Add(b); }
    }
    public class GridBandColumnCollection : CollectionBase
    {
        public BandedGridColumn this[int i] => (BandedGridColumn)List[i];
        public int Add(BandedGridColumn c) => List.Add(c);
    }
    public class BandedGridColumn : GridColumn
    {
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
        public int RowCount { get; set; } = 1;
        public bool AutoFillDown { get; set; }
        public int ColVIndex { get; set; }
    }
    public class BandedGridView : GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public BandedGridOptionsView OptionsViewBanded { get; } = new BandedGridOptionsView();
        public int BandPanelRowHeight { get; set; }
    }
    public class BandedGridOptionsView { public bool ShowBands { get; set; } = true; }
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }
        public AdvBandedGridView(GridControl grid) : base(grid) { }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum FieldTextAlignMode { AlignInGroups, AlignGlobal, CustomSize, AutoSize }
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    /// <summary>Card view stand-in: shows its rows as a table like a grid view.</summary>
    public class LayoutView : GridView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : base(grid) { }
        public LayoutViewCard TemplateCard { get; set; }
        public new LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public new LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
        public new LayoutViewOptionsCustomization OptionsCustomization { get; } = new LayoutViewOptionsCustomization();
        public XtraLayout.LayoutControlGroup HiddenItems { get; } = new XtraLayout.LayoutControlGroup();
        public Size CardMinSize { get; set; }
        public string CardCaptionFormat { get; set; }
        public int CardHorzInterval { get; set; }
        public int CardVertInterval { get; set; }
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();
        /// <summary>
        /// This stub never raises this event, unlike the DevExpress layout view, which raises it
        /// when it draws a field caption, so handlers attached here never run.
        /// </summary>
        public event EventHandler CustomFieldCaptionImage;
    }
    public class LayoutViewOptionsView { public LayoutViewMode ViewMode { get; set; } public LayoutCardArrangeRule CardArrangeRule { get; set; } public bool ShowCardCaption { get; set; } = true; public bool ShowCardExpandButton { get; set; } = true; public bool ShowHeaderPanel { get; set; } = true; public bool ShowFieldHints { get; set; } public bool ShowCardFieldBorders { get; set; } public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; } }
    public class LayoutViewOptionsMultiRecordMode { public bool StretchCardToViewWidth { get; set; } public bool StretchCardToViewHeight { get; set; } }
    public class LayoutViewOptionsBehavior { public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; } public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; } public DevExpress.XtraGrid.Views.Base.ScrollVisibility ScrollVisibility { get; set; } public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowExpandCollapse { get; set; } = true; public bool AutoFocusCardOnScrolling { get; set; } public bool AllowRuntimeCustomization { get; set; } = true; }
    public class LayoutViewOptionsItemText { public FieldTextAlignMode TextToControlDistance { get; set; } public FieldTextAlignMode AlignMode { get; set; } }
    public class LayoutViewOptionsCustomization { public bool AllowFilter { get; set; } public bool AllowSort { get; set; } = true; public bool ShowGroupCardCaptions { get; set; } }
    public class LayoutViewCard : XtraLayout.LayoutControlGroup { public DevExpress.Utils.GroupElementLocation HeaderButtonsLocation { get; set; } public bool ExpandButtonLocation { get; set; } }
    public class LayoutViewField : XtraLayout.LayoutControlItem { public string ColumnName { get; set; } public int EditorPreferredWidth { get; set; } }
}
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Views.Printing { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraGrid.BindingManager { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraGrid.Export { public static class DxNamespacePlaceholder { } }

namespace DevExpress.XtraGrid
{
    /// <summary>Writes the shown rows and visible columns of a view to an Excel file with NPOI.</summary>
    internal static class GridExport
    {
        /// <summary>
        /// Unlike the DevExpress grid export, this writes only a bold caption row and one row per
        /// shown handle, without the view's appearances, grouping or summaries. Numbers and dates
        /// become native cells only when the column has no non-text editor and no format string.
        /// Dates are the exception: a format string on its own does not turn them into text. For
        /// example, an int cell with DisplayFormat "n2" is written as its display text, not as a
        /// number.
        /// </summary>
        public static void Export(ColumnView view, string path, bool xlsx)
        {
            IWorkbook wb = xlsx ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = wb.CreateSheet("Sheet");
            var cols = view.VisibleColumns.ToList();
            var headerStyle = wb.CreateCellStyle();
            var bold = wb.CreateFont(); bold.IsBold = true; headerStyle.SetFont(bold);
            var dateStyle = wb.CreateCellStyle();
            dateStyle.DataFormat = wb.CreateDataFormat().GetFormat("dd.mm.yyyy");
            var header = sheet.CreateRow(0);
            for (int c = 0; c < cols.Count; c++) { var cell = header.CreateCell(c); cell.SetCellValue(cols[c].GetCaption()); cell.CellStyle = headerStyle; }
            int r = 1;
            foreach (var h in view.ShownHandles)
            {
                var row = sheet.CreateRow(r++);
                for (int c = 0; c < cols.Count; c++)
                {
                    var cell = row.CreateCell(c);
                    var value = view.GetRowCellValue(h, cols[c]);
                    var text = view.GetRowCellDisplayText(h, cols[c]);
                    var edit = cols[c].ColumnEdit;
                    bool customText = edit != null && !(edit is XtraEditors.Repository.RepositoryItemTextEdit) || !string.IsNullOrEmpty(cols[c].DisplayFormat.FormatString) && !(value is DateTime);
                    if (!customText && (value is decimal || value is double || value is float || value is int || value is long || value is short)) cell.SetCellValue(Convert.ToDouble(value));
                    else if (!customText && value is DateTime d) { cell.SetCellValue(d); cell.CellStyle = dateStyle; }
                    else cell.SetCellValue(text ?? "");
                }
            }
            var dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) wb.Write(fs);
        }

        public static void ExportHtml(ColumnView view, string path)
        {
            var cols = view.VisibleColumns.ToList();
            var enc = new Func<string, string>(System.Net.WebUtility.HtmlEncode);
            var sb = new System.Text.StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\n<tr>");
            foreach (var c in cols) sb.Append("<th>").Append(enc(c.GetCaption())).Append("</th>");
            sb.Append("</tr>\n");
            foreach (var h in view.ShownHandles)
            {
                sb.Append("<tr>");
                foreach (var c in cols) sb.Append("<td>").Append(enc(view.GetRowCellDisplayText(h, c) ?? "")).Append("</td>");
                sb.Append("</tr>\n");
            }
            sb.Append("</table></body></html>");
            File.WriteAllText(path, sb.ToString(), System.Text.Encoding.UTF8);
        }

        public static void ExportCsv(ColumnView view, string path)
        {
            var cols = view.VisibleColumns.ToList();
            var lines = new List<string> { string.Join(";", cols.Select(c => Quote(c.GetCaption()))) };
            foreach (var h in view.ShownHandles) lines.Add(string.Join(";", cols.Select(c => Quote(view.GetRowCellDisplayText(h, c)))));
            File.WriteAllLines(path, lines, System.Text.Encoding.UTF8);
        }
        private static string Quote(string s) => "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";
    }
}
