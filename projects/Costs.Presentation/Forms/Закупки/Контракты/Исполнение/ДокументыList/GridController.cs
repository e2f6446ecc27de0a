/*
 * Sets up a read-only DevExpress GridView that lists execution documents. Rows are grouped by one
 * code-created column, and that grouping is locked: the group panel is hidden and groups cannot be
 * collapsed. Each group footer shows a sum for two amount fields, and all footer text is drawn in
 * bold. The column header menu is replaced with a list of checkable columns that show or hide each
 * one. The layout can be saved to and restored from a string, which leaves out the grouping
 * column. SetupGrid must run before anything else, because the other steps look up columns by
 * field name.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    using System;
    using System.Drawing;
    using System.Linq;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Grid.DrawStyle;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    /// <summary>
    /// Wraps one GridView passed in by the caller. SetupGrid configures it, and the other members
    /// save and restore its layout.
    /// </summary>
    internal class GridController
    {
        private readonly DevExpress.XtraGrid.Views.Grid.GridView grid;

        public GridController( GridView grid )
        {
            this.grid = grid; 
        } 

        /// <summary>
        /// Sets the view options first, then builds the columns, and then adds grouping, summaries
        /// and the header menu.
        /// </summary>
        internal void SetupGrid()
        {
            grid.OptionsNavigation.AutoFocusNewRow                 = true;
            grid.OptionsBehavior.AutoPopulateColumns               = false;
            grid.OptionsBehavior.AlignGroupSummaryInGroupRow       = DefaultBoolean.False;
            grid.OptionsBehavior.Editable                          = false;
            grid.OptionsMenu.EnableColumnMenu                      = true;  
            grid.OptionsView.ShowIndicator                         = true;
            grid.OptionsView.ColumnAutoWidth                       = false;
            grid.OptionsView.ColumnHeaderAutoHeight                = DefaultBoolean.True; 
            grid.OptionsView.ShowFilterPanelMode                   = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;
            grid.OptionsView.GroupFooterShowMode                   = GroupFooterShowMode.VisibleAlways;
            grid.OptionsSelection.EnableAppearanceFocusedCell      = false;
            grid.OptionsView.ShowFooter                            = true;
            grid.OptionsMenu.EnableFooterMenu = false;

            // Must come before the next three calls, since sorting and summaries index
            // grid.Columns by field name.
            Grid.ДокументИсполненияVmColumnBuilder.SetupGridViewColumns(grid, showЭтапы: true);
            SetupGroupingAndSorting(grid);
            SetupSummaries(grid);
            SetupColumnHeaderMenu(grid);
            // Refusing every collapse keeps all groups expanded, so their rows and footers always
            // stay visible.
            grid.GroupRowCollapsing += (sender, e) =>
            {
                e.Allow = false;
            };
            // With the group panel hidden, users cannot drag columns in to change the grouping.
            grid.OptionsView.ShowGroupPanel = false;
            grid.ShowFilterPopupExcel += (sender, e) => e.DefaultFilterType = DevExpress.Utils.Filtering.Internal.CustomUIFilterType.List;
            grid.OptionsFilter.ColumnFilterPopupMode = ColumnFilterPopupMode.Classic; 
        }

        private void SetupColumnHeaderMenu(GridView grid)
        {
            grid.PopupMenuShowing += (sender, e) =>
            { 
                // Only the column header menu is replaced; every other menu type keeps its default
                // items.
                if (e.MenuType != GridMenuType.Column) return;

                // The default items are dropped. The menu is rebuilt each time it opens, so the
                // checkbox images always match the current visibility.
                e.Menu.Items.Clear();

                foreach (GridColumn column in grid.Columns.OrderBy(x => x.Caption))
                {
                    // The grouping column and ТипИсполнения are never listed, so users cannot hide
                    // them.
                    if (column.FieldName == "ИнформацияОбИсполненииRowModel") continue;
                    if (column.FieldName == "ТипИсполнения") continue;

                    DevExpress.Utils.Menu.DXMenuCheckItem item = new DevExpress.Utils.Menu.DXMenuCheckItem(column.Caption);
                    item.Click += (s, d) =>
                    {
                        // This counts the visible columns before the toggle. A column being shown
                        // gets that count as its index, which puts it last: with 5 visible columns
                        // it gets index 5 and becomes the sixth.
                        int min = grid.Columns.Count(x => x.Visible);
                        bool was = column.Visible;
                        column.Visible = !column.Visible;
                        if (was == false)
                        {
                            column.VisibleIndex = min;
                        }
                    };
                    item.ImageOptions.Image = (column.Visible ? Costs.Controls.Properties.Resources.checkbox_yes : Costs.Controls.Properties.Resources.checkbox_no);
                    e.Menu.Items.Add(item);
                }
            };
        }

        private void SetupSummaries( GridView grid )
        {
            // Clearing first means a repeated call does not add the sums twice.
            grid.GroupSummary.Clear();
            var item = new GridGroupSummaryItem();
            item.FieldName = "ПоставленоНаСумму";
            item.SetSummary( SummaryItemType.Sum, "{0:N2}" );
            // Places the sum under its own column in each group footer;
            // GroupFooterShowMode.VisibleAlways keeps that footer on screen.
            item.ShowInGroupColumnFooter = grid.Columns[ "ПоставленоНаСумму" ];
            grid.GroupSummary.Add( item );

            var item2 = new GridGroupSummaryItem();
            item2.FieldName = "ОплаченоНаСумму";
            item2.SetSummary(SummaryItemType.Sum, "{0:N2}");
            item2.ShowInGroupColumnFooter = grid.Columns["ОплаченоНаСумму"];
            grid.GroupSummary.Add(item2);

            // Both the total footer and the group footers go through the same bold drawing.
            grid.CustomDrawFooterCell += (sender, e) =>
            {
				DrawFooterCellBold(e);
            };
            grid.CustomDrawRowFooterCell += (sender, e) =>
            {
				DrawFooterCellBold(e);
            };
        }

        /// <summary> Возвращает строку с данными конфигурации представления </summary>
        internal string GetSerializedConfig()
        {
            return GetGridSerializer()
                .GetSerializedConfig();
        }

        /// <summary>
        /// Each call builds a new serializer. The grouping column is excluded because
        /// SetupGroupingAndSorting creates it in code, not from a saved layout.
        /// </summary>
        private GridViewConfigSerializer GetGridSerializer()
        {
            GridViewConfigSerializer serializer = new GridViewConfigSerializer(this.grid);
            serializer.IgnoreColumn("ИнформацияОбИсполненииRowModel");
            return serializer;
        }

        /// <summary> Конфигурирует представление по данным из строки с сериализованной конфигурацией </summary>
        internal void ConfigureFromSerializedConfig(string v)
        {
            GetGridSerializer()
                .ConfigureFromSerializedConfig(v);
            GridColumn gridColumn = this.grid.Columns.ColumnByFieldName("ТипИсполнения");
            if (!gridColumn.Visible) //Если мы не считали значение 'Visible = true' из конфигурации грида, то у колонки будет дефолтное 'Visible = false'. Из-за этого дальнейшие действия сломаются.
            {
                gridColumn.Visible = true;
            }
        }

        /// <summary>
        /// Group values in this column are ИИRowViewModel objects, shown on group rows through the
        /// CustomColumnDisplayText handler.
        /// </summary>
        private static GridColumn CreateGroupingColumn()
        {
            var r = new GridColumn()
            {
                Caption = "Информация об исполнении",
                Visible = true,
                OptionsColumn = { AllowSort = DefaultBoolean.True }, 
                FieldName = "ИнформацияОбИсполненииRowModel"                 
            };
            return r;            
        }

        private static void SetupGroupingAndSorting(GridView g)
        {
            var col = CreateGroupingColumn();
            g.Columns.Add(col);

            g.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;

            // A group count of 1 makes the first entry, the grouping column, the group key. Rows
            // inside each group are sorted by date, then number, then name, all ascending.
            g.SortInfo.ClearAndAddRange(
                new GridColumnSortInfo[] {                     
                    new GridColumnSortInfo(col, ColumnSortOrder.Ascending),
                    new GridColumnSortInfo(g.Columns["ДатаДокумента"], ColumnSortOrder.Ascending),
                    new GridColumnSortInfo(g.Columns["НомерДокумента"], ColumnSortOrder.Ascending),
                    new GridColumnSortInfo(g.Columns["НазваниеДокумента"], ColumnSortOrder.Ascending)
                },
                1
            );

            // "{1}" shows only the value's display text on a group row, without the column
            // caption.
            g.GroupFormat = "{1}";

            g.CustomColumnDisplayText += (sender, e) =>
            {
                var g1 = sender as GridView;
                if (g1 == null) return;    

                // Only group rows of the grouping column are changed, and their text comes from
                // the view model's ToString. Any other value keeps its default text.
                if (e.Column == col && e.IsForGroupRow)
                {
                    
                    ИИRowViewModel gr = e.Value as ИИRowViewModel;
                    if (gr == null) return;    
                    e.DisplayText = gr.ToString();
                }
            };

            g.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
        }

		/// <summary>
		/// Draws the footer text in a bold copy of the cell font, inset 3 px left and right and 1
		/// px top and bottom, right-aligned and centred vertically. Handled is set even when the
		/// text is empty, so empty cells stay blank instead of getting the default drawing.
		/// </summary>
		internal static void DrawFooterCellBold(FooterCellCustomDrawEventArgs e)
		{
			if (!string.IsNullOrEmpty( e.Info.DisplayText ))
			{
				Rectangle bounds = e.Bounds;
				bounds.Inflate( -3, -1 );
				Font boldFont = CreateBoldFont( e.Column.AppearanceCell.GetFont() );
				var stringFormat = new StringFormat( e.Column.AppearanceCell.TextOptions.GetStringFormat() );
				stringFormat.LineAlignment = StringAlignment.Center;
				stringFormat.Alignment = StringAlignment.Far;
				e.Appearance.DrawString( e.Cache, e.Info.DisplayText, bounds, boldFont, stringFormat );
			}
			e.Handled = true;
		}

		/// <summary>
		/// Keeps the family, size and unit and adds Bold to the existing style, so an Italic font
		/// becomes Bold|Italic.
		/// </summary>
		internal static Font CreateBoldFont( Font font )
		{
			return new Font( font.FontFamily, font.Size, font.Style | FontStyle.Bold, font.Unit );
		}
	}
}
