/*
 * Drives the reconciliation-act report from the UI. The purchases are loaded and validated behind
 * a wait form, and each one must have a contract. Generation is then handed to the NPOI export
 * service as a deferred call together with the template path.
 */
using System;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Presentation.FormsCommonControls.ReportsUi;

namespace Costs.Presentation.Отчеты.АктСверкиИсполнений
{
	using System.Diagnostics.CodeAnalysis;
	using JetBrains.Annotations;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;

	public class ОтчетАктСверкиService
	{
		private readonly string templateFileName;
		private readonly IMessageView messageView;
		private readonly IОтчетыNpoiService _отчетыXlsService;
		private readonly АктСверкиИсполненияКонтрактаReportDataService reportService;

		public ОтчетАктСверкиService(
			IMessageView messageView,
			IКтруLookupService ктруLookupService,
			IОкпд2Service окпд2Service,
			IОтчетыNpoiService отчетыXlsService)
		{
			reportService = new АктСверкиИсполненияКонтрактаReportDataService(ктруLookupService, окпд2Service);
			templateFileName = @"Отчеты\актсверкиисполнения.xlsx";
			this.messageView = messageView;
			_отчетыXlsService = отчетыXlsService;
		}

		/// <summary>
		/// The single-purchase overload wraps the result in a one-element array, so its delegate is
		/// also invoked inside the wait form.
		/// </summary>
		public void Run([NotNull] Func<Закупка> getЗакупкаFunc) => Run(() => new[] { getЗакупкаFunc() });

		public void Run([NotNull] Func<Закупка[]> getЗакупкиFunc)
		{
			if (getЗакупкиFunc == null) throw new ArgumentNullException(nameof(getЗакупкиFunc));
			Закупка[] закупки;
			// The finally block hides the wait form on early returns and on exceptions thrown
			// while loading or validating.
			using (var waitForm = new WaitForm(GlobalFormObjects.MainForm, "Обработка закупок..."))
			{
				try
				{
					waitForm.Показать();
					закупки = getЗакупкиFunc();
					// Validation stops at the first purchase with errors: the error text is shown
					// and Run returns before any report is generated.
					foreach (var закупка in закупки)
					{
						var validationResult = InnerВалидироватьЗакупкуДляОтчета(закупка);
						if (validationResult.HasErrors())
						{
							messageView.Error(validationResult.ErrorsToString());
							return;
						}

						if (validationResult.HasWarnings())
						{
							messageView.Question(validationResult.WarningsToString() + "\r\nПродолжить?",
								"Мы обнаружили что-то странное", true);
							return;
						}
					}
				}
				finally
				{
					waitForm.Скрыть();
				}
			}

			// This runs after the wait form is disposed. Generate is passed as a lambda capturing
			// закупки, so report building happens inside the export service.
			_отчетыXlsService.СформироватьИСохранитьОтчетВExcel(() => Generate(закупки), templateFileName);
		}

		public string ЗаголовокОкна => "Отчет акт сверки исполнения";

		/// <summary>
		/// Offered only for purchases with a concluded contract, matching the contract check in
		/// validation.
		/// </summary>
		public bool ПоказыватьДляОтчета(ЗакупкаDto закупкаDto) => закупкаDto.Заключен_контракт;

		private ValidationResult InnerВалидироватьЗакупкуДляОтчета(Закупка закупка)
		{
			ValidationResult vr = new ValidationResult();
			if (закупка.Контракт == null)
			{
				vr.AddError(
					"Контракт по выбранной закупке не был заключен. Формирование акта сверки возможно только для закупок с заключенными контрактами.");
			}

			return vr;
		}

		private Mirivex.Excel.ОбычныйОтчет Generate(Закупка[] закупки)
		{
			// The report's formation date is the current day without a time part.
			return reportService.CreateReport(закупки, DateTime.Today);
		}
	}
}
