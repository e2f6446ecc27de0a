/*
 * Shows the reference values of one purchase characteristic as a checklist grid, where several
 * values, quantitative or qualitative, can be ticked at once. A Set…СправочныеЗначения call
 * replaces the grid's data source with row view models and records the kind. Assigning a value
 * property ticks the matching rows and stores the assigned objects, and reading it collects the
 * ticked rows. Ticks change through the check editor or the space key; both paths raise
 * ValueChanged after the row's Checked flag is updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Характеристики;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    class GridViewЗначенияManager: IЗначенияManager
    {
        private readonly GridView gridView;
        /// <summary>
        /// Copies of the collections last assigned to the value properties; the getters search them
        /// so that a ticked row returns the caller's own object when one matches.
        /// </summary>
        private ЗначениеКачественнойХарактеристикиЗакупки[] _значенияКачественнойХарактеристики;
        private ЗначениеКоличественнойХарактеристикиЗакупки[] _значенияКоличественнойХарактеристики;

        public event EventHandler ValueChanged;

        public GridViewЗначенияManager(GridView gridView)
        {
            this.gridView = gridView;
            InitGrid(gridView);
            // Each time the grid shows an in-place editor, the checkbox editor's CheckedChanged is
            // hooked, so a click takes effect at once.
            gridView.ShownEditor += delegate
            {
                (gridView.ActiveEditor as CheckEdit).CheckedChanged += (c, d) =>
                {
                    // PostEditor writes the editor value into the row's Checked before listeners
                    // read the values; without it the getter would still see the old tick.
                    gridView.PostEditor();
                    ValueChanged.InvokeHandler();
                };
            };
            gridView.KeyPress += GridView_KeyPress;
        }

        
        private ТипХарактеристикиКачественнаяКоличественная _тип;

        public ТипХарактеристикиКачественнаяКоличественная Тип => _тип;

        public ICollection<ЗначениеКачественнойХарактеристикиЗакупки> КачественныеЗначения
        {
            get
            {
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Качественная)
                    return Array.Empty<ЗначениеКачественнойХарактеристикиЗакупки>();

                var gridDataSource = gridView.GridControl.DataSource as IEnumerable<ЗначениеХарактеристикиЗакупкиGridViewViewModel>;
                var result = new List<ЗначениеКачественнойХарактеристикиЗакупки>();
                foreach (var vm in gridDataSource)
                {
                    if (!vm.Checked)
                        continue;
                    // Rows and stored values are matched by description text. For example, with
                    // reference rows A, B and C and stored [B'], where B' has B's description, if
                    // the user also ticks C the result is [B', C].
                    var v = _значенияКачественнойХарактеристики.FirstOrDefault(x => x.ОписаниеКачественнойХарактеристики == vm.КачественноеValue.ОписаниеКачественнойХарактеристики) ?? vm.КачественноеValue;
                    result.Add(v);
                }
                return result;
            }
            set
            {
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Качественная) return;
                // Needs the data source filled by SetКачественныеСправочныеЗначения first;
                // assigned values that match no row tick nothing and are left out of later reads.
                _значенияКачественнойХарактеристики = value.ToArray();
                foreach (var vm in gridView.GridControl.DataSource as IEnumerable<ЗначениеХарактеристикиЗакупкиGridViewViewModel>)
                {
                    vm.Checked = _значенияКачественнойХарактеристики.Any(x => x.ОписаниеКачественнойХарактеристики == vm.КачественноеValue.ОписаниеКачественнойХарактеристики);
                }

                // RefreshDataSource redraws the grid, because Checked is a plain property that
                // raises no change notification.
                gridView.GridControl.RefreshDataSource();
            }
        }

        public ICollection<ЗначениеКоличественнойХарактеристикиЗакупки> КоличественныеЗначения
        {
            get
            {
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная)
                    return Array.Empty<ЗначениеКоличественнойХарактеристикиЗакупки>();

                var gridDataSource = gridView.GridControl.DataSource as IEnumerable<ЗначениеХарактеристикиЗакупкиGridViewViewModel>;
                var result = new List<ЗначениеКоличественнойХарактеристикиЗакупки>();
                foreach (var vm in gridDataSource)
                {
                    if (!vm.Checked)
                        continue;
                    // Quantitative values are matched with IsEqual instead of description text,
                    // here and in the setter.
                    var v = _значенияКоличественнойХарактеристики.FirstOrDefault(x => x.IsEqual(vm.КоличественноеValue)) ?? vm.КоличественноеValue;
                    result.Add(v);
                }
                return result;
            }
            set
            {
                if (Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная) return;
                _значенияКоличественнойХарактеристики = value.ToArray();
                foreach (var vm in gridView.GridControl.DataSource as IEnumerable<ЗначениеХарактеристикиЗакупкиGridViewViewModel>)
                {
                    vm.Checked = _значенияКоличественнойХарактеристики.Any(x => x.IsEqual(vm.КоличественноеValue));
                }
                gridView.GridControl.RefreshDataSource();
            }
        }

        public void SetКачественныеСправочныеЗначения(IEnumerable<ЗначениеКачественнойХарактеристикиЗакупки> качественныеЗначенияИзСправочника)
        {
            // ToList fixes one set of view models, so the Checked flags set on them persist; a
            // lazy Select would build fresh rows on each enumeration and lose the ticks.
            gridView.GridControl.DataSource = качественныеЗначенияИзСправочника?.Select(x => new ЗначениеХарактеристикиЗакупкиGridViewViewModel(x)).ToList();
            _тип = ТипХарактеристикиКачественнаяКоличественная.Качественная;
        }

        public void SetКоличественныеСправочныеЗначения(IEnumerable<ЗначениеКоличественнойХарактеристикиЗакупки> количественныеЗначенияИзСправочника)
        {
            gridView.GridControl.DataSource = количественныеЗначенияИзСправочника?.Select(x => new ЗначениеХарактеристикиЗакупкиGridViewViewModel(x)).ToList();
            _тип = ТипХарактеристикиКачественнаяКоличественная.Количественная;
        }

        private static void InitGrid(GridView gridView)
        {
            // Declares two columns from the row view model: the editable tick box, fixed on the
            // left and 30 pixels wide, and the read-only description.
            gridView.With<ЗначениеХарактеристикиЗакупкиGridViewViewModel>(s =>
            {
                s.Columns.Add(x => x.Checked,
                    cs =>
                    {
                        cs.Caption = "Вкл";
                        cs.OptionsColumn.AllowEdit = true;
                        cs.Width = 30;
                        cs.Fixed = FixedStyle.Left;
                    });
                s.Columns.Add(x => x.Описание,
                    cs =>
                    {
                        cs.Caption = "Описание характеристики";
                        cs.OptionsColumn.AllowEdit = false;
                        cs.OptionsColumn.AllowMove = false;
                        cs.OptionsColumn.AllowShowHide = false;
                        cs.OptionsColumn.AllowSize = true;
                        cs.OptionsColumn.AllowSort = DefaultBoolean.True;
                        cs.OptionsColumn.ReadOnly = true;
                    });
            });
            gridView.OptionsView.ShowColumnHeaders = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView.OptionsView.ShowIndicator = false;
            gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridView.OptionsView.ColumnAutoWidth = false;

            // Row multi-selection lets the space key in GridView_KeyPress tick or untick several
            // rows at once.
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;

            // Columns[1] is the description column, the second one added above; with column
            // auto-width off, it takes up the remaining width.
            gridView.AutoFillColumn = gridView.Columns[1];
        }

        private void GridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            var grid = sender as GridView;
            if (e.KeyChar ==' ')
            {
                // Every selected row takes the opposite of the first selected row's tick. For
                // example, if the first row is ticked and the second is not, both end up unticked.
                var selected = grid.GetSelectedRows();
                if (selected.Length == 0)
                    return;
                var newVal = !(grid.GetRow(selected[0]) as ЗначениеХарактеристикиЗакупкиGridViewViewModel).Checked;
                foreach (var i in selected)
                {
                    (grid.GetRow(i) as ЗначениеХарактеристикиЗакупкиGridViewViewModel).Checked = newVal;
                }
                grid.RefreshData();
                ValueChanged.InvokeHandler();
            }
        }
     }
}
