/*
 * Tests the list and entity plumbing of the presentation layer against hand-written view stubs.
 * Covered are an entity data source bound through a UI mapper, a value-object list presenter that
 * fills a recording view and deletes only on confirmation, and an editable grid's colouring,
 * disabling, sorting and cell editing. The ListView stub records every AddValueObject call and
 * answers selection and delete confirmation from public fields, which the test sets before raising
 * DeleteClicked. The grid tests walk the control tree to reach the inner DataGridView and read
 * cell styles through its CellFormatting event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Xunit;

namespace Costs.Tests.UI
{
    public class ListPresenterTests
    {
        private sealed class Позиция : IEntity, ICopyFactory<Позиция>
        {
            public int Id { get; set; }
            public string Наименование { get; set; }
            /// <summary>
            /// Copies the name but not Id, so a copy starts as a new entity.
            /// </summary>
            public Позиция CreateCopy() => new Позиция { Наименование = Наименование };
        }

        private sealed class ListView : IValueObjectListView<Позиция>
        {
            /// <summary>
            /// Holds each (index, item) pair in arrival order. ClearList empties it, so after a
            /// refill it holds only the current rows.
            /// </summary>
            public readonly List<(int index, Позиция item)> Shown = new List<(int, Позиция)>();
            /// <summary>
            /// Read by the presenter as the selection and written back through
            /// SetSelectedSourceIndex.
            /// </summary>
            public int? Selected;
            public bool ConfirmDelete = true;
            public int Fills;

            public void ClearList() => Shown.Clear();
            public void BeforeFill() => Fills++;
            public void AfterFill() { }
            public void AddValueObject(int index, Позиция valueObject) => Shown.Add((index, valueObject));
            public int? GetSelectedSourceIndex() => Selected;
            public List<int> GetCheckedItemsSourceIndexes() => new List<int>();
            public void SetContextButtonsAccessability(bool accessability) { }
            public bool RequestDelete() => ConfirmDelete;
            public bool RequestDeleteSeveral() => ConfirmDelete;
            public void SetSelectedSourceIndex(int? index) => Selected = index;
            public void SetAllowAddOrRemoveObjects(bool value) { }
            public IList<Позиция> RequestDeleteSeveral(IEnumerable<Позиция> items) => items.ToList();
            /// <summary>
            /// Returns the item at that position in Shown, or an empty list when nothing is
            /// selected.
            /// </summary>
            public IList<Позиция> GetSelection() => Selected.HasValue ? new List<Позиция> { Shown[Selected.Value].item } : new List<Позиция>();
            public (Позиция value, bool focused) GetFocusedItem() => (null, false);
            public void SetFocusedItem(Позиция item) { }
            public event EntityIntIdActionHandler ObjectChoosed;
            public event EventHandler AddClicked;
            public event EventHandler AddOnBaseClicked;
            public event EventHandler EditClicked;
            public event EventHandler DeleteClicked;
            public event EventHandler DeleteSeveralClicked;
            public event EventHandler RowsOrderChanged;
            /// <summary>
            /// Raises DeleteClicked as the delete button would; the presenter then asks
            /// RequestDelete, which answers with ConfirmDelete.
            /// </summary>
            public void ClickDelete() => DeleteClicked?.Invoke(this, EventArgs.Empty);
        }

        private sealed class Строка
        {
            public decimal? Цена { get; set; }
            public bool Повторный { get; set; }
            public bool Закрыта { get; set; }
        }

        private sealed class Этап
        {
            public DateTime? Начало { get; set; }
        }

        private sealed class Карточка : IVersionedEntity
        {
            public int Id { get; set; }
            public int Version { get; set; }
            public string Наименование { get; set; }
        }

        [Fact]
        public void EntityDataSource_SetToNullAfterAnEntity_ClearsTheScreenAndReadsAnEmptyNewEntity()
        {
            var наименование = new DummyDataSource<string>();
            // The mapper binds Наименование to a dummy data source, so assigning an entity writes
            // its name there.
            var source = new EntityDataSource<Карточка>(new UIMapper<Карточка>(m => m.Bind(x => x.Наименование, наименование)));
            source.Value = new Карточка { Id = 7, Version = 2, Наименование = "Бумага" };
            Assert.Equal("Бумага", наименование.Value);

            // Setting null must clear the bound field. Reading Value afterwards yields a new empty
            // Карточка with Id 0 and a null name, not null.
            source.Value = null;

            var fresh = source.Value;
            Assert.Null(наименование.Value);
            Assert.Equal(0, fresh.Id);
            Assert.Null(fresh.Наименование);
        }

        [Fact]
        public void DataSourceValue_FillsViewInEntityOrder_DeleteConfirmedRemovesRow()
        {
            var view = new ListView();
            var presenter = new SimpleFillValueObjectListPresenter<Позиция>(view);
            var changes = 0;
            // Counts ValueChanged, so the test can show that a declined delete raises nothing and
            // a confirmed one raises it once.
            presenter.DataSource.ValueChanged += (s, e) => changes++;
            var бумага = new Позиция { Id = 3, Наименование = "Бумага" };
            var ручки = new Позиция { Id = 1, Наименование = "Ручки" };
            // The Ids 3, 1 and 2 are given out of order. The view's expected order, Ручки, Папки,
            // Бумага, is ascending Id, unlike the assigned list.
            var папки = new Позиция { Id = 2, Наименование = "Папки" };

            presenter.DataSource.Value = new List<Позиция> { бумага, ручки, папки };

            // the view lists the rows by entity order with their source index; the value keeps the caller's order
            Assert.Equal(new[] { "Ручки", "Папки", "Бумага" }, view.Shown.Select(x => x.item.Наименование));
            // The indexes run 0, 1, 2 along the displayed rows rather than the items' positions in
            // the assigned list, where Ручки sits at 1.
            Assert.Equal(new[] { 0, 1, 2 }, view.Shown.Select(x => x.index));
            Assert.Equal(new[] { бумага, ручки, папки }, presenter.DataSource.Value);

            // a declined confirmation keeps the row
            view.Selected = 1;
            view.ConfirmDelete = false;
            view.ClickDelete();
            Assert.Equal(3, presenter.DataSource.Value.Count);
            Assert.Equal(0, changes);

            view.ConfirmDelete = true;
            view.ClickDelete();
            Assert.Equal(new[] { бумага, ручки }, presenter.DataSource.Value);
            // The view is refilled without the deleted row and still in Id order, and ValueChanged
            // has fired exactly once.
            Assert.Equal(new[] { "Ручки", "Бумага" }, view.Shown.Select(x => x.item.Наименование));
            Assert.Equal(1, changes);
        }

        [Fact]
        public void EditableGrid_ClosedRowMatchingACellColour_GreysOnlyItsOwnCell()
        {
            IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            using (var form = new System.Windows.Forms.Form())
            {
                var grid = new global::Mirivex.Controls.EditableDxGrid.EditableDXGridView { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(grid);
                var presenter = new global::Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Строка>(grid)
                    .Decimal("Цена", x => x.Цена).CellBackColorIf(System.Drawing.Color.LightPink, x => x.Повторный).DisableIf(x => x.Закрыта);
                presenter.Value = new List<Строка>
                {
                    new Строка { Цена = 10m, Повторный = true, Закрыта = true },
                    new Строка { Цена = 20m, Повторный = true },
                };
                form.Show();
                var cells = All(grid).OfType<System.Windows.Forms.DataGridView>().First();
                var цена = cells.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.HeaderText == "Цена").Index;
                var painted = new Dictionary<int, System.Windows.Forms.DataGridViewCellStyle>();
                // Keeps a clone of the style per row, for the price column only, so each row's
                // formatting is read as it was produced.
                cells.CellFormatting += (s, e) => { if (e.ColumnIndex == цена) painted[e.RowIndex] = e.CellStyle.Clone(); };
                cells.ClearSelection();

                // the grid paints the closed row first, then the open one
                _ = cells.Rows[0].Cells[цена].FormattedValue;
                _ = cells.Rows[1].Cells[цена].FormattedValue;

                // On the closed row the disabled grey back colour and light grey text win over the
                // pink. The open repeated row keeps the pink with ordinary text.
                Assert.Equal(System.Drawing.Color.Gray, painted[0].BackColor);
                Assert.Equal(System.Drawing.Color.LightGray, painted[0].ForeColor);
                Assert.Equal(System.Drawing.Color.LightPink, painted[1].BackColor);
                Assert.NotEqual(System.Drawing.Color.LightGray, painted[1].ForeColor);
            }
        }

        [Fact]
        public void EditableGrid_DateColumn_SortsByDateAndKeepsATypedDate()
        {
            IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            using (var form = new System.Windows.Forms.Form())
            {
                var grid = new global::Mirivex.Controls.EditableDxGrid.EditableDXGridView { Dock = System.Windows.Forms.DockStyle.Fill };
                form.Controls.Add(grid);
                var presenter = new global::Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Этап>(grid).DateTime("Начало", x => x.Начало);
                // The three dates are deliberately out of chronological order.
                presenter.Value = new List<Этап>
                {
                    new Этап { Начало = new DateTime(2023, 1, 15) },
                    new Этап { Начало = new DateTime(2022, 2, 1) },
                    new Этап { Начало = new DateTime(2024, 1, 3) },
                };
                form.Show();
                var cells = All(grid).OfType<System.Windows.Forms.DataGridView>().First();
                var начало = cells.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.HeaderText == "Начало").Index;

                // the column's header clicked: the stages in date order, not in the order of their text
                typeof(System.Windows.Forms.DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(cells, new object[] { new System.Windows.Forms.DataGridViewCellMouseEventArgs(начало, -1, 1, 1, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 1, 1, 0)) });
                // The expected strings are the dates in ascending order, formatted with the
                // current culture's short date. Sorting the text of those strings could order them
                // differently.
                Assert.Equal(new[] { new DateTime(2022, 2, 1), new DateTime(2023, 1, 15), new DateTime(2024, 1, 3) }.Select(d => d.ToString("d")),
                    Enumerable.Range(0, 3).Select(i => Convert.ToString(cells.Rows[i].Cells[начало].FormattedValue)));

                // a date typed into a stage's cell is the stage's date
                var typed = new DateTime(2021, 5, 20);
                // Row 1 is edited after the sort, so which stage it holds depends on the sorted
                // order.
                cells.CurrentCell = cells.Rows[1].Cells[начало];
                cells.BeginEdit(true);
                // The typed text uses the same "d" format, so it parses back in the current
                // culture.
                cells.EditingControl.Text = typed.ToString("d");
                cells.EndEdit();
                // Contains is used because, after the sort, the edited stage's position in
                // presenter.Value is not fixed.
                Assert.Contains(typed, presenter.Value.Select(x => x?.Начало));
            }
        }
    }
}
