/*
 * Exercises grid and control helpers of the shared control library. Covered are a decimal interval
 * column filter driven through a fake filter form, a rich-edit control that turns anchor tags into
 * hyperlinks, a modal editor dialog answered by a timer, a colour offset, the Win32 INPUT
 * structure's marshalled layout, tooltips of a DevExpress grid sharing a controller with another
 * control, and merged OLAP rows of the group list. Both filter tests follow the same protocol:
 * Show the filter, set values on the form, set IntervalChoosed, then PressApply, which raises
 * OnApplyPressed for the filter to read. Several tests reach private members by name through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.UICommon;
using Xunit;

namespace Costs.Tests.UI
{
    public class GroupListFilterTests
    {
        private sealed class Row
        {
            /// <summary>
            /// Typed object so that a null amount can reach the column's getter and the filter.
            /// </summary>
            public object Сумма { get; set; }
        }

        private sealed class Позиция
        {
            public string Наименование { get; set; }
        }

        /// <summary>
        /// A nullable backing field tells "not chosen" apart from zero: an unset Value reads 0, but
        /// IsValueChosen stays false until something is assigned, and DropValue returns it to
        /// unset. ValueChanged is never raised, so the filter learns the values only when apply is
        /// pressed.
        /// </summary>
        private sealed class FormValue : IFormFilter<decimal>
        {
            private decimal? value;
            public bool IsValueChosen => value.HasValue;
            public void DropValue() => value = null;
            public decimal Value { get => value ?? 0; set => this.value = value; }
            public event ValueActionHandler<decimal> ValueChanged;
        }

        /// <summary>
        /// From and To hold the bounds and Value a single value; the tests set IntervalChoosed to
        /// true to choose the bounds.
        /// </summary>
        private sealed class IntervalForm : IIntervalColumnFilterForm<decimal>
        {
            public IFormFilter<decimal> From { get; } = new FormValue();
            public IFormFilter<decimal> To { get; } = new FormValue();
            public IFormFilter<decimal> Value { get; } = new FormValue();
            public bool IntervalChoosed { get; set; }
            public event Action OnApplyPressed;
            public void Show(Point near, int columnWidth) { }
            /// <summary>
            /// Stands in for the user's apply button: it raises OnApplyPressed synchronously, or
            /// does nothing when no handler is attached.
            /// </summary>
            public void PressApply() => OnApplyPressed?.Invoke();
        }

        // the grid's decimal interval filter over the form a user fills in
        private sealed class DecimalIntervalFilter : IntervalColumnFilter<decimal>
        {
            public DecimalIntervalFilter(IntervalForm form) : base(form) { }
            /// <summary>
            /// Parses with the current culture and turns unparsable text into null instead of
            /// throwing, so "15,5" and "15.5" do not both parse everywhere.
            /// </summary>
            protected override decimal? ParseItem(string item) => decimal.TryParse(item, out var d) ? d : (decimal?)null;
            protected override string FilterName => "DecimalFilterState";
            /// <summary>
            /// The copy gets its own new form, so it shares no bounds with this filter.
            /// </summary>
            public override IColumnFilter CreateEmptyCopy() => new DecimalIntervalFilter(new IntervalForm());
        }

        [Fact]
        public void RichEditLinkedControl_TwoLinksOnOneLine_KeepsBothTitlesAndAddresses()
        {
            using (var rich = new global::Mirivex.Controls.RichEditLinkedControl())
            {
                // The hrefs are unquoted Windows paths, one of them with a Cyrillic name. The
                // control is expected to keep only the link titles in Text and to list both
                // addresses as hyperlinks in text order.
                rich.Text = "См. <a href=C:\\docs\\616.pdf>Постановление</a> и <a href=C:\\docs\\прим.doc>Примечание</a>.";

                Assert.Equal("См. Постановление и Примечание.", rich.Text);
                Assert.Equal(new[] { "C:\\docs\\616.pdf", "C:\\docs\\прим.doc" },
                    rich.Document.Hyperlinks.Select(h => h.NavigateUri));
            }
        }

        [Fact]
        public void IntervalFilter_AppliedFromForm_KeepsRowsInsideBoundsAndDropsOthers()
        {
            var form = new IntervalForm();
            var filter = new DecimalIntervalFilter(form);
            // The column's getter casts the row's object amount to IComparable, so a null Сумма
            // reaches the filter as null. Attaching the filter here makes column.ColumnFilter the
            // same instance that is checked below.
            var column = new Column("Сумма", "Сумма", 120, x => (IComparable)((Row)x).Сумма, typeof(Row)) { ColumnFilter = filter };
            var changes = 0;
            filter.FilterChanged += () => changes++;

            // Show comes before the form is filled, as in the grid; the fake form ignores the
            // position and the width.
            filter.Show(Point.Empty, 100);
            form.From.Value = 10m;
            form.To.Value = 20m;
            form.IntervalChoosed = true;
            form.PressApply();

            Assert.True(filter.Enabled);
            Assert.Equal(1, changes);
            // The bounds are inclusive: 10 passes at the lower edge, 15.5 lies inside, 20.01 is
            // just above 20 and fails, and a null amount is dropped rather than let through.
            Assert.True(column.ColumnFilter.Check(new Row { Сумма = 10m }));
            Assert.True(column.ColumnFilter.Check(new Row { Сумма = 15.5m }));
            Assert.False(column.ColumnFilter.Check(new Row { Сумма = 20.01m }));
            Assert.False(column.ColumnFilter.Check(new Row { Сумма = null }));

            // After Clear any value passes again; 99 would fail the 10–20 bounds.
            filter.Clear();
            Assert.True(column.ColumnFilter.Check(new Row { Сумма = 99m }));
        }

        [Fact]
        public void IntervalFilter_NewBoundsAppliedToEnabledFilter_RaisesFilterChangedAgain()
        {
            var form = new IntervalForm();
            var filter = new DecimalIntervalFilter(form);
            var column = new Column("Сумма", "Сумма", 120, x => (IComparable)((Row)x).Сумма, typeof(Row)) { ColumnFilter = filter };
            var changes = 0;
            filter.FilterChanged += () => changes++;
            filter.Show(Point.Empty, 100);
            form.From.Value = 10m;
            // Only From is chosen, so this first apply enables a filter with a lower bound alone.
            form.IntervalChoosed = true;
            form.PressApply();

            // A second apply on an already enabled filter must raise FilterChanged again, bringing
            // the count to 2. After it, 20 falls below the new lower bound of 50.
            filter.Show(Point.Empty, 100);
            form.From.Value = 50m;
            form.PressApply();

            // the grid refilters its rows on FilterChanged
            Assert.Equal(2, changes);
            Assert.False(column.ColumnFilter.Check(new Row { Сумма = 20m }));
        }

        [Fact]
        public void EditorAggView_AutoShowDialog_OkButtonConfirms()
        {
            // Yields every descendant, depth-first, so buttons inside nested panels of the dialog
            // are found too.
            IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            // AutoShowDialog blocks in a modal message loop. A WinForms Timer ticks on that loop,
            // so its handler can act on the dialog while the call is still waiting.
            using (var timer = new Timer { Interval = 100 })
            {
                // the user presses the dialog's OK button; a dialog without one is closed
                timer.Tick += (s, e) =>
                {
                    // The handler polls until a visible EditorAggView is open, then stops the
                    // timer so it acts only once.
                    var dialog = Application.OpenForms.OfType<global::Mirivex.Controls.EditorAggView>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    var ok = All(dialog).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text == "Сохранить");
                    // Closing the dialog without a button makes the call return a result other
                    // than OK, so the assert fails instead of the test hanging.
                    if (ok != null) ok.PerformClick(); else dialog.Close();
                };
                timer.Start();
                var result = global::Mirivex.Controls.EditorAggView.AutoShowDialog(new TextBox { Text = "Комментарий" }, "Комментарий", new Size(300, 200));
                Assert.Equal(DialogResult.OK, result);
            }
        }

        [Fact]
        public void ColorOffset_OnAnOpaqueColour_KeepsItOpaque()
        {
            // SteelBlue is the opaque (70, 130, 180). Adding 20 to each channel gives (90, 150,
            // 200), and the alpha must stay 255.
            var lighter = global::Mirivex.Controls.ColorHelper.Offset(Color.SteelBlue, red: 20, green: 20, blue: 20);

            Assert.Equal(Color.FromArgb(255, 90, 150, 200), lighter);
        }

        [Fact]
        public void Win32Input_KeyPress_LaidOutAsTheNativeInputOfThisProcess()
        {
            var input = new global::Mirivex.Controls.Utility.Win32API.INPUT { type = global::Mirivex.Controls.Utility.Win32API.INPUTTYPE.KEYBOARD };
            input.u.ki.wVk = 0x41; // A
            input.u.ki.dwFlags = 2; // KEYEVENTF_KEYUP

            // Marshal.SizeOf measures the unmanaged layout, not the managed object.
            var size = System.Runtime.InteropServices.Marshal.SizeOf(input);
            var native = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            try
            {
                // The last argument is false because freshly allocated memory holds no earlier
                // structure to release.
                System.Runtime.InteropServices.Marshal.StructureToPtr(input, native, false);

                // the native union follows the type at pointer alignment: 28 bytes in all in a 32-bit process, 40 in a 64-bit one
                Assert.Equal(IntPtr.Size == 8 ? 40 : 28, size);
                Assert.Equal(1, System.Runtime.InteropServices.Marshal.ReadInt32(native, 0));
                // The union starts one pointer size in, after the 4-byte type and its padding.
                // KEYBDINPUT's first WORD is wVk; dwFlags follows wVk and wScan, 4 bytes further
                // on.
                Assert.Equal(0x41, System.Runtime.InteropServices.Marshal.ReadInt16(native, IntPtr.Size));
                Assert.Equal(2, System.Runtime.InteropServices.Marshal.ReadInt32(native, IntPtr.Size + 4));
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(native);
            }
        }

        [Fact]
        public void GridCellToolTip_MouseOnAnotherControlOfTheSameController_KeepsThatControlsTip()
        {
            IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            using (var form = new Form { Size = new Size(500, 300) })
            using (var tips = new DevExpress.Utils.ToolTipController())
            {
                var grid = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, ToolTipController = tips };
                var поиск = new TextBox { Dock = DockStyle.Top };
                var подпись = new Label { Dock = DockStyle.Top, Text = "Позиции" };
                form.Controls.Add(grid);
                form.Controls.Add(подпись);
                form.Controls.Add(поиск);
                // There are two rows, and the tip text uses row + 1, so the first cell's expected
                // text is "Строка 1".
                grid.DataSource = new List<Позиция> { new Позиция { Наименование = "Бумага" }, new Позиция { Наименование = "Ручки" } };
                // the search box's own tip comes from another handler of the same controller
                var подсказкаПоиска = new DevExpress.Utils.ToolTipControlInfo(поиск, "Введите наименование");
                // This handler answers only for the search box and leaves every other query
                // untouched.
                tips.GetActiveObjectInfo += (s, e) => { if (e.SelectedControl == поиск) e.Info = подсказкаПоиска; };
                // The cell handler is added to the same controller. The test checks that it does
                // not replace the search box's answer and gives the label no tip.
                global::Mirivex.Controls.DXGrid.ToolTipExtension.ShowCellToolTip(grid, (row, column) => "Строка " + (row + 1));
                form.Show();
                // DoEvents lets the shown form lay out its children, so the cell rectangles below
                // have real coordinates.
                Application.DoEvents();
                var cells = All(grid).OfType<DataGridView>().First();
                var cell = cells.GetCellDisplayRectangle(0, 0, false);
                // QueryInfo is a non-public method. Invoking it asks the controller what it would
                // show for a control and point, with no real mouse movement.
                var query = typeof(DevExpress.Utils.ToolTipController).GetMethod("QueryInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                DevExpress.Utils.ToolTipControlInfo Hover(Control c, Point p) => (DevExpress.Utils.ToolTipControlInfo)query.Invoke(tips, new object[] { c, p });

                // the mouse rests on the first cell, then moves on to the search box and to the label
                Assert.Equal("Строка 1", Hover(grid, new Point(cells.Left + cell.X + 3, cells.Top + cell.Y + 3))?.Text);
                Assert.Same(подсказкаПоиска, Hover(поиск, new Point(3, 3)));
                Assert.Null(Hover(подпись, new Point(3, 3)));
            }
        }

        [Fact]
        public void OlapRow_OverDeliveredDocumentInALaterRunOfTheContract_ShowsOverDelivered()
        {
            using (var list = new MirivexGroupList())
            {
                // The hidden Перепоставлено column gets its value after aggregation from
                // ПерепоставленоValueUpdater.
                var columns = new ColumnBuilder<Costs.Domain.Аналитики.Поставки.АналитикаПоПоставкеDto>()
                    .String("Номер контракта", x => x.НомерКонтракта)
                    .DecimalSumm("Поставлено на сумму", x => x.ПоставленоНаСумму)
                    .Bool("Перепоставлено", x => x.Перепоставлено).AfterAggregationValueUpdater(new Costs.Presentation.Forms.Аналитики.АнализПоставок.ПерепоставленоValueUpdater()).HideByDefault();
                // The comparer treats every pair of items as equal, and the selector returns each
                // item itself.
                list.Init(columns, (a, b) => 0, x => x);
                // OLAP mode is switched on before the items are added.
                list.OlapMode = true;
                // contract 1 has three delivery documents: one, then contract 2's, then two more of which the first is over-delivered
                foreach (var (контракт, сумма, перепоставлено) in new[] { ("1", 100m, false), ("2", 50m, false), ("1", 80m, true), ("1", 20m, false) })
                    list.AddItem(new Costs.Domain.Аналитики.Поставки.АналитикаПоПоставкеDto { НомерКонтракта = контракт, ПоставленоНаСумму = сумма, Перепоставлено = перепоставлено });

                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // MergeOlapRows is private and returns the rows to show. The private fields give
                // the raw items and the olapRows map from each shown row to its merge object.
                var shown = (List<object>)typeof(MirivexGroupList).GetMethod("MergeOlapRows", flags).Invoke(list, null);
                var items = (List<object>)typeof(MirivexGroupList).GetField("items", flags).GetValue(list);
                var merged = (System.Collections.IDictionary)typeof(MirivexGroupList).GetField("olapRows", flags).GetValue(list);
                // Asks a shown row's merge object, by reflection, for the display string of the
                // column with the given caption, computed over the raw items.
                string Shown(object row, string caption)
                {
                    var merge = merged[row];
                    return (string)merge.GetType().GetMethod("GetValueString").Invoke(merge, new object[] { items, columns.Columns.Single(c => c.Caption == caption) });
                }

                // Four documents over two contracts merge into two rows. The first must show "Да",
                // so it is contract 1, where the over-delivered document is neither the first nor
                // the last of its three. The second, contract 2, shows "Нет".
                Assert.Equal(2, shown.Count);
                Assert.Equal("Да", Shown(shown[0], "Перепоставлено"));
                Assert.Equal("Нет", Shown(shown[1], "Перепоставлено"));
            }
        }
    }
}
