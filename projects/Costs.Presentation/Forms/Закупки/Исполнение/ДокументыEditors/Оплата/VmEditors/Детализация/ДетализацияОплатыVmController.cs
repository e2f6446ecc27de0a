/*
 * Runs a DevExpress grid of payment breakdown rows, where each row holds an amount and optionally
 * a КБК, article, subdivision and funding source. A checked combo box decides which of those
 * columns are shown and kept. Its change handler lays out the visible columns and hides the whole
 * grid when none are checked. SetData loads the rows and the column set; GetData returns the rows
 * with unchecked fields cleared to null. The total from _суммаProvider seeds the amount of each
 * new row, and AdjustСуммаОплаты keeps a lone row equal to that total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Mirivex.Controls.Utility;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация
{
    internal class ДетализацияОплатыVmController
    {
        /// <summary>
        /// Rows bound to the grid. List-change notifications stay off except for the reset raised
        /// in SetData.
        /// </summary>
        private readonly BindingList<ДетализацияОплатыVm> _vmList = new BindingList<ДетализацияОплатыVm>();
        private readonly GridView _gridViewДетализация;
        private readonly CheckedComboBoxEdit _checkedComboBoxColumns;
        private readonly LayoutControlItem _gridLayoutItem;
        private readonly LayoutControlItem _layoutControlItemДетализацияBar;
        /// <summary>
        /// Called with the element type of a combo column when its Close button is clicked. A null
        /// result leaves the cell as it was.
        /// </summary>
        private readonly Func<Type, object> _valueCreator;
        private readonly RepositoryItemTextEdit _суммаRepo = new RepositoryItemTextEdit();
        private readonly RepositoryItemComboBox _кбкRepo = new RepositoryItemComboBox();
        private readonly RepositoryItemComboBox _статьяRepo = new RepositoryItemComboBox();
        private readonly RepositoryItemComboBox _ифRepo = new RepositoryItemComboBox();
        private readonly RepositoryItemTreeListLookUpEdit _подразделениеRepo = new RepositoryItemTreeListLookUpEdit();
        /// <summary>
        /// Supplies the total the rows should add up to. It is read for new rows and by
        /// AdjustСуммаОплаты.
        /// </summary>
        private readonly Func<decimal> _суммаProvider;
        private readonly bool _hideПодразделение;
        /// <summary>
        /// Set only while ShowColumns writes the combo value, so that AdjustColumns ignores the
        /// change event this raises.
        /// </summary>
        private bool _holdEvents;
        private const string кбкColumnCaption = "КБК";
        private const string статьяColumnCaption = "Статья";
        private const string подразделениеColumnCaption = "Подразделение";
        private const string ифColumnCaption = "Источник финансирования";
        /// <summary>
        /// This order sets both the combo item order and, through AdjustColumns, the left-to-right
        /// order of the checked columns.
        /// </summary>
        private readonly string[] columnNames = {кбкColumnCaption, статьяColumnCaption, подразделениеColumnCaption, ифColumnCaption};

        public ДетализацияОплатыVmController(GridView gridViewДетализация, CheckedComboBoxEdit checkedComboBoxColumns,
            LayoutControlItem gridLayoutItem, LayoutControlItem layoutControlItemДетализацияBar,
            Func<Type, object> valueCreator, BarButtonItem barButtonItemDelete, BarButtonItem barButtonItemДобавитьКопию,
            Func<decimal> суммаProvider, bool hideПодразделение)
        {
            _hideПодразделение = hideПодразделение;
            _gridViewДетализация = gridViewДетализация;
            _checkedComboBoxColumns = checkedComboBoxColumns;
            _gridLayoutItem = gridLayoutItem;
            _layoutControlItemДетализацияBar = layoutControlItemДетализацияBar;
            _valueCreator = valueCreator;
            _суммаProvider = суммаProvider;

            // Called in this order: list flags, then grid wiring and binding, then the combo box
            // whose handler relies on the grid columns already existing.
            InitDataSource(_vmList);
            InitGrid(_gridViewДетализация, _vmList);
            InitColumnsComboBox(_checkedComboBoxColumns);
            GridViewTools.AddДобавитьКопиюCommand<ДетализацияОплатыVm>(_gridViewДетализация, barButtonItemДобавитьКопию, CopyVm);
            GridViewTools.AddУдалитьCommand(_gridViewДетализация, barButtonItemDelete);
        }

        /// <summary>
        /// Used by the add-copy command to make the duplicated row.
        /// </summary>
        private ДетализацияОплатыVm CopyVm(ДетализацияОплатыVm vm)
        {
            return (ДетализацияОплатыVm)vm.Clone();
        }

        /// <summary>
        /// Hides Сумма first and then numbers the checked columns from index 1 in combo item order,
        /// placing Сумма after the last of them. For example, with КБК and ИФ checked: КБК gets 1,
        /// ИФ gets 2 and Сумма gets 3, while Статья and Подразделение get -1. If nothing is
        /// checked, Сумма stays hidden and the grid and its bar are hidden as well.
        /// </summary>
        private void AdjustColumns()
        {
            if (_holdEvents)
            {
                return;
            }

            var items = _checkedComboBoxColumns.Properties.GetItems();

            // The indexer looks the column up by field name, so this string must match the Сумма
            // property.
            var суммаColumn = _gridViewДетализация.Columns["Сумма"];
            суммаColumn.VisibleIndex = -1;

            var anyCheck = false;
            var visibleIndex = 1;
            foreach (CheckedListBoxItem item in items)
            {
                // First() throws if a combo item has no column with the same caption. The combo
                // items and the grid columns must therefore share the caption constants and the
                // same _hideПодразделение filter.
                var column = _gridViewДетализация.Columns.Where(x => x.Caption == (string)item.Value).First();
                if (item.CheckState == CheckState.Checked)
                {
                    anyCheck = true;
                    column.VisibleIndex = visibleIndex++;
                }
                else
                {
                    column.VisibleIndex = -1;
                }
            }

            if (anyCheck)
            {
                суммаColumn.VisibleIndex = visibleIndex++;
            }

            _gridLayoutItem.SetVisible(anyCheck);
            _layoutControlItemДетализацияBar.SetVisible(anyCheck);
        }

        /// <summary>
        /// Converts the flags into a comma-joined list of captions and writes it as the combo
        /// value. _holdEvents suppresses the layout pass, so the caller must call AdjustColumns
        /// afterwards.
        /// </summary>
        private void ShowColumns(ДетализацияColumns columns)
        {
            var captions = new List<string>();
            if (columns.HasFlag(ДетализацияColumns.Подразделение))
            {
                captions.Add(подразделениеColumnCaption);
            }

            if (columns.HasFlag(ДетализацияColumns.Статья))
            {
                captions.Add(статьяColumnCaption);
            }

            if (columns.HasFlag(ДетализацияColumns.КБК))
            {
                captions.Add(кбкColumnCaption);
            }

            if (columns.HasFlag(ДетализацияColumns.ИФ))
            {
                captions.Add(ифColumnCaption);
            }

            _holdEvents = true;
            _checkedComboBoxColumns.SetEditValue(string.Join(", ", captions));
            _holdEvents = false;
        }

        private void InitColumnsComboBox(CheckedComboBoxEdit cb)
        {
            // When subdivisions are hidden, its caption is left out, so the combo never offers a
            // column that AddColumns did not create.
            foreach (var columnName in columnNames.Where(x=>!_hideПодразделение || x!=подразделениеColumnCaption))
            {
                cb.Properties.Items.Add(columnName);
            }

            cb.EditValueChanged += (a, b) => { AdjustColumns(); };
        }

        /// <summary>
        /// Builds the flag set from the checked items by matching captions. With nothing checked,
        /// the result is None.
        /// </summary>
        private ДетализацияColumns GetColumns()
        {
            var captions = _checkedComboBoxColumns.Properties.GetItems()
                .Where(x => x.CheckState == CheckState.Checked)
                .Select(x => (object)x.Value)
                .ToArray();

            var columns = ДетализацияColumns.None;
            if (captions.Contains(кбкColumnCaption))
            {
                columns |= ДетализацияColumns.КБК;
            }

            if (captions.Contains(статьяColumnCaption))
            {
                columns |= ДетализацияColumns.Статья;
            }

            if (captions.Contains(подразделениеColumnCaption))
            {
                columns |= ДетализацияColumns.Подразделение;
            }

            if (captions.Contains(ифColumnCaption))
            {
                columns |= ДетализацияColumns.ИФ;
            }

            return columns;
        }

        private void InitDataSource(BindingList<ДетализацияОплатыVm> list)
        {
            // With notifications off, individual Add calls in SetData do not update the grid one
            // by one.
            list.RaiseListChangedEvents = false;
            list.AllowEdit = true;
            list.AllowNew = true;
            list.AllowRemove = true;
        }

        private void InitGrid(GridView gv, BindingList<ДетализацияОплатыVm> list)
        {
            // A new row starts with whatever is still missing from the total, floored at zero. For
            // example, a total of 1000 with existing rows summing to 600 gives 400. If the rows
            // sum to 1200, the new row gets 0.
            gv.InitNewRow += (s, e) =>
            {
                var x = (GridView)s;
                x.SetRowCellValue(e.RowHandle, "Сумма", Math.Max(0, _суммаProvider() - CalcRowsSum(x)));
            };

            SetupRepos();
            AddColumns(gv);
            SetupGridViewOptions(gv);
            gv.GridControl.DataSource = list;
        }

        /// <summary>
        /// Assumes the grid is bound to the BindingList set in InitGrid. The cast fails with any
        /// other data source.
        /// </summary>
        private decimal CalcRowsSum(GridView gv)
        {
            var dataSource = (BindingList<ДетализацияОплатыVm>)gv.GridControl.DataSource;
            return dataSource.Count == 0 ? 0 : dataSource.Sum(x => x.Сумма);
        }

        private void SetupRepos()
        {
            SetupComboBoxRepo<КбкVm>(_gridViewДетализация, _кбкRepo);
            SetupComboBoxRepo<СтатьяVm>(_gridViewДетализация, _статьяRepo);
            SetupComboBoxRepo<ИФVm>(_gridViewДетализация, _ифRepo);
            if (!_hideПодразделение)
            {
                SetupПодразделениеRepo(_gridViewДетализация, _подразделениеRepo);
            }
        }

        private void SetupПодразделениеRepo(GridView gridView, RepositoryItemTreeListLookUpEdit подразделениеRepo)
        {
            // Lookup values are matched by Id and arranged as a tree through ParentId. An empty
            // NullText shows blank for unset cells.
            подразделениеRepo.KeyMember = "Id";
            подразделениеRepo.TreeList.KeyFieldName = "Id";
            подразделениеRepo.TreeList.ParentFieldName = "ParentId";
            подразделениеRepo.NullText = "";

            gridView.GridControl.RepositoryItems.Add(подразделениеRepo);
        }

        /// <summary>
        /// Setup ComboBox cell editor
        /// </summary>
        private void SetupComboBoxRepo<T>(GridView gridView, RepositoryItemComboBox repo)
        {
            //add repository item for columns 
            gridView.GridControl.RepositoryItems.Add(repo);

            // HideTextEditor allows values only from the list, not typed text. A null value is
            // accepted.
            repo.AllowDropDownWhenReadOnly = DefaultBoolean.True;
            repo.AllowNullInput = DefaultBoolean.True;
            repo.TextEditStyle = TextEditStyles.HideTextEditor;

            //show combobox in cell edit mode
            repo.ShowDropDown = ShowDropDown.SingleClick;

            // The Close button does not clear the cell. It asks _valueCreator for a new item of
            // type T and puts it into the editor.
            var button = new EditorButton(ButtonPredefines.Close);
            repo.Buttons.Add(button);
            repo.ButtonClick += (s, e) =>
            {
                if (e.Button.Kind != ButtonPredefines.Close)
                {
                    return;
                }

                var edit = (ComboBoxEdit)s;

                var value = _valueCreator(typeof(T));
                if (value == null)
                {
                    return;
                }

                edit.EditValue = value;
                edit.ClosePopup();
            };
        }

        private void SetupGridViewOptions(GridView gridView)
        {
            gridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            gridView.OptionsView.ShowColumnHeaders = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView.OptionsView.ShowVerticalLines = DefaultBoolean.True;
            gridView.OptionsView.ColumnAutoWidth = false;
            // Places the new-item row at the bottom. Adding through it fires InitNewRow, which
            // pre-fills Сумма.
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gridView.OptionsView.RowAutoHeight = false;

            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsCustomization.AllowSort = false;

            //allow edit
            gridView.OptionsBehavior.EditingMode = GridEditingMode.Inplace;
            gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            // MouseDownFocused opens the editor on a click in an already focused cell. SingleClick
            // on the combo repos then drops the list down.
            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;

            //auto commit changes after edit
            gridView.OptionsEditForm.ActionOnModifiedRowChange = EditFormModifiedAction.Save;

            //focus rules
            gridView.OptionsNavigation.AutoMoveRowFocus = true;
            gridView.OptionsNavigation.EnterMoveNextColumn = true;

            //cell focus highlighting
            gridView.OptionsSelection.EnableAppearanceFocusedCell = true;

            // Adds the row check-box selection used by the delete command.
            GridViewTools.EnableCheckBoxSelection(gridView);
        }

        private void AddColumns(GridView gv)
        {
            gv.With<ДетализацияОплатыVm>(s =>
            {
                s.Columns.Add(vm => vm.Кбк, cs =>
                {
                    // Captions must equal the constants, because the combo box and AdjustColumns
                    // find columns by caption.
                    cs.Caption = кбкColumnCaption;
                    cs.OptionsColumn.AllowEdit = true;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                    cs.OptionsColumn.AllowSize = true;
                    cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                    cs.OptionsColumn.ReadOnly = false;
                    cs.Width = 150;
                    cs.ColumnEdit = _кбкRepo;
                });

                s.Columns.Add(vm => vm.Статья, cs =>
                {
                    cs.Caption = статьяColumnCaption;
                    cs.OptionsColumn.AllowEdit = true;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                    cs.OptionsColumn.AllowSize = true;
                    cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                    cs.OptionsColumn.ReadOnly = false;
                    cs.Width = 150;
                    cs.ColumnEdit = _статьяRepo;
                });

                if (!_hideПодразделение)
                {
                    s.Columns.Add(vm => vm.Подразделение, cs =>
                    {
                        cs.Caption = подразделениеColumnCaption;
                        cs.OptionsColumn.AllowEdit = true;
                        cs.OptionsColumn.AllowMove = false;
                        cs.OptionsColumn.AllowShowHide = false;
                        cs.OptionsColumn.AllowSize = true;
                        cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                        cs.OptionsColumn.ReadOnly = false;
                        cs.Width = 200;
                        cs.ColumnEdit = _подразделениеRepo;
                    });
                }
                s.Columns.Add(vm => vm.ИФ, cs =>
                {
                    cs.Caption = ифColumnCaption;
                    cs.OptionsColumn.AllowEdit = true;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                    cs.OptionsColumn.AllowSize = true;
                    cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                    cs.OptionsColumn.ReadOnly = false;
                    cs.Width = 200;
                    cs.ColumnEdit = _ифRepo;
                });

                // Сумма has no combo entry. AdjustColumns shows it only when at least one other
                // column is checked.
                s.Columns.Add(vm => vm.Сумма, cs =>
                {
                    cs.Caption = "Сумма";
                    cs.OptionsColumn.AllowEdit = true;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                    cs.OptionsColumn.AllowSize = true;
                    cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                    cs.OptionsColumn.ReadOnly = false;
                    cs.DisplayFormat.FormatType = FormatType.Numeric;
                    cs.DisplayFormat.FormatString = "c2";
                    cs.ColumnEdit = _суммаRepo;
                    cs.Width = 130;
                });

                // Null input is refused for the amount, and editing uses N2 while display uses the
                // c2 currency format.
                _суммаRepo.AllowNullInput = DefaultBoolean.False;
                _суммаRepo.EditFormat.FormatType = FormatType.Numeric;
                _суммаRepo.EditFormat.FormatString = "N2";
            });
        }

        public void SetКбкList(IEnumerable<КбкVm> кбкs)
        {
            // Items are appended, not replaced, so calling this a second time adds the same
            // entries again. The same applies to the Статья and ИФ lists.
            _кбкRepo.Items.AddRange(кбкs.ToArray());
        }

        public void SetСтатьяList(IEnumerable<СтатьяVm> статьяs)
        {
            _статьяRepo.Items.AddRange(статьяs.ToArray());
        }

        public void SetИФList(IEnumerable<ИФVm> ифs)
        {
            _ифRepo.Items.AddRange(ифs.ToArray());
        }

        public void SetПодразделениеList(IEnumerable<ПодразделениеVm> подразделениеs)
        {
            // Unlike the combo lists, this replaces the lookup source on each call.
            _подразделениеRepo.DataSource = подразделениеs.ToArray();
        }

        /// <summary>
        /// Clears the fields of every unchecked column on the row objects themselves. Because the
        /// returned array holds those same objects, the cleared values show up both in the result
        /// and in the grid's rows.
        /// </summary>
        public IReadOnlyCollection<ДетализацияОплатыVm> GetData()
        {
            var values = _vmList.ToArray();
            var columns = GetColumns();
            foreach (var vm in _vmList)
            {
                if (!columns.HasFlag(ДетализацияColumns.КБК))
                {
                    vm.Кбк = null;
                }

                if (!columns.HasFlag(ДетализацияColumns.Статья))
                {
                    vm.Статья = null;
                }

                if (!columns.HasFlag(ДетализацияColumns.Подразделение))
                {
                    vm.Подразделение = null;
                }

                if (!columns.HasFlag(ДетализацияColumns.ИФ))
                {
                    vm.ИФ = null;
                }
            }

            return values;
        }

        public void SetData(IEnumerable<ДетализацияОплатыVm> data, ДетализацияColumns columns)
        {
            // Rows are replaced, not merged. With RaiseListChangedEvents off, the grid is
            // refreshed by a reset notification raised once the rows are in place.
            _vmList.Clear();
            foreach (var vm in data)
            {
                _vmList.Add(vm);
            }

            // The reset is raised with notifications briefly turned on, so the grid rebinds once
            // to the full set of rows.
            _vmList.RaiseListChangedEvents = true;
            _vmList.ResetBindings();
            _vmList.RaiseListChangedEvents = false;

            // Strips the subdivision flag when that column does not exist, so that ShowColumns
            // does not name a caption the combo lacks.
            if (_hideПодразделение)
            {
                columns &= ~ДетализацияColumns.Подразделение;
            }

            ShowColumns(columns);
            // Called explicitly because ShowColumns suppressed the change handler while it set the
            // combo value.
            AdjustColumns();
        }

        /// <summary>
        /// Синхронизация суммы оплаты при изменении суммы основания
        /// </summary>
        public void AdjustСуммаОплаты()
        {
            var gridView = _gridViewДетализация;
            // Acts only when there is exactly one row. With several rows, or none, the split is
            // left to the user.
            if (((BindingList<ДетализацияОплатыVm>)gridView.GridControl.DataSource).Count != 1)
            {
                return;
            }

            var суммаОснования = _суммаProvider();
            // A negative total is ignored and the row keeps its amount.
            if (суммаОснования < 0)
            {
                return;
            }

            var суммаОплаты = CalcRowsSum(gridView);
            if (суммаОплаты == суммаОснования)
            {
                return;
            }

            // Converts visible index 0 to a row handle and skips it when it is not a data row. For
            // example, when the lone row holds 500 and the total is now 700, the row's Сумма
            // becomes 700.
            var rowHandle = gridView.GetRowHandle(0);
            if (!gridView.IsDataRow(rowHandle))
            {
                return;
            }

            gridView.SetRowCellValue(rowHandle, "Сумма", суммаОснования);
        }
    }
}
