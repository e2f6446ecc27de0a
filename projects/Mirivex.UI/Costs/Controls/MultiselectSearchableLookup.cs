/*
 * Lets the user tick one or more rows in a searchable grid that drops down from the editor, and
 * shows the ticked rows' LocateFieldName values joined by ", " as its text. The selection lives in
 * selectedRows as data-source row indices, not in the grid. RestoreSelection rebuilds the grid's
 * own selection from that list, in a deferred call, after clicks, filter changes and popup
 * opening. Checkbox clicks edit the list, Cancel rebuilds it by matching the current Text back to
 * rows by name, and OK only closes. Each change to the list raises SelectionChanged while
 * SelectionChangedEventEnabled is set.
 */
namespace Costs.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Mirivex.Clr;

    /// <summary>
    /// Поисковик с возможностью множественного выбора элементов
    /// </summary>
    public class MultiselectSearchableLookup : PopupContainerEdit
    {
        /// <summary>
        /// InlineView joins values with this string and ButtonCancel_Click splits Text on it, so
        /// both rely on the same separator.
        /// </summary>
        private const string InlineSeparator = ", ";

        /// <summary>
        /// Holds positions in the data source, as returned by GetDataSourceRowIndex, not grid row
        /// handles, so they survive filtering; insertion order is kept, so GetSelectedData returns
        /// items in the order they were ticked.
        /// </summary>
        private readonly ObservableCollection<int> selectedRows = new ObservableCollection<int>();

        private string locateFieldName = string.Empty;

        /// <summary>
        /// Инициализирует новый экземпляр класса
        /// </summary>
        public MultiselectSearchableLookup()
        {
            this.GridControl = new GridControl();
            this.gridView1 = new GridView();
            this.buttonOk = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.bottomPanel = new Panel();

            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();

            this.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerControl1.Controls.Add(this.GridControl);
            this.popupContainerControl1.Controls.Add(this.bottomPanel);

            this.popupContainerControl1.Location = new System.Drawing.Point(261, 102);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(500, 250);
            this.popupContainerControl1.TabIndex = 7;
            this.popupContainerControl1.PopupContainerProperties.ShowPopupCloseButton = false;
            this.popupContainerControl1.PopupContainerProperties.PopupSizeable = false;

            this.GridControl.Dock = DockStyle.Fill;
            this.GridControl.Location = new System.Drawing.Point(0, 0);
            this.GridControl.MainView = this.gridView1;
            this.GridControl.Name = "gridControl1";
            this.GridControl.Size = new System.Drawing.Size(196, 171);
            this.GridControl.TabIndex = 0;
            this.GridControl.ViewCollection.AddRange(new BaseView[] { this.gridView1 });

            this.gridView1.GridControl = this.GridControl;
            this.gridView1.Name = "gridView1";
            if (this.GridControl.DataSource != null)
            {
                this.gridView1.PopulateColumns(this.LocateFieldName);
                this.gridView1.Columns[this.LocateFieldName].OptionsFilter.AllowAutoFilter = false;
            }

            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsFind.AlwaysVisible = true;
            this.gridView1.OptionsFind.ShowFindButton = false;
            this.gridView1.OptionsFind.ClearFindOnClose = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.AutoPopulateColumns = false;
            this.gridView1.MouseDown += this.GridView1_MouseDown;
            this.gridView1.MouseUp += this.GridView1_MouseUp;
            this.gridView1.ColumnFilterChanged += this.GridView1_ColumnFilterChanged;

            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.MaximumSize = new System.Drawing.Size(0, 40);
            this.bottomPanel.Controls.Add(this.buttonOk);
            this.bottomPanel.Controls.Add(this.buttonCancel);

            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Text = "ОК";
            this.buttonOk.Click += this.ButtonOk_Click;
            this.buttonOk.Size = new System.Drawing.Size(75, 20);
            // Both buttons are 75 wide with 10-pixel gaps and OK sits left of Cancel; for a panel
            // 200 wide OK lands at x=30 and Cancel at x=115, and the right anchor keeps them at
            // the right edge as the panel resizes.
            this.buttonOk.Location = new System.Drawing.Point(this.bottomPanel.Width - 75 - 10 - 75 - 10, 10);
            this.buttonOk.Anchor = AnchorStyles.Right;
            
            this.Margin = new Padding(0, 20, 0, 0);
            
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.Click += this.ButtonCancel_Click;
            this.buttonCancel.Size = new System.Drawing.Size(75, 20);
            this.buttonCancel.Location = new System.Drawing.Point(this.bottomPanel.Width - 75 - 10, 10);
            this.buttonCancel.Anchor = AnchorStyles.Right;

            // When the popup closes, the edit value is recomputed from selectedRows rather than
            // taken from the grid.
            this.QueryResultValue += this.CLPopupContainerEdit_QueryResultValue;
            this.QueryPopUp += this.CLPopupContainerEdit_QueryPopUp;
            this.ResumeLayout(false);
            this.GridControl.BindingContext = new BindingContext();

            // Clear, Add and Remove each raise CollectionChanged, so one user action such as
            // SetSelectedData can raise SelectionChanged several times.
            this.selectedRows.CollectionChanged += (s, e) =>
            {
                if (this.SelectionChangedEventEnabled)
                {
                    this.SelectionChanged(this, EventArgs.Empty);
                }
            };
        }
        
        /// <summary>
        /// Событие для отлавливания изменения выбранных записей
        /// </summary>
        public event EventHandler SelectionChanged = (a, b) => { };

        /// <summary>
        /// Значение признака возможности выбрать только одну запись в поисковике
        /// </summary>
        public bool MultiselectDisabled { get; set; }

        /// <summary>
        /// Значение признака доступности события изменения выбранных записей в поисковике
        /// </summary>
        public bool SelectionChangedEventEnabled { get; set; }

        /// <summary>
        /// Выбирает из источника данных записи, соответствующие переданным объектам
        /// </summary>
        /// <param name="value">Список объектов, соответствующих записям для выбора</param>
        public void SetSelectedData(List<object> value)
        {
            if (this.IsDesignMode == true)
            {
                return;
            }

            // Clearing first means the new list replaces the old selection instead of adding to
            // it.
            this.selectedRows.Clear();

            // An empty or null list leaves the selection cleared, and Text and the grid selection
            // are cleared with it.
            if (value == null || !value.Any())
            {
                this.Text = string.Empty;
                this.RestoreSelection();
                return;
            }

            foreach (object v in value)
            {
                // Objects are matched to rows by the text of their LocateFieldName value, so they
                // need not be the same instances as the source items; an object whose text matches
                // no row is skipped, and equal texts resolve to the first matching row.
                string displayValue = v.GetPropertyOrFieldValue(this.LocateFieldName)?.ToString() ?? string.Empty;

                this.AddSelectedByName(displayValue);
            }

            this.Text = this.InlineView();
            this.RestoreSelection();
        }
        
        /// <summary>
        /// Метод сбрасывает все выбранные пункты
        /// </summary>
        public void ClearSelected()
        {
            this.selectedRows.Clear();
            this.RestoreSelection();
            this.Text = string.Empty;
        }

        /// <summary>
        /// Получает список объектов, соответствующих выбранным записям из источника данных.
        /// </summary>
        /// <returns>Список выбранных данных</returns>
        public List<object> GetSelectedData()
        {
            if (this.gridView1.DataSource == null)
            {
                return new List<object>();
            }

            // A source of value types such as List<int> is not an IEnumerable<object> under
            // covariance, so it yields an empty result here.
            IEnumerable<object> dataSource = this.gridView1.DataSource as IEnumerable<object>;
            List<object> result = new List<object>();

            if (dataSource != null)
            {
                foreach (int rowIndex in this.selectedRows)
                {
                    // Each stored index is resolved by position, so the result is only correct
                    // while the source keeps the order and length it had when the rows were
                    // ticked.
                    result.Add(dataSource.ElementAt(rowIndex));
                }
            }

            return result;
        }

        /// <summary>
        /// Получает список всех объектов из источника данных
        /// </summary>
        /// <returns>список объектов</returns>
        public List<object> GetAllData()
        {
            // Requires the data source to be an IEnumerable<object>; otherwise the cast gives null
            // and ToList throws.
            return (this.gridView1.DataSource as IEnumerable<object>).ToList();
        }

        /// <summary>
        /// Значение имени поля наполнения для поиска
        /// </summary>
        public string LocateFieldName
        {
            get
            {
                return this.locateFieldName;
            }

            set
            {
                this.locateFieldName = value;
                // Columns are only rebuilt when a data source is already set, and
                // AutoPopulateColumns is off, so the source must be assigned before this property.
                // LocateFieldCaption must also be set first, because a null caption falls back to
                // the field name at this point.
                if (this.GridControl.DataSource != null)
                {
                    this.gridView1.Columns.Clear();
                    GridColumn c = new GridColumn
                    {
                        Caption = this.LocateFieldCaption ?? this.locateFieldName,
                        Visible = true,
                        FieldName = this.locateFieldName
                    };

                    this.gridView1.Columns.Add(c);
                    // Column filtering is turned off; rows are still narrowed by the
                    // always-visible find panel.
                    this.gridView1.Columns[this.locateFieldName].OptionsFilter.AllowAutoFilter = false;
                    this.gridView1.Columns[this.locateFieldName].OptionsFilter.AllowFilter = false;
                }
            }
        }

        /// <summary>
        /// Значение выводимого заголовка поля наполнения для поиска. Если значение "пустое", то служебное имя поля не отображается.
        /// </summary>
        public string LocateFieldCaption { get; set; }

        private string InlineView()
        {
            // Indices are walked in ascending order, so ticking rows 2 then 0 with values "B" and
            // "A" gives "A, B" regardless of click order.
            StringBuilder sb = new StringBuilder();
            // Для более стабильного поведения в случае, нескольких записей с выирыванием одинаковых полей
            foreach (int activeIndex in this.selectedRows.OrderBy(x => x))
            {
                // The separator goes before every entry except the first.
                if (sb.ToString().Length > 0)
                {
                    sb.Append(InlineSeparator);
                }

                object entity = (this.gridView1.DataSource as IEnumerable<object>).ElementAt(activeIndex);

                if (entity != null)
                {
                    sb.Append(entity.GetPropertyOrFieldValue(this.LocateFieldName)?.ToString() ?? string.Empty);
                }
            }

            return sb.ToString();
        }

        private void AddSelectedByName(string value)
        {
            // Without an enumerable-of-object source nothing can be matched, so the call adds
            // nothing.
            if (!(this.gridView1.DataSource is IEnumerable<object> dataSourceState))
            {
                return;
            }

            for (int i = 0; i < dataSourceState.Count(); i++)
            {
                // Only the first row whose display text equals the value is added, then the search
                // stops.
                if (((dataSourceState.ElementAt(i))
                        .GetPropertyOrFieldValue(this.LocateFieldName)?.ToString() ?? string.Empty) == value)
                {
                    this.selectedRows.Add(i);
                    return;
                }
            }
        }

        /// <summary>
        /// The popup is sized to the editor's width less 2 pixels with a fixed height of 250, and
        /// the grid's ticks are re-synced to selectedRows each time it opens.
        /// </summary>
        private void CLPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            PopupContainerControl popupControl = this.popupContainerControl1;
            popupControl.Size = new System.Drawing.Size(this.Size.Width - 2, 250);
            this.RestoreSelection();
        }

        private void CLPopupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            e.Value = this.InlineView();
        }

        #region Управление выбранными

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Text still holds the value from the last accepted close or SetSelectedData, so
            // re-matching its pieces by name undoes ticks made since then; RemoveEmptyEntries
            // makes an empty Text give an empty selection.
            string[] prevValues = this.Text.Split(new string[] { InlineSeparator }, StringSplitOptions.RemoveEmptyEntries);
            this.selectedRows.Clear();
            foreach (string prev in prevValues)
            {
                this.AddSelectedByName(prev);
            }

            this.RestoreSelection();
            this.DoClosePopup(PopupCloseMode.Cancel);
        }

        /// <summary>
        /// The text is filled by CLPopupContainerEdit_QueryResultValue during closing, so this
        /// handler needs nothing more.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.DoClosePopup(PopupCloseMode.Normal);
        }

        protected override void DoClosePopup(PopupCloseMode closeMode)
        {
            // Clearing the find text before closing means the next opening shows all rows;
            // selectedRows is unaffected because it stores source indices.
            this.gridView1.ApplyFindFilter(string.Empty);
            base.DoClosePopup(closeMode);
        }

        /// <summary>
        /// Filtering re-lays out the rows and the grid's selection may drift, so it is rebuilt from
        /// selectedRows.
        /// </summary>
        private void GridView1_ColumnFilterChanged(object sender, EventArgs e)
        {
            this.RestoreSelection();
        }

        private void GridView1_MouseUp(object sender, MouseEventArgs e)
        {
            this.RestoreSelection();
        }

        private void GridView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridView cView = sender as GridView;
            GridHitInfo hi = cView.CalcHitInfo(e.Location);

            // Only clicks on the checkbox selector column, the one added by CheckBoxRowSelect
            // mode, change selectedRows; other clicks just re-sync the grid.
            if (hi?.Column?.FieldName == "DX$CheckboxSelectorColumn")
            {
                // A click outside a row here is the header checkbox, which toggles all rows. With
                // 5 rows and 2 ticked, 2 differs from 5, so every visible row is added; if all are
                // ticked, the whole list is cleared, including rows hidden by the find filter.
                if (!hi.InRow)
                {
                    if (this.MultiselectDisabled)
                    {
                        // The header toggle is ignored in single-select mode; the MouseUp handler
                        // still re-syncs the grid from selectedRows.
                        return;
                    }

                    if ((int)cView.DataController.Selection.Count != cView.DataRowCount)
                    {
                        // RowCount counts only rows passing the find filter, so select-all picks
                        // only what the user can currently see.
                        for (int visibleIndex = 0; visibleIndex < cView.RowCount; visibleIndex++)
                        {
                            int modelIndex = cView.GetDataSourceRowIndex(visibleIndex);
                            if (!this.selectedRows.Contains(modelIndex))
                            {
                                this.selectedRows.Add(modelIndex);
                            }
                        }
                    }
                    else
                    {
                        this.selectedRows.Clear();
                    }
                }
                else
                {
                    // A row click toggles that row's source index; in single-select mode the list
                    // is cleared before adding, so at most one index remains.
                    int modelIndex = cView.GetDataSourceRowIndex(hi.RowHandle);
                    if (!this.selectedRows.Contains(modelIndex))
                    {
                        if (this.MultiselectDisabled)
                        {
                            this.selectedRows.Clear();
                        }

                        this.selectedRows.Add(modelIndex);
                    }
                    else
                    {
                        this.selectedRows.Remove(modelIndex);
                    }
                }
            }

            // The grid's own checkbox handling changes its selection independently, so it is
            // always overwritten from selectedRows, which is the only record the control reads.
            this.RestoreSelection();
        }

        private void RestoreSelection()
        {
            // Without a grid view or data source there are no rows to select.
            if (!(this.GridControl.DefaultView is GridView cView) || this.GridControl.DataSource == null)
            {
                return;
            }

            //-> Отложенный вызов, для того, чтобы выделение успели сбросить
            if (this.IsHandleCreated)
            {
                // Posting through BeginInvoke runs the rebuild after the grid has finished
                // handling the current click. Before the handle exists nothing is done, and the
                // popup-opening handler re-syncs later.
                this.BeginInvoke(
                    new Action(
                        () =>
                        {
                            cView.ClearSelection();
                            for (int i = 0; i < this.selectedRows.Count; i++)
                            {
                                // Each source index is mapped to its current row handle, so ticks
                                // follow rows through sorting and filtering.
                                cView.SelectRow(cView.GetRowHandle(this.selectedRows[i]));
                            }
                        }));
            }
        }
        #endregion

        #region Designer-generated
        protected PopupContainerControl popupContainerControl1;
        protected SimpleButton buttonOk;
        protected SimpleButton buttonCancel;
        protected Panel bottomPanel;
        /// <summary>
        /// These two are public so callers such as MultiselectSearchableLookupDataSource can assign
        /// the data source directly.
        /// </summary>
        public GridControl GridControl;
        public GridView gridView1;
        #endregion
    }
}
