/*
 * Drives the register report dialog. Run resets the customer, presets the period to the current
 * calendar year, loads the method tree given to the constructor and shows the view. The OK
 * handler, subscribed in the constructor, validates customer, start date and end date in that
 * order, stopping at the first failure. It then rejects a start after the end, generates the
 * report from the selected methods and hides the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Interfaces;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Statistic;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
	internal class РеестрЗакупокReportPresenter
	{
		private readonly IРеестрЗакупокReportView view;
		private readonly IЗакупкаService закупкаService;
		private readonly IErrorsView errorsView;
	    /// <summary>
	    /// Tree built elsewhere, for example by РасширенныйСпособЗакупкиTreeBuilder, and only
	    /// passed on to the view in Run.
	    /// </summary>
	    private readonly List<Mirivex.Clr.TreeNode<РасширенныйСпособЗакупки>> способыЗакупкиNodes;
	    private readonly IОтчетыNpoiService _отчетыXlsService;

		public РеестрЗакупокReportPresenter(IРеестрЗакупокReportView view, IЗакупкаService закупкаService, IErrorsView errorsView, List<Mirivex.Clr.TreeNode<РасширенныйСпособЗакупки>> способыЗакупкиNodes, IОтчетыNpoiService отчетыXlsService)
		{
			this.view = view;
			this.закупкаService = закупкаService;
			this.errorsView = errorsView;
		    this.способыЗакупкиNodes = способыЗакупкиNodes;
		    view.OkClicked += view_OkClicked;
		    _отчетыXlsService = отчетыXlsService;
		}


		/// <summary>
		/// Shows the validation messages first so the user sees why the check failed, then reports
		/// validity.
		/// </summary>
		private bool ValidateAndShowErrors<T>(Mirivex.UICommon.IDataSource<T> dataSource)
		{
			dataSource.ShowUserValidationResult();
			return dataSource.IsValid;
		}



		private void view_OkClicked(object sender, EventArgs e)
		{
            if (!ValidateAndShowErrors(view.Заказчик))
            {
                return;
            }
		    if (!ValidateAndShowErrors(view.СДаты))
		    {
		        return;
		    }
		    if (!ValidateAndShowErrors(view.ПоДату))
		    {
		        return;
		    }

            // Equal dates pass, so a one-day period is allowed.
            if (view.СДаты.Value > view.ПоДату.Value)
            {
                var validationResult = new ValidationResult();
                validationResult.AddError("Начальная дата формирования отчета больше конечной");
                errorsView.Title = "Ошибки валидации";
                errorsView.Show(validationResult);
                return;
            }
            
            var selectedСпособыЗакупки = GetВыбранныеСпособыЗакупки();

            // A customer without a value yields a null id, which goes into the purchase filter
            // unchanged.
            new РеестрЗакупокReportGenerator(this.закупкаService, _отчетыXlsService).GenerateReport(selectedСпособыЗакупки.ToList(), view.СДаты.Value, view.ПоДату.Value, view.Заказчик.Value?.Id);

			// Reached only if generation returns normally; an exception leaves the dialog open.
			view.HideView();
		}


	    private IEnumerable<РасширенныйСпособЗакупки> GetВыбранныеСпособыЗакупки()
	    {
	        return view.GetSelectedСпособыЗакупки();
	    }


		public void Run()
		{
		    Statistics.Event("Report", "Reestr zakupok", "Show view");
		    view.Заказчик.ResetToDefault();            
            view.СДаты.Value = Mirivex.Clr.Standard.DateTimeHelper.YearBegin(DateTime.Now.Year);
            view.ПоДату.Value = Mirivex.Clr.Standard.DateTimeHelper.YearEnd( DateTime.Now.Year);
		    // Must run before ShowView so the tree is filled when the dialog appears.
		    view.SetСпособыЗакупокFilter(способыЗакупкиNodes);
			view.ShowView();
		}
	}
}
