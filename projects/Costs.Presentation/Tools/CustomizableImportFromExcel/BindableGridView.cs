/*
 * Shows a spreadsheet's rows for import and keeps three pieces of state in step: the
 * column-to-field bindings, the set of checked records and each record's error list. Setup fills
 * the bindings and records, and FillGrid then builds the columns and rows and validates
 * everything. Validate writes errors only, and ShowRows only repaints the checks, error texts and
 * colours from that state, so a change to bindings or checks must be followed by both. The filling
 * flag stops the grid's own change events from feeding code-written values back into the state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.CustomizableImportFromExcel;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Grid of the rows read from a spreadsheet: each sheet column bound to a field of the imported records (guessed from
    /// the header row or the data, changed through the column header's menu), a check box per row to leave rows out, and
    /// the conversion and validation errors of each row shown on it. The import windows host it.
    /// </summary>
    public class BindableGridView : XtraUserControl
    {
        /// <summary>
        /// Header caption of an unbound column, and also the menu item that unbinds a column.
        /// </summary>
        private const string НеЗагружать = "(не загружать)";

        /// <summary>
        /// Column 0 is the check box, then one read-only column per fixed column, then one per
        /// sheet column, whose Tag holds the sheet column index.
        /// </summary>
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
        };

        /// <summary>
        /// Zero-column defaults, so that calls made before Setup work on nothing instead of
        /// failing.
        /// </summary>
        private RangeData rangeData = new RangeData(0);
        private PropertyInfoList infoList = new PropertyInfoList();
        private FixedColumns fixedColumns = new FixedColumns();
        private BindingSettings bindingSettings = new BindingSettings(0);
        /// <summary>
        /// Kept in the same order as the grid rows; FillGrid uses a record's position here as the
        /// row number given to fixed-column value providers.
        /// </summary>
        private readonly List<Record> dataRecords = new List<Record>();
        private readonly Dictionary<Record, IList<string>> errors = new Dictionary<Record, IList<string>>();
        private readonly HashSet<Record> selected = new HashSet<Record>();
        /// <summary>
        /// Set while code writes to the grid, so that CellValueChanged and CurrentCellChanged do
        /// not treat those writes as user actions.
        /// </summary>
        private bool filling;

        public event EventHandler<UpdateValidationInfoEventArgs> OnFullRecordValidate;
        public event EventHandler FocusedRecordChanged;
        public event EventHandler<BindingChangedEventArgs> BindingChanged;
        public event EventHandler SelectionChanged;

        public BindableGridView()
        {
            Controls.Add(grid);
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!filling)
                {
                    FocusedRecordChanged?.Invoke(this, EventArgs.Empty);
                }
            };
            grid.CellValueChanged += Grid_CellValueChanged;
            // A check box otherwise commits only when the cell is left; committing here makes
            // CellValueChanged fire on the click itself.
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                {
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            // Mono's grid hides a row's error tip only on a move inside the grid: one leaving it from the error mark, or the
            // window closed under the pointer, left the tip on screen
            grid.MouseLeave += (s, e) => HideErrorTip();
            // The form is looked up once the handle exists, because the control may not sit in a
            // form before then.
            grid.HandleCreated += (s, e) => { var form = FindForm(); if (form != null) form.VisibleChanged += (a, b) => HideErrorTip(); };
        }

        /// <summary>
        /// Calls a non-public DataGridView method by reflection with a null argument; where the
        /// method is not found, the null-conditional call does nothing.
        /// </summary>
        private void HideErrorTip() =>
            typeof(DataGridView).GetMethod("MouseLeftErrorIcon", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.Invoke(grid, new object[] { null });

        /// <summary>
        /// Shows the rows again with their current marks and errors and fits the columns to their contents.
        /// </summary>
        public void RefreshGridAndFitColumns()
        {
            ShowRows();
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// Shows the rows read from the file. A column is bound to the field its header matches best, else to the field its
        /// data looks like; with no match at all the guess rules bind the columns themselves. Rows that look like data
        /// (and are not the header) are the records, all of them checked.
        /// </summary>
        public void Setup(RangeData rangeData, PropertyInfoList infoList, IBindingSettingsGuessRules guessRules, FixedColumns fixedColumns)
        {
            this.rangeData = rangeData;
            this.infoList = infoList;
            this.fixedColumns = fixedColumns ?? new FixedColumns();
            // One binding slot per sheet column, all unbound until the loop below.
            bindingSettings = new BindingSettings(rangeData.RecordCapacity);
            guessRules = guessRules ?? new BindingSettingsGuessRules(); // presenters without rules of their own take the plain ones

            var header = guessRules.GuessHeader(rangeData, infoList);
            // Columns are bound greedily from left to right, and free is rebuilt each time, so a
            // field taken by an earlier column is not offered again. If columns 0 and 1 both match
            // field A, with relevance 2 and 3, column 0 still gets A and column 1 chooses from the
            // rest.
            for (var c = 0; c < rangeData.RecordCapacity; c++)
            {
                var free = infoList.Where(p => !bindingSettings.ContainsProperty(p)).ToList();
                var headerText = header == null ? null : ConvertHelper.ObjectToString(header[c]);
                // A field needs a positive header relevance to count; OrderByDescending is stable,
                // so a tie goes to the field that comes first in infoList.
                var byHeader = string.IsNullOrWhiteSpace(headerText)
                    ? null
                    : free.Select(p => (p, relevance: p.GetRelevanceByHeaderRowsRules(headerText)))
                          .Where(x => x.relevance > 0)
                          .OrderByDescending(x => x.relevance)
                          .Select(x => x.p)
                          .FirstOrDefault();
                // With no header row, a blank header cell or no header match, the column is
                // guessed from its data among the free fields, and this may leave it null.
                bindingSettings[c] = byHeader ?? guessRules.GuessHeaderByDataRows(c, rangeData, free);
            }
            // InitOnNoMatch runs only when every column is unbound; a single match skips it.
            if (Enumerable.Range(0, bindingSettings.ColumnsCount).All(c => bindingSettings[c] == null))
            {
                guessRules.InitOnNoMatch(rangeData, infoList, bindingSettings);
            }

            dataRecords.Clear();
            // The header row is matched by reference and left out. Rows that GuessDataRow rejects
            // are dropped and never shown.
            dataRecords.AddRange(rangeData.Where(r => !ReferenceEquals(r, header) && guessRules.GuessDataRow(r)));
            selected.Clear();
            selected.UnionWith(dataRecords);

            FillGrid();
        }

        /// <summary>
        /// Recomputes every record's errors and then repaints; this is needed after any binding
        /// change, because the conversions change with it.
        /// </summary>
        public void InvalidateAll()
        {
            foreach (var record in dataRecords)
            {
                Validate(record);
            }
            ShowRows();
        }

        /// <summary>
        /// recordIndex is Record.RecordIndex, not a grid row position. An index not among the data
        /// rows does nothing.
        /// </summary>
        public void InvalidateRecord(int recordIndex)
        {
            var record = dataRecords.FirstOrDefault(x => x.RecordIndex == recordIndex);
            if (record == null)
            {
                return;
            }

            Validate(record);
            ShowRows();
        }

        /// <summary>
        /// Lets the action look at each record and decide whether it stays checked.
        /// </summary>
        public void Select<T>(Action<RecordActionEventArgs<T>> action) where T : new()
        {
            foreach (var record in dataRecords)
            {
                // The action receives a fresh T built with the current bindings, plus the record's
                // current check state, and sets args.Selected to keep or clear it.
                var args = new RecordActionEventArgs<T>(bindingSettings.Create<T>(record), selected.Contains(record));
                action(args);
                if (args.Selected)
                {
                    selected.Add(record);
                }
                else
                {
                    selected.Remove(record);
                }
            }
            ShowRows();
            // Raised once after all records, not per change.
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public IList<T> GetValidData<T>() where T : new()
        {
            // A record with no entry in errors counts as valid. The result keeps the grid's row
            // order.
            return dataRecords.Where(r => selected.Contains(r) && !HasErrors(r)).Select(bindingSettings.Create<T>).ToList();
        }

        public IList<T> GetSelectedData<T>() where T : new()
        {
            // Checked records whether or not they have errors.
            return dataRecords.Where(selected.Contains).Select(bindingSettings.Create<T>).ToList();
        }

        public IList<T> GetAllData<T>() where T : new()
        {
            // Every data row, checked or not; the header row and rows dropped in Setup are not
            // included.
            return dataRecords.Select(bindingSettings.Create<T>).ToList();
        }

        public T GetFocusedRecord<T>() where T : new()
        {
            var record = grid.CurrentRow?.Tag as Record;
            // With no current row the result is default(T), which is null for a class.
            return record == null ? default(T) : bindingSettings.Create<T>(record);
        }

        public bool IsPropertyBinded<T, TProp>(Expression<Func<T, TProp>> member) where T : new()
        {
            // The name is taken only when the lambda body is a member access, and it is compared
            // with the Name of each bound field.
            var name = (member.Body as MemberExpression)?.Member.Name;
            return Enumerable.Range(0, bindingSettings.ColumnsCount).Any(c => bindingSettings[c] != null && bindingSettings[c].Name == name);
        }

        /// <summary>
        /// A record that has not been validated yet has no entry, and so counts as error-free.
        /// </summary>
        private bool HasErrors(Record record) => errors.TryGetValue(record, out var list) && list.Count > 0;

        private void Validate(Record record)
        {
            var validationResult = new ValidationResult();
            // The handler adds its own errors to validationResult, and these are listed after the
            // conversion errors.
            OnFullRecordValidate?.Invoke(this, new UpdateValidationInfoEventArgs(bindingSettings, record, validationResult));
            errors[record] = bindingSettings.GetErrors(record)
                .Concat(validationResult.Errors.Select(x => x.Message))
                .ToList();
        }

        /// <summary>
        /// Rebuilds all columns and rows from the current state, then validates every record.
        /// </summary>
        private void FillGrid()
        {
            filling = true;
            try
            {
                grid.Columns.Clear();
                grid.Rows.Clear();
                grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30, SortMode = DataGridViewColumnSortMode.NotSortable });
                foreach (var fixedColumn in fixedColumns)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = fixedColumn.GridColumn.Caption, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                for (var c = 0; c < rangeData.RecordCapacity; c++)
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { ReadOnly = true, Tag = c, SortMode = DataGridViewColumnSortMode.NotSortable });
                }
                UpdateHeaders();

                for (var r = 0; r < dataRecords.Count; r++)
                {
                    var record = dataRecords[r];
                    var values = new List<object> { selected.Contains(record) };
                    // Fixed-column values are looked up by row position r, not by RecordIndex.
                    values.AddRange(fixedColumns.Select(x => (object)x.FixedColumnValueProvider.GetValue(r)));
                    values.AddRange(Enumerable.Range(0, rangeData.RecordCapacity).Select(c => (object)ConvertHelper.ObjectToString(record[c])));
                    var index = grid.Rows.Add(values.ToArray());
                    // The Tag links the row back to its record; ShowRows, the check-box handler
                    // and GetFocusedRecord read it.
                    grid.Rows[index].Tag = record;
                }
            }
            finally
            {
                filling = false;
            }

            // Runs after filling has been reset, and also paints the error marks.
            InvalidateAll();
        }

        private void UpdateHeaders()
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // Only sheet columns carry an int Tag; the check-box and fixed columns keep their
                // captions. A column with Tag 2 that is bound to nothing reads "3: " followed by
                // the unbound caption.
                if (column.Tag is int c)
                {
                    column.HeaderText = $"{c + 1}: {bindingSettings[c]?.Caption ?? НеЗагружать}";
                }
            }
        }

        private void ShowRows()
        {
            filling = true;
            try
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    var record = (Record)row.Tag;
                    // Writing the check here would raise CellValueChanged; the filling flag keeps
                    // that from changing selected.
                    row.Cells[0].Value = selected.Contains(record);
                    var rowErrors = errors.TryGetValue(record, out var list) ? list : new List<string>();
                    row.ErrorText = string.Join(Environment.NewLine, rowErrors);
                    // Color.Empty returns the row to the grid's default background.
                    row.DefaultCellStyle.BackColor = rowErrors.Count > 0 ? Color.MistyRose : Color.Empty;
                }
            }
            finally
            {
                filling = false;
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to user edits of the check-box column.
            if (filling || e.RowIndex < 0 || e.ColumnIndex != 0)
            {
                return;
            }

            var record = (Record)grid.Rows[e.RowIndex].Tag;
            // A null cell value counts as unchecked.
            if (true.Equals(grid.Rows[e.RowIndex].Cells[0].Value))
            {
                selected.Add(record);
            }
            else
            {
                selected.Remove(record);
            }
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The header menu of a sheet column binds it to a field (taken from the column it was bound to) or to nothing.
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The check-box and fixed columns get no menu.
            if (!(grid.Columns[e.ColumnIndex].Tag is int c))
            {
                return;
            }

            var menu = new ContextMenuStrip();
            menu.Items.Add(НеЗагружать, null, (s, a) => Bind(c, null));
            // Placeholder fields take no menu item, so a column can be given one only through the
            // guess rules.
            foreach (var property in infoList.Where(p => !p.Empty))
            {
                var item = new ToolStripMenuItem(property.Caption, null, (s, a) => Bind(c, property)) { Checked = ReferenceEquals(bindingSettings[c], property) };
                menu.Items.Add(item);
            }
            menu.Show(grid, grid.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Choosing the column's current field does nothing and raises no event.
        /// </summary>
        private void Bind(int columnIndex, PropertyInfo property)
        {
            var old = bindingSettings[columnIndex];
            if (ReferenceEquals(old, property))
            {
                return;
            }

            // A field already bound elsewhere is moved: if a field on column 4 is chosen for
            // column 1, column 4 becomes unbound. The event names column 1 only.
            var previousColumn = property == null ? null : bindingSettings.GetColumnIndex(property);
            if (previousColumn.HasValue)
            {
                bindingSettings[previousColumn.Value] = null;
            }
            bindingSettings[columnIndex] = property;
            UpdateHeaders();
            BindingChanged?.Invoke(this, new BindingChangedEventArgs(columnIndex, old, property));
            InvalidateAll();
        }
    }
}
