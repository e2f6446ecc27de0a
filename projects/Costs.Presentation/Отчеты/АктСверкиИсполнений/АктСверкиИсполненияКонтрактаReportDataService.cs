/*
 * Turns purchases into a reconciliation-act report with one sheet per purchase, each based on the
 * "Акт" template sheet. The header comes from the contract, the customer and the contract's first
 * supplier. The table has one line per contract specification, with contracted, delivered and
 * remaining quantities and sums taken from an АналитикаПоПоставкеDto computed for that
 * specification. Debt totals are derived through CalcИтогоЗадолженность.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Domain;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Statistic;
using Mirivex.Excel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;


namespace Costs.Presentation.Отчеты.АктСверкиИсполнений
{
	public class АктСверкиИсполненияКонтрактаReportDataService
	{
		/// <summary>
		/// ОтчетАктСверкиService passes an identical literal path rather than this constant, so the
		/// two must be kept in step.
		/// </summary>
		public const string TemplateFileName = @"Отчеты\актсверкиисполнения.xlsx";
		private readonly IКтруLookupService _ктруLookupService;
		private readonly IОкпд2Service _окпд2Service;

		public АктСверкиИсполненияКонтрактаReportDataService(IКтруLookupService ктруLookupService, IОкпд2Service окпд2Service)
		{
			_ктруLookupService = ктруLookupService;
			_окпд2Service = окпд2Service;
		}

		public ОбычныйОтчет CreateReport(Закупка[] закупки, DateTime датаСоздания)
		{
			Statistics.Event("Report", "Akt sverki ispolneniya kontrakta");

			var result = new ОбычныйОтчет { CopyTemplateSheets = true };
			foreach (var закупка in закупки)
			{
				var лист = CreateЛистОбычногоОтчета(закупка, датаСоздания);
				лист.Name = GetListName(закупка);
				лист.TemplateSheetName = "Акт";
				лист.FitToPage = true;
				лист.ServiceColumnIndex = 11;
				result.Sheets.Add(лист);
			}

			return result;
		}

		private ЛистОбычногоОтчета CreateЛистОбычногоОтчета(Закупка закупка, DateTime датаСоздания)
		{
			var result = new ЛистОбычногоОтчета();
			var lastДатaДопСоглашения = закупка.Контракт.GetДатаПоследнегоДопСоглашения();
			// Null when quantities cannot be determined or the contract was terminated; a terminated contract shows 0.
			var задолженность = CalcИтогоЗадолженность(закупка);
			// Example with СуммаКонтракта 1000 and ПоставленоНаСумму 400. If quantities are
			// undetermined, ИтогоЗадолженность is 600 and the table total is null. If the contract
			// is terminated, both are 0. Otherwise both are 600. Only the first supplier is shown,
			// and with no suppliers its fields stay null.
			result.Global = new ReflectionReportDataSource(new CellАктСверкиDataSource
			{
				НомерКонтракта = закупка.Контракт.НомерДоговора,
				ДатаКонтракта = закупка.Контракт.ДатаЗаключения.ToStringRuFormat(),
				Расторгнут = закупка.Контракт.Расторгнут ? " (расторгнут)" : "",
				ДатаФормирования = датаСоздания.ToStringRuFormat(),

				Поставщик = закупка.Контракт.Поставщики.FirstOrDefault()?.ToString(),

				ИтогоСумма = закупка.Контракт.Спецификации.Sum(z => z.Сумма),
				ИтогоПоставленоНаСумму = закупка.Контракт.ПоставленоНаСумму,
				ИтогоЗадолженность = задолженность ?? (закупка.Контракт.Расторгнут ? 0 : закупка.Контракт.СуммаКонтракта - закупка.Контракт.ПоставленоНаСумму),
				ИтогоЗадолженностьИтогТаблицы = закупка.НевозможноОпределитьКоличество ? (decimal?)null : задолженность ?? 0,

				// Заказчик
				ЗаказчикНаименование = закупка.Заказчик.Наименование,
				ЗаказчикИНН_КПП = CreateИННиКПП(закупка.Заказчик.ИНН, закупка.Заказчик.КПП),
				ЗаказчикЮрАдрес = закупка.Заказчик.Адрес,

				// Поставщик
				ПоставщикНаименование = закупка.Контракт.Поставщики.FirstOrDefault()?.Наименование,
				ПоставщикИНН_КПП = CreateИННиКПП(закупка.Контракт.Поставщики.FirstOrDefault()?.ИНН,
					закупка.Контракт.Поставщики.FirstOrDefault()?.КПП),
				ПоставщикЮрАдрес = закупка.Контракт.Поставщики.FirstOrDefault()?.Юр_адрес,
				ПоставщикТелефон = закупка.Контракт.Поставщики.FirstOrDefault()?.КонтактнаяИнформация.Телефон
			});

			// Each specification is keyed by itself, so ToDictionary throws if two specifications
			// compare equal. Every value is computed with the KTRU lookup service and the Actual
			// value of the OKPD2 service.
			var groupedSpecs = закупка.Контракт.Спецификации
				.ToDictionary(x => x,
					x => АналитикаПоПоставкеDto.CreateПоСпецификацииКонтракта(закупка, x, _ктруLookupService,
						_окпд2Service.Actual));
			foreach (var groupedSpec in groupedSpecs)
			{
				var row = new TableRowАктСверкиDataSource
				{
					Наименование = groupedSpec.Key.ToString(),
					Едизмер = groupedSpec.Key.ЕдиницаИзмерения.GetNotNullResult(x => x.Наименование, null),
					ЦенаЗаЕдиницу = groupedSpec.Key.ЦенаЗаЕдиницу,
					Количество = groupedSpec.Value.ЗаключеноКоличество,
					ПоставленоКоличество = groupedSpec.Value.ПоставленоКоличество,
					Сумма = groupedSpec.Key.Сумма,
					ПоставленоНаСумму = groupedSpec.Value.ПоставленоНаСумму,
					ОстатокПоКоличеству = groupedSpec.Value.ОсталосьПоставитьКоличествоПоПоставке,
					ОстатокПоСумме = groupedSpec.Value.ОсталосьПоставитьНаСумму
				};
				result.AddLine(new ReflectionReportDataSource(row), "СпецификацияКонтракта");
			}

			return result;
		}

		private decimal? CalcИтогоЗадолженность(Закупка закупка)
		{
			if (закупка.НевозможноОпределитьКоличество) return null;
			if (закупка.Контракт.Расторгнут) return null;
			return закупка.Контракт.СуммаКонтракта - закупка.Контракт.ПоставленоНаСумму;
		}

		/// <summary>
		/// Returns an empty string only when both parts are empty. Otherwise both are joined with "
		/// / ", and a null part concatenates as empty, so an INN "123" with no KPP gives "123 / ".
		/// </summary>
		private string CreateИННиКПП(string инн, string кпп)
		{
			if (инн.IsNullOrEmpty() && кпп.IsNullOrEmpty()) return "";
			return инн + " / " + кпп;
		}

		/// <summary>
		/// The name falls back from the contract number to the internal number, then the registry
		/// number, then today's date. The characters : \ / ? * [ ], which Excel rejects in sheet
		/// names, are replaced with "_", so "12/34" becomes "12_34".
		/// </summary>
		private string GetListName(Закупка закупка)
		{
			return Regex.Replace(закупка.Контракт.НомерДоговора ??
			                     закупка.Контракт.ВнутреннийНомер ?? закупка.Контракт.РеестровыйНомерКонтракта ??
			                     DateTime.Now.ToString("dd.MM.yyyy"), @"[:\\\/\?\*\[\]]", "_") ?? "";
		}
	}
}
