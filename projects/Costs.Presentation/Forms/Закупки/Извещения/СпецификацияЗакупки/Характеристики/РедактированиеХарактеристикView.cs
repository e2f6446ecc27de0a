/*
 * The constructor lays out the dialog, adds a toolbar and hands the upper list to
 * СправочнаяХарактеристикаListPresenter with the КТРУ code. It hands the lower grid to
 * ManualGridManager together with the toolbar buttons. Writing the set stores the view model and
 * splits its items by ИзСправочника between the presenter's collection and the grid manager.
 * Reading rebuilds a new view model from both sides and the stored classifier fields. Two copy
 * paths, the presenter's event and the list's button, both end in AddCopy, which adds to the grid
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    /// <summary>
    /// Dialog of a specification's characteristics: above, the characteristics from the КТРУ
    /// catalogue (opened for viewing, copied into additional ones by the list's button); below, the
    /// additional characteristics typed by hand. Set carries the whole set in and out: the ones
    /// with a catalogue code go to the upper list, the rest to the lower grid.
    /// </summary>
    public class РедактированиеХарактеристикView : BaseView, IРедактированиеХарактеристикView
    {
        /// <summary>
        /// Its instruction flag is set in the constructor from the same argument the grid manager
        /// receives.
        /// </summary>
        private readonly СправочнаяХарактеристикаListControl справочныеListControl = new СправочнаяХарактеристикаListControl { Dock = DockStyle.Fill };
        private readonly GridControl manualGridControl = new GridControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Created in the constructor because it has to be attached to the grid control.
        /// </summary>
        private readonly GridView manualGridView;
        private readonly BarManager barManager;
        /// <summary>
        /// Both bar items are handed to ManualGridManager together with the grid view.
        /// </summary>
        private readonly BarButtonItem barButtonItemDelete = new BarButtonItem { Caption = "Удалить" };
        private readonly BarButtonItem barButtonItemДобавитьКопию = new BarButtonItem { Caption = "Добавить копию" };
        /// <summary>
        /// The DialogResult set on each button closes the form with that result when it is shown
        /// modally.
        /// </summary>
        private readonly SimpleButton okButton = new SimpleButton { Text = "OK", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.OK };
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };

        private readonly СправочнаяХарактеристикаListPresenter справочныеPresenter;
        private readonly ManualGridManager manualGridManager;
        /// <summary>
        /// The last value given to SetVm. GetVm returns null while it is null and otherwise copies
        /// its Классификатор and КодКтруИлиОкпд.
        /// </summary>
        private ХарактеристикиVm vm;

        public РедактированиеХарактеристикView(
            IUIFactory ui,
            IПоискКТРУService поискКтруService,
            IDataSource<string> ктруDataSource,
            IDataSource<КлассификаторКода> классификаторКодаDataSource,
            IMessageView messageView,
            OkeiService okeiService,
            bool инструкцияОбязательна)
        {
            Name = "РедактированиеХарактеристикView";
            Text = "Характеристики";
            ClientSize = new Size(900, 600);

            manualGridView = new GridView(manualGridControl);
            manualGridControl.MainView = manualGridView;

            var справочныеGroup = new GroupControl { Text = "Характеристики из КТРУ", Dock = DockStyle.Top, Height = 260 };
            справочныеGroup.Controls.Add(справочныеListControl);
            var manualGroup = new GroupControl { Text = "Дополнительные характеристики", Dock = DockStyle.Fill };
            manualGroup.Controls.Add(manualGridControl);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            // The fill group is added first, so it is docked last and gets only the space left by
            // the top group and the bottom button panel.
            Controls.Add(manualGroup);
            Controls.Add(справочныеGroup);
            Controls.Add(buttons);
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // The delete and copy commands of the additional characteristics sit on a toolbar.
            barManager = new BarManager { Form = this };
            var bar = new Bar(barManager, "Дополнительные характеристики");
            barManager.Bars.Add(bar);
            bar.AddItem(barButtonItemDelete);
            bar.AddItem(barButtonItemДобавитьКопию);

            // The flag is set before the presenter is created, so the list has it from the start.
            справочныеListControl.ИнструкцияОбязательна = инструкцияОбязательна;
            // Catalogue characteristics come from the КТРУ code; for an ОКПД2 code the list stays
            // empty.
            var кодКтру = классификаторКодаDataSource.IsValid && классификаторКодаDataSource.Value == КлассификаторКода.КТРУ && ктруDataSource.IsValid
                ? ктруDataSource.Value
                : null;
            справочныеPresenter = new СправочнаяХарактеристикаListPresenter(ui, справочныеListControl, поискКтруService, кодКтру);
            manualGridManager = new ManualGridManager(manualGridView, okeiService, barButtonItemDelete, barButtonItemДобавитьКопию, инструкцияОбязательна);

            // Both the list's own copy button and its "add on base" action put a copy of the
            // catalogue characteristic (without its code) among the additional ones.
            справочныеPresenter.AddCopyEvent += (s, e) => AddCopy(e.Характеристика);
            // When no item is focused, found is false and nothing is added.
            справочныеListControl.AddCopyClick += (s, e) =>
            {
                var (характеристика, found) = справочныеListControl.GetFocusedItem();
                if (found)
                    AddCopy(характеристика);
            };

            Set = new LambdaDataSource<ХарактеристикиVm>(GetVm, SetVm);
        }

        public IDataSource<ХарактеристикиVm> Set { get; }

        /// <summary>
        /// A null characteristic adds nothing.
        /// </summary>
        private void AddCopy(ХарактеристикаОбъектаЗакупки характеристика)
        {
            if (характеристика != null)
                manualGridManager.AddХарактеристика(характеристика.CreateCopy());
        }

        private void SetVm(ХарактеристикиVm value)
        {
            vm = value;
            // For example, five items with two marked ИзСправочника send two to the upper list and
            // three to the grid. A null value empties both.
            var all = value?.Характеристики ?? new List<ХарактеристикаОбъектаЗакупки>();
            справочныеPresenter.CollectionDataSource.Value = all.Where(x => x.ИзСправочника).ToList();
            manualGridManager.Характеристики = all.Where(x => !x.ИзСправочника).ToList();
        }

        private ХарактеристикиVm GetVm()
        {
            // Before any SetVm, or after SetVm(null), the result is null even if rows were added
            // by hand.
            if (vm == null)
                return null;
            // A null list on either side counts as empty.
            var справочные = справочныеPresenter.CollectionDataSource.Value ?? new List<ХарактеристикаОбъектаЗакупки>();
            var ручные = manualGridManager.Характеристики ?? new List<ХарактеристикаОбъектаЗакупки>();
            // Catalogue items come first, then manual ones, so an input of manual A and catalogue
            // B reads back as B, A.
            return new ХарактеристикиVm
            {
                Классификатор = vm.Классификатор,
                КодКтруИлиОкпд = vm.КодКтруИлиОкпд,
                Характеристики = справочные.Concat(ручные).ToList(),
            };
        }
    }
}
