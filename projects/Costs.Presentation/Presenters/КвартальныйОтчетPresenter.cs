/*
 * Builds the quarterly report. Run resets the customer and period pickers and shows the dialog. On
 * OK both pickers are validated. An ИтогиCalculator is then built over the customer's purchases
 * for the period's year and filtered by the given laws and the chosen funding sources. The report
 * builder is initialised with it, and its report goes to the Excel service with the builder's
 * template name. If an exception occurs the error is shown and the dialog stays open; otherwise
 * the dialog is hidden.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Caculators;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Отчеты;
using Costs.Statistic;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;
using Mirivex.Excel.Domain.ClassicGenerator;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    public class КвартальныйОтчетPresenter
    {
        readonly IТоргиЗакупкиReportView view;
        IЗакупкиReportService reportBuilder;
        private readonly IEnumerable<Закон> законы;
        private readonly IЗакупкаService закупкаService;
        private readonly ВидРасходаService _видРасходаService;
        private readonly IОтчетыXlsService _отчетыXlsService;

        public КвартальныйОтчетPresenter(
            IТоргиЗакупкиReportView view, 
            IЗакупкиReportService reportService,
            IEnumerable<Закон> законы, 
            IЗакупкаService закупкаService,
            ВидРасходаService видРасходаService, 
            IОтчетыXlsService отчетыXlsService 
            )
        {
            this.view = view;
            view.OkClicked += ViewOkClicked;
            this.reportBuilder = reportService;
            this.законы = законы;
            this.закупкаService = закупкаService;
            _видРасходаService = видРасходаService;
            _отчетыXlsService = отчетыXlsService;
        }

        /// <summary>
        /// Shows the source's validation result to the user and returns whether it is valid.
        /// </summary>
        private bool ValidateAndShowErrors<T>(IDataSource<T> dataSource)
        {
            dataSource.ShowUserValidationResult();
            return dataSource.IsValid;
        }

        void ViewOkClicked(object sender, EventArgs e)
        {
            // Stops at the first invalid picker, so the period is not checked while the customer
            // is invalid.
            if (!ValidateAndShowErrors(view.Заказчик)) return;
            if (!ValidateAndShowErrors(view.ОтчетныйПериод)) return;

            Statistics.Event("Report", "1-contract", "Generate report");

            var заказчик = view.Заказчик.Value;
            var отчетныйПериод = view.ОтчетныйПериод.Value;
            bool сНачалаГода = view.СНачалаГода;

            // After a failure the dialog stays open, so the user can change the inputs and try
            // again.
            bool success = true;
            try
            {
                _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(
                      () =>
                      {
                          // With no half-year selected the calculator gets false and 0. A null
                          // customer passes a null ЗаказчикId to the purchase filter. This lambda
                          // runs inside the Excel service, so any exception it throws reaches the
                          // catch below.
                          var calc = new ИтогиCalculator(
                              отчетныйПериод.Год,
                              отчетныйПериод.ПоКварталВключительно,
                              сНачалаГода,
                              отчетныйПериод.Полугодие.HasValue,
                              отчетныйПериод.Полугодие ?? 0, 
                              закупкаService.GetAll(new ЗакупкаGetAllFilter {ЗаказчикId =  заказчик?.Id, ГодАктивности = отчетныйПериод.Год}),
                              _видРасходаService
                          ).ФильтрПоЗаконам(законы)
                              .ФильтрПоИсточникам(view.ИсточникиФинансирования.Value);

                          reportBuilder.Init(calc, заказчик);
                          return reportBuilder.CreateReport();
                      },reportBuilder.TemplateFileName);    
            }
            catch (Exception ex)
            {
                success = false;
                view.ShowError(ex);     
            }
            if (success)
            {
                view.HideView();
            }
        }
 
        public void Run()
        {
            Statistics.Event("Report", "1-contract", "Show view");
            view.Заказчик.ResetToDefault();
            view.ОтчетныйПериод.ResetToDefault();
            view.ShowView();
        }
    }
}
