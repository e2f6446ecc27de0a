/*
 * Builds an Excel report with one sheet per procurement, for a contract execution reconciliation
 * act. CreateReport records a statistics event, then builds each sheet with
 * CreateЛистОбычногоОтчета and names it with GetListName. Each sheet gets a Global source of
 * header values and one "СпецификацияКонтракта" line per contract specification. The line's
 * quantities and amounts come from АналитикаПоПоставкеDto, which uses the two lookup services
 * passed to the constructor.
 */
using Costs.Domain;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using System;
using System.Linq;

namespace Costs.Presentation.Отчеты
{
    /// <summary>
    /// Single-value header fields for a sheet, filled in CreateЛистОбычногоОтчета and wrapped in
    /// ReflectionReportDataSource as the sheet's Global source.
    /// </summary>
    public class CellАктСверкиDataSource
	{
		public String ДатаФормирования { get; set; }
		public String НомерКонтракта { get; set; }
		public String ДатаКонтракта { get; set; }
		public String Поставщик { get; set; }
		public decimal ИтогоСумма { get; set; }
		public decimal ИтогоПоставленоНаСумму { get; set; }
		public decimal ИтогоЗадолженность { get; set; }
		/// <summary>
		/// Null when the procurement's quantity cannot be determined; otherwise equal to
		/// ИтогоЗадолженность.
		/// </summary>
		public decimal? ИтогоЗадолженностьИтогТаблицы { get; set; }

		public String ЗаказчикНаименование { get; set; }
		public String ЗаказчикИНН_КПП { get; set; }
		public String ЗаказчикЮрАдрес { get; set; }

		public String ПоставщикНаименование { get; set; }
		public String ПоставщикИНН_КПП { get; set; }
		public String ПоставщикЮрАдрес { get; set; }
		public String ПоставщикТелефон { get; set; }
	}

	/// <summary>
	/// One instance per contract specification, added to the sheet under the line name
	/// "СпецификацияКонтракта".
	/// </summary>
	public class TableRowАктСверкиDataSource
	{
		public String Наименование { get; set; }
		public String Едизмер { get; set; }
		public decimal? ЦенаЗаЕдиницу { get; set; }
		public decimal? Количество { get; set; }
		public decimal? ПоставленоКоличество { get; set; }
		public decimal? ОстатокПоКоличеству { get; set; }
		public decimal Сумма { get; set; }
		public decimal ПоставленоНаСумму { get; set; }
		public decimal ОстатокПоСумме { get; set; }
	}
	
	public class ОтчетАктСверкиИсполненияКонтрактаService
	{
		public const string TemplateFileName = @"Отчеты\актсверкиисполнения.xls";

		private readonly IКтруLookupService _ктруLookupService;
		private readonly Domain.ReadonlyСправочники.IОкпд2Service _окпд2Service;

		public ОтчетАктСверкиИсполненияКонтрактаService(IКтруLookupService ктруLookupService,
			Domain.ReadonlyСправочники.IОкпд2Service окпд2Service)
		{
			_ктруLookupService = ктруLookupService;
			_окпд2Service = окпд2Service;
		}

		/// <summary>
		/// Sheets follow the order of the input array, so an empty array yields a report with no
		/// sheets.
		/// </summary>
		public ОбычныйОтчет CreateReport(Domain.Закупки.Закупка[] закупки, System.DateTime датаСоздания)
		{

			Statistics.Event("Report", "Akt sverki ispolneniya kontrakta");

			var отчет = new ОбычныйОтчет();

			foreach (var закупка in закупки)
			{
				var лист = CreateЛистОбычногоОтчета(закупка, датаСоздания);

				лист.Name = GetListName(закупка);

				отчет.Sheets.Add(лист);

			}

			return отчет;
		}
		
		private ЛистОбычногоОтчета CreateЛистОбычногоОтчета(Domain.Закупки.Закупка закупка, DateTime датаСоздания)
		{
			var лист = new ЛистОбычногоОтчета();

		    закупка.Контракт.GetДатаПоследнегоДопСоглашения();

			лист.Global = new ReflectionReportDataSource(new CellАктСверкиDataSource
			{
				НомерКонтракта = закупка.Контракт.НомерДоговора,
				ДатаКонтракта = закупка.Контракт.ДатаЗаключения.ToStringRuFormat(),
				ДатаФормирования = датаСоздания.ToStringRuFormat(),
				Поставщик = закупка.Контракт.Поставщики.FirstOrDefault()?.ToString(),
				ИтогоСумма = закупка.Контракт.Спецификации.Sum(z => z.Сумма),
				ИтогоПоставленоНаСумму = закупка.Контракт.ПоставленоНаСумму,
				ИтогоЗадолженность = закупка.Контракт.СуммаКонтракта - закупка.Контракт.ПоставленоНаСумму,
				ИтогоЗадолженностьИтогТаблицы = закупка.НевозможноОпределитьКоличество 
					? (decimal?) null 
					: закупка.Контракт.СуммаКонтракта - закупка.Контракт.ПоставленоНаСумму,

				ЗаказчикИНН_КПП = CreateИННиКПП(закупка.Заказчик.ИНН, закупка.Заказчик.КПП),
				ЗаказчикНаименование = закупка.Заказчик.Наименование,
				ЗаказчикЮрАдрес = закупка.Заказчик.Адрес,

				ПоставщикИНН_КПП = CreateИННиКПП(закупка.Контракт.Поставщики.FirstOrDefault()?.ИНН, закупка.Контракт.Поставщики.FirstOrDefault()?.КПП),
				ПоставщикНаименование = закупка.Контракт.Поставщики.FirstOrDefault()?.Наименование,
				ПоставщикЮрАдрес = закупка.Контракт.Поставщики.FirstOrDefault()?.Юр_адрес,
				ПоставщикТелефон = закупка.Контракт.Поставщики.FirstOrDefault()?.КонтактнаяИнформация.Телефон
			});

            // Keyed by the specification object, so each specification's delivery analytics are
            // built once and paired with it; the same object listed twice would make ToDictionary
            // throw.
            foreach (var kvp in закупка.Контракт.Спецификации.ToDictionary(z => z, 
				x => АналитикаПоПоставкеDto.CreateПоСпецификацииКонтракта(закупка, x, _ктруLookupService, _окпд2Service.Actual)))
			{
				лист.AddLine(new ReflectionReportDataSource(new TableRowАктСверкиDataSource
				{
					Наименование = kvp.Key.ToString(),
					Едизмер = kvp.Key.ЕдиницаИзмерения.GetNotNullResult(z => z.Наименование, null),
					ЦенаЗаЕдиницу = kvp.Key.ЦенаЗаЕдиницу,
					Количество = kvp.Value.ЗаключеноКоличество,
					ПоставленоКоличество = kvp.Value.ПоставленоКоличество,
					Сумма = kvp.Key.Сумма,
					ПоставленоНаСумму = kvp.Value.ПоставленоНаСумму,
					ОстатокПоКоличеству = kvp.Value.ОсталосьПоставитьКоличествоПоПоставке,
					ОстатокПоСумме = kvp.Value.ОсталосьПоставитьНаСумму,
				}), "СпецификацияКонтракта");
			}
			return лист;
		}
		
		/// <summary>
		/// Returns "" only when both parts are null or empty; otherwise joins them, so ("7700",
		/// null) gives "7700 / ".
		/// </summary>
		private string CreateИННиКПП(string инн, string кпп)
		{
			if (инн.IsNullOrEmpty() && кпп.IsNullOrEmpty())
			{
				return "";
			}
			return инн + " / " + кпп;
		}

		/// <summary>
		/// Takes the first non-null of НомерДоговора, ВнутреннийНомер and РеестровыйНомер, replaces
		/// "/" with "_" and appends the conclusion date in parentheses; "12/А" becomes
		/// "12_А(dd.MM.yyyy)".
		/// </summary>
		private string GetListName(Domain.Закупки.Закупка закупка)
		{
			return (закупка.Контракт.НомерДоговора ?? закупка.Контракт.ВнутреннийНомер ?? закупка.Контракт.РеестровыйНомер ?? string.Empty).Replace("/", "_") +
				"(" + закупка.Контракт.ДатаЗаключения.ToString("dd.MM.yyyy") + ")";
		}
	}
}
