/*
 * Sets up a DevExpress GridView for editing rows of ХарактеристикаОбъектаЗакупкиManualVM in place.
 * InitGrid registers the cell editors on the grid control, builds six typed columns through the
 * With helper and attaches those editors to them. It then sets view options for inline editing,
 * for a new-item row at the bottom and for deleting rows. Two handlers stay attached afterwards.
 * CellValueChanged commits edits in the Text column to the row at once, and GridView_KeyDown makes
 * a bare Delete key empty the focused cell in four of the columns.
 */
using Costs.Controls;
using Costs.Domain.Характеристики;
using Costs.Presentation.Controls.ИдизмLookupRepos;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr.Standard;
using Mirivex.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.Ручные
{
    internal static class ManualGridViewSetuper
    {
        /// <summary>
        /// Each call adds new repository items and subscribes the handlers again, so it belongs
        /// once per view. The едизмVms list supplies the entries of the unit lookup.
        /// </summary>
        public static void InitGrid(GridView gridView, List<ЕдиницаИзмеренияVm> едизмVms)
        {
            // The name and the values columns get separate memo editors, both wrapping text.
            // Together with RowAutoHeight, rows grow to fit long entries.
            var memoName = new RepositoryItemMemoEdit { WordWrap = true };
            gridView.GridControl.RepositoryItems.Add(memoName);

            var memoValues = new RepositoryItemMemoEdit { WordWrap = true };
            gridView.GridControl.RepositoryItems.Add(memoValues);

            var comboИнструкция = new RepositoryItemComboBox();
            comboИнструкция.AllowNullInput = DefaultBoolean.True;
            comboИнструкция.ShowDropDown = ShowDropDown.SingleClick;
            // With HideTextEditor the user can only pick an item from the list and cannot type.
            // AllowNullInput lets the cell hold a null value.
            comboИнструкция.TextEditStyle = TextEditStyles.HideTextEditor;
            // Adds one item per value of ИнструкцияХарактеристики. Each item holds that value's
            // description as Caption and its numeric value, cast to byte, as Code.
            comboИнструкция.Items.AddRange(
                EnumHelper<ИнструкцияХарактеристики>.GetValueList()
                    .Select(x => new ХарактеристикаОбъектаЗакупкиManualVM.ИнструкцияХарактеристикиVm
                    {
                        Caption = x.GetDotnetDescription(),
                        Code = ((byte)x)
                    })
                    .ToArray());
            gridView.GridControl.RepositoryItems.Add(comboИнструкция);

            var едизмEdit = new RepositoryItemTreeListLookUpEdit();
            ЕдиницаИзмеренияLookupHelper.SetupЕдизмLookup(едизмEdit, едизмVms);
            gridView.GridControl.RepositoryItems.Add(едизмEdit);

            // The columns are added in this order. Moving is disabled on every column, so this
            // order is also the display order.
            gridView.With<ХарактеристикаОбъектаЗакупкиManualVM>(s =>
            {
                s.Columns.Add(x => x.Наименование,
                cs =>
                {
                    cs.Caption = "Наименование характеристики";
                    cs.OptionsColumn.AllowEdit = true;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                    cs.OptionsColumn.AllowSize = true;
                    cs.OptionsColumn.AllowSort = DefaultBoolean.True;
                    cs.OptionsColumn.ReadOnly = false;
                    cs.Width = 200;
                    cs.ColumnEdit = memoName;
                });

                s.Columns.Add(x => x.Text,
                   cs =>
                   {
                       cs.Caption = "Значения характеристики";
                       cs.OptionsColumn.AllowEdit = true;
                       cs.OptionsColumn.AllowMove = false;
                       cs.OptionsColumn.AllowShowHide = false;
                       cs.OptionsColumn.AllowSize = true;
                       cs.OptionsColumn.AllowSort = DefaultBoolean.True;
                       cs.OptionsColumn.ReadOnly = false;
                       cs.Width = 300;
                       cs.ColumnEdit = memoValues;
                   });


                s.Columns.Add(x => x.ТипКоличественнаяИлиКачественная,
                    cs =>
                    {
                        cs.Caption = "Тип";
                        cs.OptionsColumn.AllowMove = false;
                        cs.OptionsColumn.AllowShowHide = false;
                        cs.OptionsColumn.AllowSize = true;
                        cs.OptionsColumn.AllowSort = DefaultBoolean.True;
                        // The type column is display only: AllowEdit is off, ReadOnly is on, and
                        // TabStop off keeps keyboard navigation from stopping on it.
                        cs.OptionsColumn.ReadOnly = true;
                        cs.OptionsColumn.TabStop = false;
                        cs.OptionsColumn.AllowEdit = false;
                        cs.Width = 150;
                    });

                s.Columns.Add(x => x.ЕдиницаИзмерения,
                   cs =>
                   {
                       cs.Caption = "Единица измерения";
                       cs.OptionsColumn.AllowEdit = true;
                       cs.OptionsColumn.AllowMove = false;
                       cs.OptionsColumn.AllowShowHide = false;
                       cs.OptionsColumn.AllowSize = true;
                       // The unit and instruction columns cannot be sorted, unlike the name,
                       // values, type and order columns.
                       cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                       cs.OptionsColumn.ReadOnly = false;
                       cs.OptionsColumn.TabStop = true;
                       cs.ColumnEdit = едизмEdit;
                       cs.Width = 100;
                   });

                s.Columns.Add(x => x.Инструкция,
                     cs =>
                     {
                         // The embedded line breaks split this header over three lines. It shows
                         // in full because ColumnHeaderAutoHeight is turned on below.
                         cs.Caption = "Инструкция\n(Как участник закупки указывает \nв заявке значения характеристики)";
                         cs.OptionsColumn.AllowEdit = true;
                         cs.OptionsColumn.AllowMove = false;
                         cs.OptionsColumn.AllowShowHide = false;
                         cs.OptionsColumn.AllowSize = true;
                         cs.OptionsColumn.AllowSort = DefaultBoolean.False;
                         cs.OptionsColumn.ReadOnly = false;
                         cs.OptionsColumn.TabStop = true;
                         cs.ColumnEdit = comboИнструкция;
                         cs.Width = 200;
                     });

                // Order has no ColumnEdit, so the grid uses its default editor for the property's
                // type.
                s.Columns.Add(x => x.Order,
                    cs =>
                    {
                        cs.Caption = "Порядок";
                        cs.OptionsColumn.AllowEdit = true;
                        cs.OptionsColumn.AllowMove = false;
                        cs.OptionsColumn.AllowShowHide = false;
                        cs.OptionsColumn.AllowSize = true;
                        cs.OptionsColumn.AllowSort = DefaultBoolean.True;
                        cs.OptionsColumn.ReadOnly = false;
                        cs.Width = 70;
                    });
            });

            gridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            gridView.OptionsView.ShowColumnHeaders = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            gridView.OptionsView.ShowVerticalLines = DefaultBoolean.True;
            // With automatic column width off, columns keep the widths set above, and only
            // AutoFillColumn stretches into any spare width.
            gridView.OptionsView.ColumnAutoWidth = false;
            // The empty row at the bottom, labelled by NewItemRowText, is where new
            // characteristics are entered. AllowAddRows must stay on for it to work.
            gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gridView.OptionsView.RowAutoHeight = true;
            gridView.RowHeight = 25;
            // Columns[0] is the first column in the view's collection. That is Наименование when
            // the view had no columns before this call.
            gridView.AutoFillColumn = gridView.Columns[0];
            gridView.NewItemRowText = "Новая характеристика";

            gridView.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsBehavior.EditingMode = GridEditingMode.Inplace;
            gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            gridView.OptionsEditForm.ActionOnModifiedRowChange = EditFormModifiedAction.Save;
            gridView.OptionsNavigation.AutoMoveRowFocus = true;
            // Enter moves focus to the next column instead of to the next row.
            gridView.OptionsNavigation.EnterMoveNextColumn = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            gridView.KeyDown += GridView_KeyDown;
            // Only edits in the values column are handled here. Closing the editor and calling
            // UpdateCurrentRow push the new Text into the bound row now, instead of when the user
            // leaves the row.
            gridView.CellValueChanged += (s, e) =>
            {
                var gv = (DevExpress.XtraGrid.Views.Grid.GridView)s;
                if (e.Column.FieldName == nameof(ХарактеристикаОбъектаЗакупкиManualVM.Text))
                {
                    if (gv.IsEditing)
                    {
                        // "Применяет изменения" в таблице, даже если ячейка еще в состоянии редактирования
                        gv.CloseEditor();
                    }
                    gv.UpdateCurrentRow();
                }
            };

            // Чекбоксы
            GridViewTools.EnableCheckBoxSelection(gridView);
        }

        /// <summary>
        /// Reacts only to Delete with no Shift, Ctrl or Alt; otherwise Modifiers is non-zero and
        /// nothing is done. Nothing happens either when no column has focus.
        /// </summary>
        private static void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            var gv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            if (e.KeyCode == Keys.Delete && e.Modifiers == 0)
            {
                var focusedColumn = gv.FocusedColumn;
                if (focusedColumn == null) return;

                // Closing the editor first posts the typed value and ends editing, so
                // SetFocusedValue below acts on the cell itself rather than on an open editor.
                if (gv.IsEditing)
                {
                    gv.CloseEditor();
                }

                var gridColumn = focusedColumn;
                // Only these four columns are cleared. In the Тип and Порядок columns, Delete just
                // closes the editor and leaves the value as it was.
                if (
                    gridColumn.FieldName == nameof(ХарактеристикаОбъектаЗакупкиManualVM.ЕдиницаИзмерения)
                    || gridColumn.FieldName == nameof(ХарактеристикаОбъектаЗакупкиManualVM.Инструкция)
                    || gridColumn.FieldName == nameof(ХарактеристикаОбъектаЗакупкиManualVM.Text)
                    || gridColumn.FieldName == nameof(ХарактеристикаОбъектаЗакупкиManualVM.Наименование)
                    )
                {
                    // Очищаем выбранную ячейку
                    gv.SetFocusedValue(null);
                    // Commits the emptied cell to the row right away, as the CellValueChanged
                    // handler does for Text.
                    gv.UpdateCurrentRow();
                }
            }
        }
    }

}
