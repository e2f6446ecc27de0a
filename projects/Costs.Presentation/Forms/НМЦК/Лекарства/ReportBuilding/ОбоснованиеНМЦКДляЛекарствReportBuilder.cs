using System;
using System.Linq;

using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.ReadonlyСправочники;

using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ReportBuilding
{
	/// <summary>
	/// Построитель отчета обоснования НМЦК для лекарственных препаратов (ЛП).
	/// </summary>
	public abstract class ОбоснованиеНМЦКДляЛекарствReportBuilder
	{
		/// <summary>
		/// Строки обоснования НМЦК.
		/// </summary>
		protected СтрокаРасчетаНМЦКДляЛекарств[] Rows { get; }
		/// <summary>
		/// Общие данные обоснования НМЦК.
		/// </summary>
		protected ОбоснованиеНМЦКGlobalDataSource GlobalDataSource { get; }
		/// <summary>
		/// Название закупки для обоснования НМЦК и его сохранения в файл.
		/// </summary>
		protected string названиеЗакупкиДляОтчета { get; }

		/// <summary>
		/// Конструктор построителя отчета обоснования НМЦК для лекарственных препаратов.
		/// </summary>
		/// <param name="точность">Настройки для округления цен и количеств.</param>
		/// <param name="дата">Дата.</param>
		/// <param name="названиеЗакупки">Название закупки.</param>
		/// <param name="характеристикиОбъектовЗакупки">Характеристики объектов закупки.</param>
		/// <param name="rows">Список строк с ЛП.</param>
		protected ОбоснованиеНМЦКДляЛекарствReportBuilder(
			IТочностьРасчетаНМЦК точность,
			DateTime дата,
			string названиеЗакупки,
			string характеристикиОбъектовЗакупки,
			System.Collections.Generic.IEnumerable<СтрокаРасчетаНМЦКДляЛекарств> rows)
		{
			// Rows is an array copy in the order received; sorting by Order happens in
			// BuildReport.
			Rows = rows.ToArray();

			// File-name fallback: the given name, else the product name of the row with the lowest
			// Order, else "Расчет НМЦК". Characters invalid in file names are then replaced and
			// the result is passed to TrimLength(50).
			if (!string.IsNullOrEmpty(названиеЗакупки))
				названиеЗакупкиДляОтчета = названиеЗакупки;
			else if (rows.Any())
				названиеЗакупкиДляОтчета = rows.OrderBy(x => x.Order).First().НаименованиеТРУ;
			if (string.IsNullOrEmpty(названиеЗакупкиДляОтчета))
				названиеЗакупкиДляОтчета = "Расчет НМЦК";
			названиеЗакупкиДляОтчета = DirectoryAndFileUtilities.ReplaceInvalidFileNameSymbols(названиеЗакупкиДляОтчета).TrimLength(50);

			// The title uses only the given name, never the row-derived one. The total adds the
			// unrounded row НМЦК, with null counting as 0, and rounds once to 2 places: 10.004 +
			// 0.001 gives 10.01, and no rows give 0.
			GlobalDataSource = new ОбоснованиеНМЦКGlobalDataSource
			{
				Дата = дата.ToStringRuFormat(),
				НазваниеЗакупки = string.IsNullOrEmpty(названиеЗакупки) ? "Расчет НМЦК" : названиеЗакупки,
				ХарактеристикиОбъектовЗакупки = характеристикиОбъектовЗакупки,
				НМЦКЗакупки = Math.Round(rows.Sum(x => x.НМЦК ?? 0), 2, MidpointRounding.AwayFromZero)
			};
		}

		/// <summary>
		/// Построить и вернуть отчет обоснования НМЦК.
		/// </summary>
		public abstract ОбычныйОтчет BuildReport();
	}

	/// <summary>
	/// Общие данные обоснования НМЦК.
	/// </summary>
	public class ОбоснованиеНМЦКGlobalDataSource
	{
		public string Дата { get; set; }
		public string НазваниеЗакупки { get; set; }
		public string ХарактеристикиОбъектовЗакупки { get; set; }
		public decimal НМЦКЗакупки { get; set; }
	}
}
