/*
 * Builds the data for the Пп1875 Excel report on domestic goods share for one customer and year,
 * made from the template named by TemplateFileName. СформироватьОтчет creates a single sheet,
 * fills its global block with the customer's details and the year, then adds one line per goods
 * row and one per services row, each under its own line name. Each row becomes an anonymous object
 * wrapped in ReflectionReportDataSource, so those property names are the names the sheet data
 * exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.Reporting
{
	/// <summary>
	/// Fields shared by goods and services rows; only goods rows add the two share columns.
	/// </summary>
	public abstract class Пп1875Row
	{
		public int Номер;

		public string Наименование;

		public string ОКПД2;

		public decimal ПоставленоВсего;

		public decimal ПоставленоРф;

		public IList<string> НомераКонтрактов = new List<string>();
	}

	public sealed class Пп1875ТоварRow : Пп1875Row
	{
		public decimal? ДоляПоПП;

		public decimal? ДостигнутаДоля;
	}

	public sealed class Пп1875УслугиRow : Пп1875Row
	{
	}

	public class Пп1875ReportArgs
	{
		public int Год;

		public Заказчик Заказчик;

		public IList<Пп1875ТоварRow> Товары;

		public IList<Пп1875УслугиRow> Услуги;
	}

	public class Пп1875Reporter
	{
		/// <summary>
		/// Only the lookup service is checked for null and stored.
		/// </summary>
		public Пп1875Reporter(
			ILog logger,
			ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService)
		{
			if (оргПравоваяФормаService == null)
				throw new ArgumentNullException(nameof(оргПравоваяФормаService));
			_оргПравоваяФормаService = оргПравоваяФормаService;
		}

		public ОбычныйОтчет СформироватьОтчет(Пп1875ReportArgs args)
		{
			// Товары and Услуги are read without checks, so they must not be null either; an empty
			// list adds no lines.
			if (args == null)
				throw new ArgumentNullException();
			var reportResult = new ОбычныйОтчет();
			var sheet = new ЛистОбычногоОтчета();
			sheet.ServiceColumnIndex = 9;
			reportResult.Sheets.Add(sheet);

			sheet.Global = new ReflectionReportDataSource(GetGlobalDataSource(args.Заказчик, args.Год));

			// Goods lines are added before services lines, so that is their order on the sheet.
			foreach (var item in args.Товары.Select(x => GetСтрокаТоварDataSource(x)).Select(x => new ReflectionReportDataSource(x)).ToArray())
				sheet.AddLine(item, "СтрокаОтчетаТовары");

			foreach (var item in args.Услуги.Select((x, i) => GetСтрокаУслугаDataSource(x)).Select(x => new ReflectionReportDataSource(x)).ToArray())
				sheet.AddLine(item, "СтрокаОтчетаУслуги");

			return reportResult;
		}

		private object GetСтрокаТоварDataSource(Пп1875ТоварRow row)
		{
			var номер = string.Format("{0}", row.Номер);
			var наименование = row.Наименование;
			var окпд = row.ОКПД2;
			var всего = row.ПоставленоВсего;
			var поставленоРф = row.ПоставленоРф;
			// Contract numbers are joined with CRLF, which puts each one on its own line in the
			// cell; an empty list gives an empty string.
			var номераК = string.Join("\r\n", row.НомераКонтрактов);
			var доляПоПп = row.ДоляПоПП;
			// The achieved share is a fraction turned into a percent rounded to two places, halves
			// away from zero: 0.123456 gives 12.35 and 0.00125 gives 0.13. Null stays null, and
			// ДоляПоПП is passed through unchanged.
			var достигнутаДоля = row.ДостигнутаДоля == null ? (decimal?) null : Math.Round(row.ДостигнутаДоля.Value * 100m, 2, MidpointRounding.AwayFromZero);
			return new
			{
				Номер = номер,
				Наименование = наименование,
				ОКПД2 = окпд,
				ПоставленоВсего = всего,
				Поставлено_РФ = поставленоРф,
				НомераКонтрактов = номераК,
				ДоляРФ_ПоПП = доляПоПп,
				ДостигнутаДоляРфПроц = достигнутаДоля
			};
		}

		private object GetСтрокаУслугаDataSource(Пп1875УслугиRow row)
		{
			return new
			{
				Номер = string.Format("{0}", row.Номер),
				Наименование = row.Наименование,
				ОКПД2 = row.ОКПД2,
				ПоставленоВсего = row.ПоставленоВсего,
				Поставлено_РФ = row.ПоставленоРф,
				НомераКонтрактов = string.Join("\r\n", row.НомераКонтрактов)
			};
		}

		/// <summary>
		/// The customer and its УполномоченныйОрган must not be null; only the authorised body's
		/// own customer may be missing, and then those four fields are null.
		/// </summary>
		private object GetGlobalDataSource(Заказчик заказчик, int год)
		{
			return new
			{
				ПолноеНаименованиеХЗФорма = заказчик.Наименование,
				ПравоваяФормаОписание = _оргПравоваяФормаService.GetЭлемент(заказчик.ОргПравоваяФормаКод)?.Описание,
				ОкфсОписание = GetОКФС_Описание(заказчик),
				КонтИнфФакт = StringExtensions.JoinWithoutEmpty(StringExtensions.JoinWithoutEmpty(заказчик.Адрес, заказчик.КонтактнаяИнформация?.Телефон, ", "), заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта, ", "),
				ИНН = заказчик.ИНН,
				КПП = заказчик.КПП,
				ПравФорма_КОД = заказчик.ОргПравоваяФормаКод,
				ОКФС = заказчик.ОКФС,
				ОКТМО = заказчик.ОКТМО,
				ПолнНаимУФермы = заказчик.УполномоченныйОрган.Заказчик?.Наименование,
				АдрПочтыУО = заказчик.УполномоченныйОрган.Заказчик?.Адрес,
				ИНН_УФермы = заказчик.УполномоченныйОрган.Заказчик?.ИНН,
				КПП_УФермы = заказчик.УполномоченныйОрган.Заказчик?.КПП,
				ОтчетныйГод = год
			};
		}

		/// <summary>
		/// Reads the ownership-form table from embedded data on every call and takes the first
		/// entry whose code matches the customer's ОКФС; a null customer gives null.
		/// </summary>
		private string GetОКФС_Описание(Заказчик заказчик)
		{
			if (заказчик == null)
				return null;
			return new EmbeddedDataReader().ReadФормаСобственности()
				.FirstOrDefault(x => x.Код == заказчик.ОКФС).With(x => x.Описание);
		}

		private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
		public const string TemplateFileName = @"ReportTemplates\ОтчетПП1875.xlsx";
	}
}
