/*
 * Builds an Excel report that checks whether the codes in one purchase are compatible under the
 * national-regime decrees, using a compatibility check result and the full list of specification
 * positions. BuildReport fills a specification sheet with every position, then a check sheet with
 * one block per line returned by the facade. After those come one sheet per compatible combination
 * that has decrees, and a sheet for the first decree-less combination. The positions array fixes
 * row numbers, and grouped sheets look positions up in it so their numbers match the specification
 * sheet. Each row is an anonymous object read through ReflectionReportDataSource into a named
 * template block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.CompatibilityOkpd2;
using Costs.CompatibilityOkpd2.Extensions;
using Costs.CompatibilityOkpd2.Models;
using Costs.Decree;
using Costs.Domain;
using Mirivex.Excel;
using static Costs.CompatibilityOkpd2.Extensions.CompDecreeCheckResultExtensions;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public class СовместимостьОКПД2ReportBuilder
	{
		public const string TemplatePath = @"Отчеты\ПроверкаПоНацРежиму.xls";

		private readonly IСовместимостьFacade совместимость;
		private readonly CompatibilityCheckResult<СпецификацияПозицииНацРежим> _compatibilityCheckResult;
		/// <summary>
		/// Built once in the constructor. A position's index in this array plus one is its row
		/// number on every sheet.
		/// </summary>
		private readonly СпецификацияПозицииНацРежим[] specifications;

		private const string _templateSheetSpecificationName = "Спецификация";
		private const string _templateSheetDecreeMappingName = "Проверка";
		private const string _templateSheetGroupedCostName = "Закупка";

		/// <summary>
		/// Shown on the check sheet when the check result has more than one group of specs.
		/// </summary>
		private const string _warningText = "В одной закупке не могут быть товары, включенные в перечень постановления по нац.режиму (преференциям), и отсутствующие в нем. Необходимо поделить закупку на несколько. Каждая вкладка отчета с номером постановления - отдельная закупка.";
		private const string _noWarningText = "Все коды закупки совместимы.";

		public СовместимостьОКПД2ReportBuilder(IСовместимостьFacade совместимость, CompatibilityCheckResult<СпецификацияПозицииНацРежим> compatibilityCheckResult, IEnumerable<СпецификацияПозицииНацРежим> specifications)
		{
			this.совместимость = совместимость;
			_compatibilityCheckResult = compatibilityCheckResult;
			// Copied to an array so later lookups and loops see one fixed order.
			this.specifications = specifications.ToArray();
		}

		/// <summary>
		/// The specification sheet and the check sheet always come first, followed by the grouped
		/// sheets in the order the combinations yield them.
		/// </summary>
		public ОтчетСЛистамиДляКопирования BuildReport()
		{
			var report = new ОтчетСЛистамиДляКопирования()
			{
				OutputFileNameWithoutExtension = string.Format("{0:dd.MM.yyyy}_Совместимость_кодов", DateTime.Today),
				Sheets =
				{
					СоздатьЛистСпецификации(),
					СоздатьЛистПроверка()
				}
			};

			// The grouped sheets are produced lazily by an iterator, and this AddRange call is
			// what runs it.
			report.Sheets.AddRange(СоздатьЛистыССпецификациямиСгруппированнымиПоГруппамПостановлений());

			return report;
		}

		private IEnumerable<ИменованныйЛистОбычногоОтчета> СоздатьЛистыССпецификациямиСгруппированнымиПоГруппамПостановлений()
		{
			// Each combination with at least one decree gets its own sheet. The sheet name joins
			// the decrees' short names with ", ", so decrees named A and B give a sheet named "A,
			// B".
			foreach (var compatibleSpecsDecreesCombination in _compatibilityCheckResult.CompatibleSpecsCombinations.Where(x=> x.DecreeInfoes.Count>0))
			{
				var decreeInfoNames = compatibleSpecsDecreesCombination.DecreeInfoes.Select(x => x.ИмяПостановленияКороткое).ToList();
				var decreeInfoNamesConcatinated = string.Join(", ", decreeInfoNames);
				yield return СоздатьЛистССпецификациямиСгруппированнымиПоГруппамПостановлений(decreeInfoNamesConcatinated,
					compatibleSpecsDecreesCombination.Specs.Select(spec => MapSpec(spec)).ToList());
			}
			// Only the first combination with no decrees gets a sheet, and its name is the empty
			// string. If there is no such combination, no sheet is added.
			var rawCostConcreteSpecs = _compatibilityCheckResult.CompatibleSpecsCombinations.FirstOrDefault(x => x.DecreeInfoes.Count == 0);
			if (rawCostConcreteSpecs != null)
			{
				var rawCostSpecs = rawCostConcreteSpecs.Specs.Select(spec => MapSpec(spec)).ToList();
				yield return СоздатьЛистССпецификациямиСгруппированнымиПоГруппамПостановлений("", rawCostSpecs);
			}
		}

		private Costs.CompatibilityOkpd2.СпецификацияНацРежимДляЛистаОтчета MapSpec(SpecWithCheckResults<СпецификацияПозицииНацРежим> spec)
		{
			// Each position's check results are split into three comment columns: decree code
			// _102п1, decree code _617Группы, and every other code. Each group is joined with a
			// blank-line separator, so a group with no results gives an empty string.
			var comDecreeCheckResults = spec.NationalDecreeCheckResults.Select(x => x.CheckResult);
			return new СпецификацияНацРежимДляЛистаОтчета
			{
				Spec = spec.Spec.Item,
				КомментарииДляМедИзделий = string.Join(
					";\r\n\r\n",
					comDecreeCheckResults.Where(x => x.DecreeInfo.УсловныйКод == КодПостановления._102п1).GetComments()),
				КомментарииДляГруппыМузИнструментов = string.Join(
					";\r\n\r\n",
					comDecreeCheckResults.Where(x => x.DecreeInfo.УсловныйКод == КодПостановления._617Группы).GetComments()),
				КомментарииКромеМедИздИГруппыМузИнстр = string.Join(
					";\r\n\r\n",
					comDecreeCheckResults.Where(x => x.DecreeInfo.УсловныйКод != КодПостановления._102п1 && x.DecreeInfo.УсловныйКод != КодПостановления._617Группы).GetComments() 
					)
			};
		}


		private ИменованныйЛистОбычногоОтчета СоздатьЛистССпецификациямиСгруппированнымиПоГруппамПостановлений(string sheetName, List<СпецификацияНацРежимДляЛистаОтчета> specs)
		{
			var sheet = new ИменованныйЛистОбычногоОтчета
			{
				Name = sheetName,
				TemplateSheetName = _templateSheetGroupedCostName,
				TrimEmptyColumns = true,
				TrimTopRowsIgnore = 1
			};

			// Rows are numbered by the position's place in the full list and sorted by that
			// number. A spec that FindIndex does not match returns -1, gets number 0 and sorts
			// first.
			foreach (var specWithIndex in specs.Select(item => new { Индекс = Array.FindIndex(specifications, x => x == item.Spec)+1, item }).OrderBy(x => x.Индекс))
			{
				var защитныйКолпачок = CreateSpecificationRow(specWithIndex.item, specWithIndex.Индекс);
				// Grouped rows reuse the block named after the specification sheet inside the
				// grouped template sheet.
				sheet.AddLine(new ReflectionReportDataSource(защитныйКолпачок), _templateSheetSpecificationName);
			}

			return sheet;
		}

		private ИменованныйЛистОбычногоОтчета СоздатьЛистПроверка()
		{
			// More than one group of specs by check result means that decree-covered and uncovered
			// items are mixed, so the warning text is used.
			var hasRawCost = _compatibilityCheckResult.SpecsGroupedByCheckResults.Count > 1;

			var sheet = new ИменованныйЛистОбычногоОтчета
			{
				Name = _templateSheetDecreeMappingName,
				TemplateSheetName = _templateSheetDecreeMappingName,
				Global = new ReflectionReportDataSource(new
				{
					Предупреждение = hasRawCost ? _warningText : _noWarningText
				})
			};

			ДобавитьСтрокиПоПостановлениямВПроверку(sheet);
			return sheet;
		}

		private void ДобавитьСтрокиПоПостановлениямВПроверку(ИменованныйЛистОбычногоОтчета sheet)
		{
			foreach (var item in GetDataSourceПоПостановлениямДляЛистаПроверки())
			{
				sheet.AddLine(new ReflectionReportDataSource(item), "Спецификации постановления");
				// An empty data source fills the spacer block that separates consecutive check
				// entries.
				sheet.AddLine(new ReflectionReportDataSource(new { }), "Пустая строка");
			}
		}

		private object[] GetDataSourceПоПостановлениямДляЛистаПроверки()
		{
			// The facade turns per-spec check results into check-sheet lines, and these are
			// numbered from 1 in the order it returns them.
			var строкиЛистаПроверки = совместимость.СоздатьСтрокиЛистаПроверка(_compatibilityCheckResult.SpecsWithCheckResults);

			var items = new List<object>();

			for (var i = 0; i < строкиЛистаПроверки.Count(); i++)
			{
				var строкаЛистаПроверки = строкиЛистаПроверки.ElementAt(i);
				items.Add(new
				{
					НомерПП = i + 1,
					ТекстПроверки = строкаЛистаПроверки.ТекстПроверки,
					Код = string.Join(";\r\n", строкаЛистаПроверки.КодыИзСпецификаций),
					Комментарии = строкаЛистаПроверки.КомментарииИзПостановлений
				});
			}

			return items.ToArray();
		}

		private ИменованныйЛистОбычногоОтчета СоздатьЛистСпецификации()
		{
			var sheet = new ИменованныйЛистОбычногоОтчета
			{
				Name = _templateSheetSpecificationName,
				TemplateSheetName = _templateSheetSpecificationName,
				TrimEmptyColumns = true,
				TrimTopRowsIgnore = 2
			};

			for (var i = 0; i < specifications.Length; i++)
			{
				var specification = specifications[i];
				var защитныйКолпачок = CreateSpecificationRow(specification, i + 1);
				sheet.AddLine(new ReflectionReportDataSource(защитныйКолпачок), _templateSheetSpecificationName);
			}
			return sheet;
		}

		/// <summary>
		/// The last three properties are always empty strings.
		/// </summary>
		private object CreateSpecificationRow(СпецификацияПозицииНацРежим specification, int index)
		{
			return new
			{
				НомерПП = index,
				Наименование = specification.Описание,
				Код = specification.ИспользуетсяКТРУ ? specification.КТРУ : specification.ОКПД,
				ОбъемПоставки = specification.ОбъемПоставкиВТекущемГоду,
				ЦенаЗаЕдиницу = specification.ЦенаЗаЕдиницу,
				Единица = specification.ЕдиницаИзмерения?.Наименование,
				Сумма = specification.Сумма,
				ПриемлемыеПостановления = "",
				ПостановленияИКомментарии = "",
				ВсеКоды = ""
			};
		}

		/// <summary>
		/// A spec of type СпецификацияПозицииНацРежим gets the full row with name, quantity, price,
		/// unit and sum. Any other spec gets only the number, the code and the three comment
		/// columns.
		/// </summary>
		private object CreateSpecificationRow(CompatibilityOkpd2.СпецификацияНацРежимДляЛистаОтчета specificationComment, int index)
		{
			if (specificationComment.Spec is СпецификацияПозицииНацРежим)
			{
				var specification = specificationComment.Spec as СпецификацияПозицииНацРежим;
				return new
				{
					НомерПП = index,
					Код = specification.ИспользуетсяКТРУ ? specification.КТРУ : specification.ОКПД,
					Наименование = specification.Описание,
					ОбъемПоставки = specification.ОбъемПоставкиВТекущемГоду,
					ЦенаЗаЕдиницу = specification.ЦенаЗаЕдиницу,
					Единица = specification.ЕдиницаИзмерения?.Наименование,
					Сумма = specification.Сумма,

					КомментарииДляМедИзделий = specificationComment.КомментарииДляМедИзделий,
					КомментарииДляГруппыМузИнструментов = specificationComment.КомментарииДляГруппыМузИнструментов,
					КомментарииКромеМедИздИГруппыМузИнстр = specificationComment.КомментарииКромеМедИздИГруппыМузИнстр
				};
			}
			else
			{
				var specification = specificationComment.Spec;
				return new
				{
					НомерПП = index,
					Код = specification.ИспользуетсяКТРУ ? specification.КТРУ : specification.ОКПД,

					КомментарииДляМедИзделий = specificationComment.КомментарииДляМедИзделий,
					КомментарииДляГруппыМузИнструментов = specificationComment.КомментарииДляГруппыМузИнструментов,
					КомментарииКромеМедИздИГруппыМузИнстр = specificationComment.КомментарииКромеМедИздИГруппыМузИнстр
				};

			}
		}
	}
}
