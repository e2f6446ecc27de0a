/*
 * A drop-down editor whose popup holds a read-only grid with check-box row selection. The editor
 * keeps its own lists of all rows and of chosen rows, and the grid shows them. Selection moves
 * both ways. Ticking rows in the grid rewrites the chosen list and the text. SelectItems and each
 * opening of the popup copy the chosen list into the grid with the syncing flag raised, so the
 * grid's SelectionChanged handler does not write back. The text cannot be typed; it always comes
 * from the formatter. Accessor gives a typed view over the same object-based instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Grid;

// ReSharper disable once CheckNamespace
namespace Costs.Controls.MultiSelectLookup
{
    /// <summary>
    /// Drop-down editor over a list of rows of which several can be chosen: the drop-down shows the rows in a grid
    /// with the columns set up for them, and the editor's text lists the chosen rows (through the formatter, by default
    /// their text joined with commas).
    /// </summary>
    public class MultiSelectLookup : PopupContainerEdit, IMultiSelectLookup
    {
        /// <summary>
        /// The default popup size of 400×200 can be changed with SetPopupSize.
        /// </summary>
        private readonly PopupContainerControl popupControl = new PopupContainerControl { Size = new Size(400, 200) };
        private readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView;
        /// <summary>
        /// Rows are matched with List.Contains, so the row type's Equals decides whether a row
        /// counts as the same after a new fill.
        /// </summary>
        private List<object> items = new List<object>();
        private List<object> selected = new List<object>();
        private Func<IEnumerable<object>, string> formatter;
        /// <summary>
        /// True only while ShowSelectionInGrid pushes the chosen rows into the grid.
        /// </summary>
        private bool syncing;

        public MultiSelectLookup()
        {
            gridView = new GridView(gridControl);
            gridControl.MainView = gridView;
            gridView.OptionsBehavior.Editable = false;
            // Only the columns added through SetupColumns appear in the grid.
            gridView.OptionsBehavior.AutoPopulateColumns = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            gridView.OptionsView.ShowGroupPanel = false;
            popupControl.Controls.Add(gridControl);
            Properties.PopupControl = popupControl;
            // The user cannot type; the text changes only through UpdateText.
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // The chosen rows are applied again each time the popup opens, so the ticks follow
            // changes made while it was closed, such as a new list from FillItemList.
            Popup += (s, e) => ShowSelectionInGrid();
            gridView.SelectionChanged += (s, e) =>
            {
                if (!syncing)
                {
                    // Selected row handles are turned into row objects and null rows are dropped.
                    // The order follows the grid's selection order.
                    selected = gridView.GetSelectedRows().Select(gridView.GetRow).Where(x => x != null).ToList();
                    UpdateText();
                }
            };
            // Sets the formatter before any UpdateText call can need it.
            UseDefaultFormatter();
        }

        public IMultiSelectLookup<TRow> CreateGenericAccessor<TRow>() => new Accessor<TRow>(this);

        public void SetupColumns<TRow>(Action<IColumnViewSettings<TRow>> setupColumns)
        {
            // The existing columns are cleared first, so a second call replaces the column set
            // instead of adding to it.
            gridView.Columns.Clear();
            gridView.With(setupColumns);
        }

        /// <summary>
        /// Chosen rows that are no longer in the list are dropped from the choice.
        /// </summary>
        public void FillItemList<TRow>(IEnumerable<TRow> rows)
        {
            items = (rows ?? Enumerable.Empty<TRow>()).Cast<object>().ToList();
            // If A and B are chosen and the new list is [B, C], only B stays chosen.
            selected = selected.Where(items.Contains).ToList();
            // The grid is given a List<TRow> rather than the object list, so it reads its fields
            // from TRow.
            gridControl.DataSource = items.Cast<TRow>().ToList();
            UpdateText();
        }

        public void SelectItems<TRow>(IEnumerable<TRow> rows)
        {
            // Rows not in the current list are ignored, so calling this before FillItemList
            // chooses nothing.
            selected = (rows ?? Enumerable.Empty<TRow>()).Cast<object>().Where(items.Contains).ToList();
            ShowSelectionInGrid();
            UpdateText();
        }

        /// <summary>
        /// Chosen rows that are not of type TRow are left out.
        /// </summary>
        public List<TRow> GetSelectedItems<TRow>() => selected.OfType<TRow>().ToList();

        public void SetFormatter(Func<IEnumerable<object>, string> format)
        {
            // Passing null restores DefaultFormat.
            formatter = format ?? DefaultFormat;
            UpdateText();
        }

        public void UseDefaultFormatter() => SetFormatter(null);

        public void SetPopupSize(Size size) => popupControl.Size = size;

        /// <summary>
        /// string.Join writes null as empty, so the rows "a", null, "b" become "a, , b".
        /// </summary>
        private static string DefaultFormat(IEnumerable<object> rows) => string.Join(", ", rows.Select(x => x?.ToString()));

        private void ShowSelectionInGrid()
        {
            syncing = true;
            try
            {
                gridView.ClearSelection();
                // Every data row handle from 0 to DataRowCount − 1 is checked against the chosen
                // list, so the work grows with rows × chosen rows.
                for (var handle = 0; handle < gridView.DataRowCount; handle++)
                {
                    if (selected.Contains(gridView.GetRow(handle)))
                    {
                        gridView.SelectRow(handle);
                    }
                }
            }
            finally
            {
                // The flag is reset even if the grid throws.
                syncing = false;
            }
        }

        private void UpdateText()
        {
            // The formatted string becomes the EditValue; the row objects themselves are never
            // stored there.
            EditValue = formatter(selected);
        }

        private sealed class Accessor<TRow> : IMultiSelectLookup<TRow>
        {
            private readonly MultiSelectLookup owner;

            public Accessor(MultiSelectLookup owner)
            {
                this.owner = owner;
            }

            public void SetupColumns(Action<IColumnViewSettings<TRow>> setupColumns) => owner.SetupColumns(setupColumns);

            public void FillItemList(IEnumerable<TRow> items) => owner.FillItemList(items);

            public void SelectItems(IEnumerable<TRow> items) => owner.SelectItems(items);

            public List<TRow> GetSelectedItems() => owner.GetSelectedItems<TRow>();

            /// <summary>
            /// The typed formatter is wrapped so that it sees only TRow rows. Null stays null, so
            /// the default format applies.
            /// </summary>
            public void SetFormatter(Func<IEnumerable<TRow>, string> format) =>
                owner.SetFormatter(format == null ? (Func<IEnumerable<object>, string>)null : rows => format(rows.OfType<TRow>()));

            public void UseDefaultFormatter() => owner.UseDefaultFormatter();

            public void SetPopupSize(Size size) => owner.SetPopupSize(size);
        }
    }
}
