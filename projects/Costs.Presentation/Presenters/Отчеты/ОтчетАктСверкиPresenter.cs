/*
 * Specializes the purchase report presenter for the contract execution reconciliation act. It uses
 * its own Excel template and sheet creator, accepts only purchases with a concluded contract, and
 * builds the report dated today through a report service created from the lookup services.
 */
using System;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Отчеты;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using Mirivex.Excel.Domain.ClassicGenerator;

namespace Costs.Presentation.Presenters.Отчеты
{
	public class ОтчетАктСверкиPresenter : ОтчетПоЗакупкеPresenter
	{
		private readonly ОтчетАктСверкиИсполненияКонтрактаService reportService;

		public override IExcelListCreator ExcelListCreator { get; } =
			new ОтчетАктСверкиExcelListCreator();

		public ОтчетАктСверкиPresenter(IMessageView messageView, IКтруLookupService ктруLookupService, IОкпд2Service окпд2Service,
			IОтчетыXlsService отчетыXlsService) : base("Отчеты\\актсверкиисполнения.xls", messageView, отчетыXlsService)
		{
			reportService = new ОтчетАктСверкиИсполненияКонтрактаService(ктруLookupService, окпд2Service);
		}

		protected override ValidationResult InnerВалидироватьЗакупкуДляОтчета(Закупка закупка)
		{
			var errors = new ValidationResult();
			// A purchase without a contract yields an error, which stops the whole run in the base
			// class.
			if (закупка.Контракт == null)
			{
				errors.AddError("Контракт по выбранной закупке не был заключен. " +
				                "Формирование акта сверки возможно только для закупок с заключенными контрактами.");
			}
			return errors;
		}

		protected override ОбычныйОтчет Generate(Закупка[] закупки)
		{
			return reportService.CreateReport(закупки, DateTime.Today);
		}

		public override string ЗаголовокОкна
		{
			get { return "Отчет акт сверки исполнения"; }
		}

		public override bool ПоказыватьДляОтчета(ЗакупкаDto закупкаDto)
		{
			// The report is offered for a purchase only when the base rule allows it and the DTO
			// says a contract was concluded.
			return base.ПоказыватьДляОтчета(закупкаDto) &&
			       закупкаDto.Заключен_контракт;
		}
	}
}
