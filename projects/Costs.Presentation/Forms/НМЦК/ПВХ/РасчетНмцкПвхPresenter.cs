using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
	/// <summary>
	/// Editor of a PVC price calculation. Besides the usual add / edit / save it builds the
	/// justification report of the calculation from the rows on the form.
	/// </summary>
	public class РасчетНмцкПвхPresenter : AggregateRootEditor<РасчетНМЦКПвх>
	{
		private const string templateFileName = @"Отчеты\обоснованиеНмцкПвх.xlsx";

		private readonly IРасчетНМЦКПвхView view;
		private readonly ILog logger;
		private readonly IОтчетыNpoiService отчетыNpoiService;

		public РасчетНмцкПвхPresenter(
			IРасчетНМЦКПвхView view,
			IUIMapper uiMapper,
			IEntityService<РасчетНМЦКПвх> service,
			ILog logger,
			IОтчетыNpoiService отчетыNpoiService)
			: base(view, uiMapper, service)
		{
			this.view = view;
			this.logger = logger;
			this.отчетыNpoiService = отчетыNpoiService;
			view.СформироватьОтчетClicked += View_СформироватьОтчетClicked;
		}

		private void View_СформироватьОтчетClicked(object sender, EventArgs e)
		{
			// The report is built from the form as it is now, saved or not; invalid input is shown
			// to the user instead.
			if (!IsDataSourceValid())
			{
				ShowUserValidationResult();
				return;
			}
			var расчет = GetEntityFromUI();
			logger.Debug("Отчет по расчету НМЦК ПВХ: {0}", расчет.Название);
			отчетыNpoiService.СохранитьОтчетВExcel(CreateОтчет(расчет), templateFileName);
			Statistics.Event("Tools", "CalculationNMCKPvhReport");
		}

		/// <summary>
		/// One sheet: the calculation's name, date and total as global tags, and one "Строка" line
		/// per row in the order of the rows.
		/// </summary>
		private static ОбычныйОтчет CreateОтчет(РасчетНМЦКПвх расчет)
		{
			var название = string.IsNullOrEmpty(расчет.Название) ? "Расчет НМЦК" : расчет.Название;
			var лист = new ЛистОбычногоОтчета
			{
				Global = new ReflectionReportDataSource(new
				{
					Название = название,
					ДатаРасчета = (расчет.ДатаРасчета ?? DateTime.Today).ToString("dd.MM.yyyy"),
					НМЦК = расчет.СуммаНМЦК
				})
			};
			var номер = 0;
			foreach (var строка in расчет.СтрокиРасчета)
			{
				лист.AddLine(new ReflectionReportDataSource(new
				{
					Номер = ++номер,
					строка.Название,
					ВидМедИзделия = строка.ВидМедИзделия?.ToString(),
					КодВидаМедИзделия = строка.ВидМедИзделия?.КодВидаМедИзделия,
					строка.СредневзвешеннаяЦена,
					строка.КоэффициентЛокализации,
					строка.КоэффициентИнфляции,
					строка.Количество,
					ЕдиницаИзмерения = строка.ЕдиницаИзмерения?.ToString(),
					строка.Цена,
					строка.НМЦК
				}), "Строка");
			}
			return new ОбычныйОтчет
			{
				Sheets = { лист },
				SugestedFileName = DirectoryAndFileUtilities.ReplaceInvalidFileNameSymbols(название).TrimLength(60)
			};
		}
	}
}
