/*
 * Builds a single-sheet procurement plan report from the 223-FZ procurements in a
 * ПланЗакупокDataSource. CreateReport filters the procurements and formats each into a
 * ЗакупкаDataSource row added under the line name "Закупка". It then sets the sheet's Global
 * source from the header object.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Extensions;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.Отчеты.ПланыЗакупок;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;

namespace Costs.Presentation.Отчеты.ПланЗакупок223
{
	/// <summary>
	/// GlobalDataSource is created in the constructor and has a private setter, so callers fill in
	/// its properties rather than replace it.
	/// </summary>
	public class ПланЗакупокDataSource
	{
		public IEnumerable<Закупка> Закупки { get; set; }
		public ПланЗакупокGlobalDataSource GlobalDataSource { get; private set; }

		public ПланЗакупокDataSource()
		{
			GlobalDataSource = new ПланЗакупокGlobalDataSource();
		}
	}

	public class ПланЗакупокGlobalDataSource
	{
		public int Год { get; set; }
		public string Наименование { get; set; }
		public string Адрес { get; set; }
		public string Телефон { get; set; }
		public string ЭлектроннаяПочта { get; set; }
		public string ИНН { get; set; }
		public string КПП { get; set; }
		public string ОКТМО { get; set; }
		public string ОКАТО { get; set; }
	}

	public class ПланЗакупокService
	{
		public const string TemplateFileName = @"Отчеты\планзакупок.xls";

		public ОбычныйОтчет CreateReport(ПланЗакупокDataSource dataSource, bool включатьМалыйОбъем)
		{
			var report = new ОбычныйОтчет();
			var sheet = new ЛистОбычногоОтчета();
			report.Sheets.Add(sheet);

			var idx = 0;
			// Procurements with a null СпособЗакупки fail this filter, so the later uses of
			// СпособЗакупки in the loop see a value.
			foreach (var закупка in dataSource.Закупки.Where(x => x.СпособЗакупки?.Закон == Закон.ФЗ_223))
			{
				// Skipped procurements do not advance idx, so row numbers stay consecutive.
				if (!включатьМалыйОбъем && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.МалыйОбъем)
				{
					continue;
				}


				var спецификации = закупка.ПланированиеЗакупки.GetСпецификации();

				// Blank codes are dropped and duplicates removed before joining, so "A", "A", "B"
				// gives "A, B"; the two lines below do the same for unit codes and names.
				var okdp = string.Join(", ", спецификации.Where(s => !string.IsNullOrEmpty(s.ОКПД)).Select(s => s.ОКПД).Distinct());
				var tech = "в соответствии с условиями закупочной документации";
				var kodOke = string.Join(", ", спецификации.Where(s => !string.IsNullOrEmpty(s.ЕдиницаИзмерения?.КодОКЕИ)).Select(s => s.ЕдиницаИзмерения.КодОКЕИ).Distinct());
				var edIzm = string.Join(", ", спецификации.Where(s => !string.IsNullOrEmpty(s.ЕдиницаИзмерения?.Наименование)).Select(s => s.ЕдиницаИзмерения.Наименование).Distinct());
				var sp = закупка.ПланированиеЗакупки.НевозможноОпределитьКоличество;
				var spz = спецификации.FirstOrDefault();
				// An exact quantity appears only with exactly one specification, a determinable
				// quantity and a set Количество; zero specifications leave spz null and fall back
				// to the text, as does one specification with 12.5 rendered "12.50" only when all
				// hold.
				var amount = (спецификации.Count > 1 || sp) ? 
					"в соответствии с потребностями заказчика"
					: (spz?.Количество != null ? spz.Количество.Value.ToString("N2") : "в соответствии с потребностями заказчика");
				var region = закупка.ExplicitSpecifiedПланированиеЗакупки.GetПервоеМестоПоставкиИКодКладр()?.МестоПоставки ?? "";
				var nmck = закупка.ПланированиеЗакупки.CalculateНМЦК().ToString("N2");
				// When payment plans exist, a heading line follows the NMCK, then one line per
				// year in ascending order with that year's summed ОбщаяСумма.
				var gr = закупка.GetПланыОплаты().GroupBy(x => x.Год);
				if (gr.Any()) nmck += "\nВ том числе объем исполнения долгосрочного договора:";
				foreach (var g in gr.OrderBy(g => g.Key))
				{
					nmck += $"\n{g.Key} г. - {g.Sum(x=>x.ОбщаяСумма):N2}";
				}
				var row = new ЗакупкаDataSource
				{
					Номер = (++idx).ToString() ?? "",
					ОКВЭД = закупка.ПланированиеЗакупки.ОКВЭД,
					ОКПД = okdp,
					Наименование = закупка.ПланированиеЗакупки.Название,
					ТребованияКПредметуДоговора = tech,
					КодОКЕИ = kodOke,
					ЕдиницаИзмерения = edIzm,
					Количество = amount,
					Регион = region,
					НачальнаяЦена = nmck,
					СрокРазмещения = GetГодИМесяц(закупка.ПланированиеЗакупки.ДатаПубликации),
					СрокИсполнения = GetГодИМесяц(закупка.ПланированиеЗакупки.СрокИсполненияКонтракта),
					СпособРазмещенияЗаказа = закупка.СпособЗакупки.ToString(false),
					ВЭлектроннойФорме = закупка.СпособЗакупки.ВЭлектроннойФорме ? "да" : "нет",
				};

				sheet.AddLine(new ReflectionReportDataSource(row), "Закупка");
			}

			// The header is bound after all rows are added, from the caller-filled
			// GlobalDataSource.
			sheet.Global = new ReflectionReportDataSource(dataSource.GlobalDataSource);
			return report;
		}

		/// <summary>
		/// Formats as month.year, with the month padded to two digits and the year to four; a
		/// missing date gives null.
		/// </summary>
		private string GetГодИМесяц(System.DateTime? date)
		{
			if (!date.HasValue) return null;
			return $"{date.Value.Month.ToString("D2")}.{date.Value.Year.ToString("D4")}";
		}

	}
}
