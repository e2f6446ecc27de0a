/*
 * Builds a report for one purchase. A modal picker lists every purchase DTO, loaded under a
 * progress form. When the user confirms, the first selected id is taken, and a new report
 * presenter runs with a delegate that loads that purchase.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ЗакупкаList;
using Costs.Domain.Закупки;
using Mirivex.Controls;
using Mirivex.Controls.GenericListView;
using Mirivex.Presentation;

namespace Costs.Presentation.Presenters.Отчеты
{
    public class ОтчетПоЗакупкеPresenter2RunableAdapter : IRunable
    {
        private readonly Func<IОтчетПоЗакупкеPresenter> отчетПоЗакупкеPresenter;
        private readonly IЗакупкаDtoService закупкаDtoServiceProvider;
        private readonly Func<IЗакупкаService> закупкаServiceProvider;
        private readonly IModuleSettings moduleSettings;

        public ОтчетПоЗакупкеPresenter2RunableAdapter(
            Func<IОтчетПоЗакупкеPresenter> отчетПоЗакупкеPresenter, 
            IЗакупкаDtoService закупкаDtoServiceProvider, 
            Func<IЗакупкаService> закупкаServiceProvider, 
            IModuleSettings moduleSettings)
        {
            this.отчетПоЗакупкеPresenter = отчетПоЗакупкеPresenter;
            this.закупкаDtoServiceProvider = закупкаDtoServiceProvider;
            this.закупкаServiceProvider = закупкаServiceProvider;
            this.moduleSettings = moduleSettings;
        }

        public void Run()
        {
            // The id is copied out so that the picker can be disposed before the report runs.
            int закупкаId;
            using (var view = new GenericListView<ЗакупкаDto>())
            {
                view.ShowCaption = true;
                view.Caption = "Выберите закупку";
                view.EnableEmptySelection = false;
                view.OkButtonCaption = "Построить отчет";
                view.ViewTitle = "Выбор закупки";
                
                view.Setup(ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXВсе(moduleSettings), (x) => x.Id);
                view.Fill(ProgressForm.Wait(() => закупкаDtoServiceProvider.GetDtoAll(new ЗакупкаDtoFilter(), ЗакупкаDtoProperties.All, 0)));

                // Any result other than OK ends without a report.
                if (view.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                закупкаId = view.Result.First().Id;
            }
            var presenter = отчетПоЗакупкеPresenter();
            // The purchase is loaded only when the presenter calls the delegate, each time through
            // a service freshly obtained from the provider.
            presenter.Run(() => закупкаServiceProvider().Get(закупкаId));
        }
    }
}
