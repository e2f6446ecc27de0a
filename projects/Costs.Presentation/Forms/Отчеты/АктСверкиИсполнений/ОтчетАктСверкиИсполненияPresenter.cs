/*
 * Presents a list of purchases for the execution reconciliation report and handles the view's
 * commands. The list reloads under a progress form at start, on the refresh command, and whenever
 * the year or customer filter changes. Each load queries purchase DTOs and keeps only those the
 * report service accepts. Selected rows drive two optional exports: an Excel report through the
 * report service, and sending to ЕИС through the injected delegate. Each button is shown only when
 * its handler exists.
 */
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.ServerInteraction;
using Costs.Presentation.Filters;
using Costs.Presentation.Forms.ЗакупкаList;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Linq;
using Mirivex.Controls.Utility;
using Costs.Domain;
using Costs.Statistic;
using Costs.Presentation.Отчеты.АктСверкиИсполнений;

namespace Costs.Presentation.Forms.Отчеты.АктСверкиИсполнений
{
    public class ОтчетАктСверкиИсполненияPresenter : BasePresenter, IRunable
    {
        private readonly IОтчетАктСверкиИсполненияView view;
        private readonly IЗакупкаDtoService закупкаDtoServiceProvider;
        private readonly IEntityDictionaryService<Закупка> entityService;
        private readonly ОтчетАктСверкиService отчетПоЗакупкеPresenter;
        private readonly Func<Закупка, bool> отправить2ЕИС;

        public ОтчетАктСверкиИсполненияPresenter(PresenterId id,
            IОтчетАктСверкиИсполненияView view, 
            IЗакупкаDtoService закупкаDtoServiceProvider,
            IEntityDictionaryService<Закупка> entityService,
            ОтчетАктСверкиService отчетПоЗакупкеPresenter,
            Func<Закупка, bool> отправить2ЕИС)
            : base(id, view)
        {
            this.view = view;
            this.закупкаDtoServiceProvider = закупкаDtoServiceProvider;
            this.entityService = entityService;
            this.отчетПоЗакупкеPresenter = отчетПоЗакупкеPresenter;
            this.отправить2ЕИС = отправить2ЕИС;

            // Both the report service and the ЕИС delegate may be null; the null-conditional here
            // and the visibility flags below keep the view usable without them.
            view.Title = отчетПоЗакупкеPresenter?.ЗаголовокОкна;
            view.ОбновитьClicked += ViewOnОбновитьClicked;
            // Either filter change reloads the list at once; the customer provider is cast to
            // IObservableValueProvider<Заказчик> to reach its ValueChanged event.
            view.ГодЗаказчикFilter.Год.ValueChanged += (a, b) => UpdateListWithProgress();
            ((IObservableValueProvider<Заказчик>)view.ГодЗаказчикFilter.Заказчик).ValueChanged += (a, b) => UpdateListWithProgress();
            view.Export2ExcelClicked += ViewOnExport2ExcelClicked;
            view.Export2ЕИСClicked += ViewOnExport2ЕИСClicked;
            view.SelectionChanged += ViewOnSelectionChanged;

            view.Export2ExcelVisible = отчетПоЗакупкеPresenter != null;
            view.Export2ЕИСVisible = отправить2ЕИС != null;
        }

        private void ViewOnSelectionChanged(object sender, EventArgs eventArgs)
        {
            var selected = view.GetSelected();
            // Both exports need a selected row, so the buttons follow the selection.
            view.Export2ExcelEnabled = selected != null;
            view.Export2ЕИСEnabled = selected != null;
        }

        private void ViewOnExport2ЕИСClicked(object sender, EventArgs eventArgs)
        {
            var selected = view.GetSelected();
            if (selected == null) return;
            // Only the first selected DTO is sent; its full entity is loaded by Id before it is
            // passed to the delegate.
            отправить2ЕИС(entityService.Get(selected.Id));
        }

        private void ViewOnExport2ExcelClicked(object sender, EventArgs eventArgs)
        {
            var selectedItems = view.GetSelectedItems();
            // An empty selection returns without starting the report.
            if (selectedItems?.Count == 0) return;
            // The query is handed to Run as a function, so entities are loaded by Id only when Run
            // invokes it. Ids that resolve to null are dropped.
            отчетПоЗакупкеPresenter.Run(() => selectedItems
                .Select(c => entityService.Get(c.Id))
                .Where(c => c != null)
                .ToArray());
        }

        private void ViewOnОбновитьClicked(object sender, EventArgs eventArgs)
        {
            UpdateListWithProgress();
        }

        private void UpdateListWithProgress()
        {
            ProgressForm.Wait(UpdateList, view);
        }

        void UpdateList()
        {
            var filter = ЗакупкаEntityFilter.CreateЗакупкаDtoFilterFromView(view.ГодЗаказчикFilter);
            PredefinedЗакупкаDtoFilterHelper.AssignFilter(PredefinedЗакупкаDtoFilter.Все, filter, filter.ГодАктивности);
            // When no year is chosen, 0 is passed as the year.
            var provider = закупкаDtoServiceProvider.GetDtoAll(filter, ЗакупкаDtoProperties.All, view.ГодЗаказчикFilter.Год.IsValueChosen ? view.ГодЗаказчикFilter.Год.Value : 0);
            // With no report service, every DTO is shown.
            var закупки = provider.Where(c => отчетПоЗакупкеPresenter == null || отчетПоЗакупкеPresenter.ПоказыватьДляОтчета(c)).ToList();
            view.UpdateList(закупки);
        }

        public void Run()
        {
            // The list is filled before the tab is shown.
            UpdateListWithProgress();
            view.ShowInTab();
        }
    }
}
