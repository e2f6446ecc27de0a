/*
 * Builds the short price justification report for drugs as a single-sheet workbook. BuildReport
 * sorts the rows by Order, turns each into a flat anonymous object in CreateRow and adds it as a
 * line. It then lets the column inserter add columns for the same sorted rows and attaches the
 * global data prepared by the base class. Prices are rounded half away from zero to the configured
 * number of digits, while the unit limit price goes through Truncate instead.
 */
using System;
using System.Linq;
using System.Text;

using Costs.Domain.Extensions;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Presentation.Forms.НМЦК.Лекарства.Models;

using Mirivex.Clr;
using Mirivex.Excel;
using Mirivex.Excel.NPOI;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ReportBuilding
{
	/// <summary>
	/// Построитель краткого отчета обоснования НМЦК для лекарственных препаратов (ЛП).
	/// </summary>
	public class ОбоснованиеНМЦКДляЛекарствSimpleReportBuilder : ОбоснованиеНМЦКДляЛекарствReportBuilder
	{
		private readonly НМЦКЛекарстваReportColumnInserter _columnInsereter;
		private readonly IТочностьРасчетаНМЦК точность;
		/// <summary>
		/// Both functions read точность.ЗнаковПослеЗапятойВЦене on each call and pass null through
		/// unchanged; with 2 digits RoundFunc turns 10.125 into 10.13 and -10.125 into -10.13.
		/// </summary>
		private readonly Func<decimal?, decimal?> RoundFunc;
		private readonly Func<decimal?, decimal?> TruncFunc;

		/// <summary>
		/// Only chooses the file name suffix: Первичный gives первичный, and any other value gives
		/// повторный.
		/// </summary>
		private readonly ВидРасчетаНмцкДляЛП видРасчета;

		private readonly ЕдиницаИзмеренияЛекарстваНмцкHelper _единицаИзмеренияЛекарстваHelper;

		/// <summary>
		/// Конструктор построителя краткого отчета обоснования НМЦК для лекарственных препаратов.
		/// </summary>
		/// <param name="точность">Настройки для округления цен и количеств.</param>
		/// <param name="дата">Дата.</param>
		/// <param name="названиеЗакупки">Название закупки.</param>
		/// <param name="характеристикиОбъектовЗакупки">Характеристики объектов закупки.</param>
		/// <param name="rows">Список строк с ЛП.</param>
		/// <param name="columnInsereter">Вставщик столбцов в таблицу обоснования НМЦК для ЛП.</param>
		/// <param name="видРасчета">Вид расчета: первичный или повторный.</param>
		/// <param name="okeiService">Сервис для работы со справочником ОКЕИ.</param>
		public ОбоснованиеНМЦКДляЛекарствSimpleReportBuilder(IТочностьРасчетаНМЦК точность,
									 DateTime дата,
									 string названиеЗакупки,
									 string характеристикиОбъектовЗакупки,
									 System.Collections.Generic.IEnumerable<СтрокаРасчетаНМЦКДляЛекарств> rows,
									 НМЦКЛекарстваReportColumnInserter columnInsereter,
									 ВидРасчетаНмцкДляЛП видРасчета,
									 OkeiService okeiService
			) : base(точность, дата, названиеЗакупки, характеристикиОбъектовЗакупки, rows)
		{
			this._columnInsereter = columnInsereter;
			this.точность = точность;
			this.видРасчета = видРасчета;
			_единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваНмцкHelper(okeiService);
			RoundFunc = x => x.HasValue ? Math.Round(x.Value, decimals: точность.ЗнаковПослеЗапятойВЦене,
				mode: MidpointRounding.AwayFromZero) : (decimal?)null;
			TruncFunc = x => x.HasValue ? x.GetValueOrDefault().Truncate(точность.ЗнаковПослеЗапятойВЦене) : (decimal?)null;
		}

		/// <summary>
		/// Построить и вернуть отчет обоснования НМЦК.
		/// </summary>
		public override ОбычныйОтчет BuildReport()
		{
			var отчет = new ОбычныйОтчет();
			string видРасчетаForFileName = видРасчета == ВидРасчетаНмцкДляЛП.Первичный ? "первичный" : "повторный";
			// For a purchase named Закупка and a primary calculation, the suggested name is
			// Закупка - первичный (краткий). The base class has already passed the name through
			// ReplaceInvalidFileNameSymbols and TrimLength(50).
			отчет.SugestedFileName = названиеЗакупкиДляОтчета + $" - {видРасчетаForFileName} (краткий)";

			var лист = new ЛистОбычногоОтчета();
			отчет.Sheets.Add(лист);

			// OrderBy is stable, so rows with equal Order keep their input order. The same sorted
			// array goes to the column inserter below, so it sees the rows in the order of the
			// lines.
			var rows = Rows.OrderBy(x => x.Order).ToArray();
			foreach (var row in rows)
			{
				лист.AddLine(new ReflectionReportDataSource(CreateRow(row)), "ПозицияНМЦК");
			}

			_columnInsereter.InsertColumns(лист, rows, точность);

			лист.Global = new ReflectionReportDataSource(GlobalDataSource);

			return отчет;
		}

		private object CreateRow(СтрокаРасчетаНМЦКДляЛекарств row)
		{
			var лп = row.ЛекарственныйПрепарат;
			var р1 = row.Цена1;
			var р2 = row.Цена2;
			var р3 = row.Цена3;
			var порядковыйНомер = row.Order;

			// Joins the МНН name, the form and the helper's dosage text with single spaces; a null
			// part becomes an empty string in the concatenation, leaving a double space.
			string наименованиеЛП = лп.НаименованиеМНН + " " + row.ЛекарственныйПрепарат.ЛекарственнаяФорма + " " +
									this._единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(row.ЛекарственныйПрепарат);
			var кодМНН = row.ЛекарственныйПрепарат.КодМНН;
			var единицаИзмерения = row.ЕдиницаИзмерения?.Наименование;
			decimal? количество = row.Количество;
			// The unit limit price goes through TruncFunc, not RoundFunc, unlike every other price
			// in the row; null stays null.
			var предельнаяЦенаЗаЕдиницу = TruncFunc(row.ПредельнаяЦена?.РассчитаннаяЦенаЗаЕдиницу);

			var цена1 = RoundFunc(р1?.Цена);
			var цена2 = RoundFunc(р2?.Цена);
			var цена3 = RoundFunc(р3?.Цена);

			var контракт1 = ОбоснованиеНМЦКДляЛекарствSimpleReportSettings.GetRegistryNumberNameInReport(р1?.ContractRegNum);
			var контракт2 = ОбоснованиеНМЦКДляЛекарствSimpleReportSettings.GetRegistryNumberNameInReport(р2?.ContractRegNum);
			var контракт3 = ОбоснованиеНМЦКДляЛекарствSimpleReportSettings.GetRegistryNumberNameInReport(р3?.ContractRegNum);

			// A missing weighted average price is replaced by zero before rounding, so this column
			// shows 0 where Цена1 to Цена3 show null.
			decimal? максимальнаяЦена = RoundFunc(new decimal?(row.СредневзвешеннаяЦена?.Цена ?? decimal.Zero));
			var контрактыСредневзвеш = GetКонтрактыСредневзвешеннойЦены(row.СредневзвешеннаяЦена);
			var ценаДляРасчетаЗаЕдиницу = RoundFunc(row.ЦенаЗаЕдиницуДляРасчета);

			// Missing VAT and wholesale markup also appear as 0.
			decimal ставкаНДС = row.НДС ?? 0;
			decimal надбавкаПоптовой = row.ОптоваяНадбавка ?? 0;

			// The row's НМЦК is passed on without rounding.
			var стоимостьРасчетнаяМаксимальная = row.НМЦК;
			var ценаСНДСuStrings = RoundFunc(row.ИтоговаяЦена);

			// The property names of this object, spelled as they are, form the data handed to the
			// line's data source, so renaming one changes what the line carries.
			var data = new
			{
				ПорядковыйНомер = порядковыйНомер,
				ТорговоеНаименованиеИлиМНН = наименованиеЛП,
				НомерПоКлассификатору = кодМНН,
				ЕдиницаИзмерения = единицаИзмерения,
				Количество = количество,
				ПредельнаяЦенаЗаЕдиницу = предельнаяЦенаЗаЕдиницу,
				Цена1 = цена1,
				Цена2 = цена2,
				Цена3 = цена3,
				Контракт1 = контракт1,
				Контракт2 = контракт2,
				Контракт3 = контракт3,
				МаксимальнаяЦена = максимальнаяЦена,
				Контракты = контрактыСредневзвеш,
				ЦенаДляРаосчетаЗаЕдиницу = ценаДляРасчетаЗаЕдиницу,
				НДС = ставкаНДС,
				НадбавкаПоптовой = надбавкаПоптовой,
				СтоимостьРасчетнаяМаксимальная = стоимостьРасчетнаяМаксимальная,
				ЦенаСНДС = ценаСНДСuStrings,
			};

			return data;
		}



		/// <summary>
		/// Returns an empty string for a null price or an empty contract list. Otherwise it returns
		/// the prefix followed by each НомерКонтракта and a semicolon, so contracts A1 and B2 give
		/// Контракты в ЕИС A1;B2;.
		/// </summary>
		private string GetКонтрактыСредневзвешеннойЦены(СредневзвешеннаяЦена cost)
		{
			var списокКонтрактов = cost?.Контракты;
			if (списокКонтрактов == null || !списокКонтрактов.Any())
				return string.Empty;

			var контрактыВЕИС = new StringBuilder("Контракты в ЕИС ");
			foreach (var контракт in списокКонтрактов)
			{
				контрактыВЕИС.Append(контракт.НомерКонтракта);
				контрактыВЕИС.Append(";");
			}
			return контрактыВЕИС.ToString();
		}
	}

	/// <summary>
	/// Настройки отчетов обоснования НМЦК лекарств в виде таблицы Excel. 
	/// </summary>
	public static class ОбоснованиеНМЦКДляЛекарствSimpleReportSettings
	{
		public const int topHeaderRowIndex = 8;


		public const int thirdCostColumnIndex = 10;
		public const int characteristicRowIndex = 5;
		public const int costNameRowIndex = 7;

		public const int nmckCost = 12;
		public const int nmckCostWithText = 13;
		/// <summary>
		/// Prefixes a non-empty registry number with Контракт в ЕИС and a line break; null or empty
		/// input gives an empty string, which CreateRow uses when a price has no contract.
		/// </summary>
		public static string GetRegistryNumberNameInReport(string registryNumber)
		{
			if (!registryNumber.IsNullOrEmpty())
				return "Контракт в ЕИС \n" + registryNumber;
			return string.Empty;
		}
	}
}
