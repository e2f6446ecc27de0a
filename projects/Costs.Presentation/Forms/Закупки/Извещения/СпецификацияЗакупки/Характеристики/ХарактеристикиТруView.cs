/*
 * Builds a dialog for editing a list of purchase-item characteristics in a grid, with a toolbar
 * above it and OK/Cancel buttons below. ManualGridManager owns the grid rows and the
 * characteristics list. The toolbar buttons either call the manager directly or forward clicks to
 * bar items that were handed to it. The nested data source reads and writes that list through the
 * manager and keeps the classifier and code as its own state. Set exposes the data source, so
 * after OK a caller reads the edited characteristics from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Характеристики;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    /// <summary>
    /// Editor of the characteristics of one purchase item (the КТРУ or ОКПД2 code it is opened for):
    /// the characteristics are edited in the grid row by row, with their values, units and
    /// instructions. OK returns the edited set through Set.
    /// </summary>
    public class ХарактеристикиТруView : BaseView, IРедактированиеХарактеристикView
    {
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView;
        private readonly ManualGridManager manualGridManager;
        private readonly ХарактеристикиDataSource set;

        public ХарактеристикиТруView(
            IUIFactory uiFactory,
            IПоискКТРУService поискКтруService,
            string кодКтру,
            КлассификаторКода классификаторКода,
            IMessageView messageView,
            OkeiService okeiService,
            bool инструкцияОбязательна,
            Costs.Domain.Закупки.СпецификацияЗакупкиValidationContext спецификацияЗакупкиValidationContext,
            Costs.Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки)
        {
            Name = "ХарактеристикиТруView";
            // An empty or null code gives the bare title "Характеристики"; a code of "12.34" gives
            // "Характеристики 12.34".
            Text = string.IsNullOrEmpty(кодКтру) ? "Характеристики" : "Характеристики " + кодКтру;
            ClientSize = new Size(900, 560);

            gridView = new GridView(grid);
            grid.MainView = gridView;

            var deleteItem = new BarButtonItem { Caption = "Удалить" };
            var addCopyItem = new BarButtonItem { Caption = "Добавить копию" };
            // The delete and copy bar items are given to the manager, and the toolbar buttons
            // below only call PerformClick on them. Whatever the manager attaches to these items
            // therefore decides what Delete and Add copy do.
            manualGridManager = new ManualGridManager(gridView, okeiService, deleteItem, addCopyItem, инструкцияОбязательна);

            var addButton = new SimpleButton { Text = "Добавить характеристику", Dock = DockStyle.Left, Width = 170 };
            var addCopyButton = new SimpleButton { Text = addCopyItem.Caption, Dock = DockStyle.Left, Width = 130 };
            var deleteButton = new SimpleButton { Text = deleteItem.Caption, Dock = DockStyle.Left, Width = 100 };
            // Adding skips the bar items and passes a new, empty characteristic straight to the
            // manager.
            addButton.Click += (s, e) => manualGridManager.AddХарактеристика(new ХарактеристикаОбъектаЗакупки());
            addCopyButton.Click += (s, e) => addCopyItem.PerformClick();
            deleteButton.Click += (s, e) => deleteItem.PerformClick();
            var toolbar = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(2) };
            // Docking lays out controls from the end of the collection, so adding them in reverse
            // puts them in the order Add, Add copy, Delete from the left edge.
            toolbar.Controls.Add(deleteButton);
            toolbar.Controls.Add(addCopyButton);
            toolbar.Controls.Add(addButton);

            var okButton = new SimpleButton { Text = "ОК", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var cancelButton = new SimpleButton { Text = "Отмена", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // With a client width of 900, Cancel sits at x = 900 − 90 − 12 = 798 and OK at 798 −
            // 90 − 8 = 700. The Right anchor keeps both at the right edge when the form is
            // resized.
            cancelButton.Location = new Point(ClientSize.Width - cancelButton.Width - 12, 7);
            okButton.Location = new Point(cancelButton.Left - okButton.Width - 8, 7);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            okButton.Click += (s, e) =>
            {
                // Closing the editor and updating the row pushes an in-progress cell edit into the
                // data before the dialog closes. Without this, the last typed value would be
                // missing from Set.
                gridView.CloseEditor();
                gridView.UpdateCurrentRow();
                DialogResult = DialogResult.OK;
            };
            // Esc triggers the Cancel button, which closes the dialog with DialogResult.Cancel.
            CancelButton = cancelButton;

            // The grid is added first, so it is docked last. The toolbar and the button panel take
            // the top and bottom edges, and the Fill grid gets the space left between them.
            Controls.Add(grid);
            Controls.Add(toolbar);
            Controls.Add(buttons);

            // This must run after the manager exists, because the data source keeps a reference to
            // it.
            set = new ХарактеристикиDataSource(manualGridManager, классификаторКода, кодКтру);
        }

        public IDataSource<ХарактеристикиVm> Set => set;

        /// <summary>
        /// The characteristics live in the grid; the classifier and the code stay those the editor was
        /// opened with unless a value sets others.
        /// </summary>
        private class ХарактеристикиDataSource : DataSourceBase<ХарактеристикиVm>
        {
            private readonly ManualGridManager manager;
            private КлассификаторКода классификатор;
            private string код;

            public ХарактеристикиDataSource(ManualGridManager manager, КлассификаторКода классификатор, string код)
            {
                this.manager = manager;
                this.классификатор = классификатор;
                this.код = код;
            }

            /// <summary>
            /// The defaults are an empty list plus the current classifier and code, which may
            /// differ from the constructor's values if SetValue has changed them.
            /// </summary>
            public override void ResetToDefault()
            {
                Value = new ХарактеристикиVm { Характеристики = new List<ХарактеристикаОбъектаЗакупки>(), Классификатор = классификатор, КодКтруИлиОкпд = код };
            }

            public override void ShowUserValidationResult()
            {
            }

            protected override void SetValue(ХарактеристикиVm value)
            {
                // A null value keeps the classifier and code but still clears the grid to an empty
                // list.
                if (value != null)
                {
                    классификатор = value.Классификатор;
                    // The classifier is always replaced, even by null. The code falls back to the
                    // current one, so a value with a null code keeps the code the editor was
                    // opened with.
                    код = value.КодКтруИлиОкпд ?? код;
                }
                manager.Характеристики = value?.Характеристики ?? new List<ХарактеристикаОбъектаЗакупки>();
            }

            /// <summary>
            /// The result is always Valid. Each read builds a new view model that holds the
            /// manager's current list.
            /// </summary>
            protected override ValueState<ХарактеристикиVm> ValueState =>
                ValueState<ХарактеристикиVm>.Valid(new ХарактеристикиVm
                {
                    Характеристики = manager.Характеристики,
                    Классификатор = классификатор,
                    КодКтруИлиОкпд = код
                });
        }
    }
}
