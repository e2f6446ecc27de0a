/*
 * Produces the procurement register Excel file for the methods a user selected. GenerateReport
 * records a statistics event and passes a deferred CreateReport call and the template name to the
 * Excel service, which runs the call when building the file. CreateReport loads purchases for the
 * customer whose contract was concluded in the period. It keeps those matching at least one
 * selection and hands their contracts to РеестрЗакупокReportService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Statistic;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
	internal class РеестрЗакупокReportGenerator
	{
		private readonly IЗакупкаService закупкаService;
		private readonly IОтчетыNpoiService _отчетыXlsService;

		public РеестрЗакупокReportGenerator(IЗакупкаService закупкаService, IОтчетыNpoiService отчетыXlsService)
	    {
	        this.закупкаService = закупкаService;
		    _отчетыXlsService = отчетыXlsService;
		}


        internal void GenerateReport(List<РасширенныйСпособЗакупки> выбранныеСпособыЗакупки, DateTime СДаты, DateTime ПоДату, int? заказчикId)
        {
            Statistics.Event("Report", "Reestr zakupok", "Generate report");
            // The lambda captures the arguments, so the data query runs only when the service
            // invokes it.
            _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(
                () => CreateReport(выбранныеСпособыЗакупки, СДаты, ПоДату, заказчикId),
                РеестрЗакупокReportService.TemplateFileName);
	    }


	    private ОбычныйОтчет CreateReport(List<РасширенныйСпособЗакупки> выбранныеСпособыЗакупки, DateTime СДаты, DateTime ПоДату, int? заказчикId)
	    {
	        var filter = new ЗакупкаGetAllFilter { ЗаказчикId = заказчикId };
	        filter.КонтрактЗаключенBetween(СДаты, ПоДату);
	        // Any stops at the first matching selection, so a purchase matching several selections
	        // is still listed once.
	        var models = закупкаService.GetAll(filter)
	                                    .Where(закупка => выбранныеСпособыЗакупки.Any(выбор => ЗакупкаПодходитПодВыбор(закупка, выбор)))
	                                    .ToList();

	        return new РеестрЗакупокReportService().CreateReport(models.Select(x => x.Контракт), СДаты, ПоДату);
	    }


		/// <summary>
		/// Checks run in order, each able to decide. Example: a single-supplier purchase with base
		/// ЗакупкиДо600 is rejected by the "Другие основания" node at the exclusion check, but
		/// accepted by the "(п. 4)" node because the fixed base equals its own.
		/// </summary>
		private bool ЗакупкаПодходитПодВыбор(Закупка закупка, РасширенныйСпособЗакупки выбор)
        {
            if (закупка.СпособЗакупки != выбор.СпособЗакупки)
            {
                return false;
            }
            // Purchases that are not single-supplier match on method alone; the base fields of the
            // selection are ignored for them.
            if (закупка.СпособЗакупки.ТипРазмещения != Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик)
            {
                return true;
            }
            if (выбор.ExceptОснованияЗаключенияКонтрактаСЕп != null && выбор.ExceptОснованияЗаключенияКонтрактаСЕп.Contains(закупка.ОснованиеЗаключенияКонтрактаЕП))
            {
                return false;
            }
            // A selection with no fixed base accepts any base that passed the exclusion check.
            if (!выбор.ОснованиеЗаключенияКонтрактаСЕп.HasValue)
            {
                return true;
            }
            return выбор.ОснованиеЗаключенияКонтрактаСЕп.Value == закупка.ОснованиеЗаключенияКонтрактаЕП;
        }

	}
}
