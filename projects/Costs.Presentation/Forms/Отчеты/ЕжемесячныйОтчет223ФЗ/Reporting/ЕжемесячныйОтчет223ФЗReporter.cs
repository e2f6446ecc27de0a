/*
 * Builds the monthly 223-ФЗ report as four template sheets from one
 * ЕжемесячныйОтчет223ФЗReporterArgs. СформироватьОтчет calls one builder per sheet. Each builder
 * creates a ЛистОбычногоОтчета and sets its Global source from an anonymous object wrapped in
 * ReflectionReportDataSource. Sheets two to four also append numbered lines bound to a named
 * template row. Sheet one holds customer details; sheet two holds period totals, a row per
 * registered contract and six fixed category rows; sheets three and four merge input rows by key
 * into one line per group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ.Reporting {

	/// <summary>
	/// Input for СформироватьОтчет: Заказчик feeds sheet one, Период the headers, ОтчетРаздел2
	/// sheet two, and the two row sequences sheets three and four. Each reference property is read
	/// without a null check, so all must be set before the report is built.
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗReporterArgs {
		
		public Заказчик Заказчик { get; set; }
		public DateTime Период { get; set; }
		public ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗРаздел2 ОтчетРаздел2 { get; set; }
		public IEnumerable<ЕжемесячныйОтчет223ФЗRowModel> СтрокиРаздел3 { get; set; }
		public IEnumerable<ЕжемесячныйОтчет223ФЗRowModel> СтрокиРаздел4НакопительнымИтогом { get; set; }
	}


	/// <summary>
	/// Holds no per-report state: sheet numbering lives in local variables, so each call to
	/// СформироватьОтчет numbers its rows from one again.
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗReporter {
		
		/// <summary>
		/// Template row name shared by every line on sheet two, contract rows and fixed rows alike,
		/// so they all take the same layout.
		/// </summary>
		private const string СтрокаОтчетаЛист2 = "СтрокаОтчетаЛист2";
		
		private readonly Domain.ReadonlyСправочники.ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
		
		/// <summary>
		/// Relative path, with a backslash separator, of the Excel template for this report.
		/// </summary>
		public string TemplateFileName => "Отчеты\\ЕжемесячныйОтчет223ФЗ.xlsx";

		/// <summary>
		/// Throws ArgumentNullException at once when the lookup service is missing, because sheet
		/// one resolves the legal-form description through it.
		/// </summary>
		public ЕжемесячныйОтчет223ФЗReporter(ILog logger, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService) {
			_оргПравоваяФормаService = оргПравоваяФормаService ?? throw new ArgumentNullException(nameof(оргПравоваяФормаService));
		}

		/// <summary>
		/// The collection initializer fixes the sheet order in the workbook. A missing part of args
		/// throws while its sheet is built, so no partial report is returned.
		/// </summary>
		public ОбычныйОтчет СформироватьОтчет(ЕжемесячныйОтчет223ФЗReporterArgs args) {
			
			if (args == null) {
				throw new ArgumentNullException();
			}

			return new ОбычныйОтчет() {
				Sheets = {
					GetЛист1(args),
					GetЛист2(args),
					GetЛист3(args),
					GetЛист4(args)
				}
			};
		}
		
		/// <summary>
		/// Sheet one has no repeated lines, only the Global source with customer details.
		/// </summary>
		private ЛистОбычногоОтчета GetЛист1(ЕжемесячныйОтчет223ФЗReporterArgs args) {
		
			ЛистОбычногоОтчета лист = new ЛистОбычногоОтчета();
			
			лист.Global = new ReflectionReportDataSource(GetGlobalЛист1DataSource(args.Заказчик));

			return лист;
		}






		/// <summary>
		/// заказчик and its УполномоченныйОрган are dereferenced directly and must be non-null. The
		/// organ's own Заказчик may be null, which leaves the four ГРБС fields null. ПравоваяФорма
		/// is null when the lookup returns no element. ЮридическийАдрес chains JoinWithoutEmpty
		/// with ", " to put phone and then e-mail after the address; with no КонтактнаяИнформация
		/// both pieces are passed as null.
		/// </summary>
		private object GetGlobalЛист1DataSource(Заказчик заказчик) {
			
			return new {
				НаименованиеОрганизации=заказчик.Наименование,
				ПравоваяФорма = _оргПравоваяФормаService.GetЭлемент(заказчик.ОргПравоваяФормаКод)?.Описание,
				ФормаСобственности=GetОКФС_Описание(заказчик),
				ЮридическийАдрес = заказчик.Адрес.JoinWithoutEmpty(заказчик.КонтактнаяИнформация?.Телефон, ", ").JoinWithoutEmpty(заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта, ", "),
				ИНН = заказчик.ИНН,
				КПП = заказчик.КПП,
				КодОПФ = заказчик.ОргПравоваяФормаКод,
				КодОКФС=заказчик.ОКФС,	
				КодОКТМО = заказчик.ОКТМО,
				
				НаименованиеГРБС = заказчик.УполномоченныйОрган.Заказчик?.Наименование,
				АдресГРБС = заказчик.УполномоченныйОрган.Заказчик?.Адрес,
				ИННРСБС = заказчик.УполномоченныйОрган.Заказчик?.ИНН,
				КППГРБС= заказчик.УполномоченныйОрган.Заказчик?.КПП,
			};
		
		}
		
	
	
		/// <summary>
		/// One counter serves contract rows and fixed rows. It starts at zero and is
		/// pre-incremented, so with three contracts the contract rows are 1–3 and the fixed rows
		/// 4–9.
		/// </summary>
		private ЛистОбычногоОтчета GetЛист2(ЕжемесячныйОтчет223ФЗReporterArgs args) {
		
			ЛистОбычногоОтчета лист = new ЛистОбычногоОтчета();
			
			int номер = 0;
			
			лист.Global = new ReflectionReportDataSource(GetGlobalЛист2DataSource(args));
				
			// Contracts without a registry number, or flagged ЗакупкаВСоответствииСч16с4Для223ФЗ,
			// get no row of their own; the Ч16С4 totals are shown by the three СМСП rows below.
			foreach (var строка in  args.ОтчетРаздел2.ВсеКонтрактыЗаОтчетныйПериод.Where(x => !string.IsNullOrEmpty(x.РеестровыйНомерКонтракта) && !x.ЗакупкаВСоответствииСч16с4Для223ФЗ )) {
				var строкаDataSource = GetСтрокаЛист2DataSource(строка, ++номер);
				лист.AddLine(new ReflectionReportDataSource(строкаDataSource), СтрокаОтчетаЛист2);
			}
			
			// The six fixed rows are appended even when no contract passes the filter; they are
			// then numbered 1 to 6.
			лист.AddLine(new ReflectionReportDataSource(GetСтрокаНеПодлежатРазмещениюЛист2DataSource(++номер)), СтрокаОтчетаЛист2);
			лист.AddLine(new ReflectionReportDataSource(GetСтрокаНеразмещенныеЗаказчикомЛист2DataSource(++номер, args.ОтчетРаздел2)), СтрокаОтчетаЛист2);
			лист.AddLine(new ReflectionReportDataSource(GetСтрокаЕдПоставщикНеразмещаемыеЛист2DataSource(++номер, args.ОтчетРаздел2)), СтрокаОтчетаЛист2);
			
			// These three rows give the Ч16С4 totals split by participant rule: any participants,
			// only СМСП, and СМСП subcontracting.
			лист.AddLine(new ReflectionReportDataSource(GetСтрокаСМСП1Лист2DataSource(++номер, args.ОтчетРаздел2)), СтрокаОтчетаЛист2);
			лист.AddLine(new ReflectionReportDataSource(GetСтрокаСМСП2Лист2DataSource(++номер, args.ОтчетРаздел2)), СтрокаОтчетаЛист2);
			лист.AddLine(new ReflectionReportDataSource(GetСтрокаСМСП3Лист2DataSource(++номер, args.ОтчетРаздел2)), СтрокаОтчетаЛист2);
			return лист;
		}

		
	
		/// <summary>
		/// Header values for sheet two. Sums become N2 strings, with two decimals and the current
		/// culture's separators, while counts are passed as raw values. Месяц is the month name
		/// from MonthRussianName followed by the year.
		/// </summary>
		private object GetGlobalЛист2DataSource(ЕжемесячныйОтчет223ФЗReporterArgs args) {
			
			return new {
				Месяц = $"{args.Период.MonthRussianName()} {args.Период.Year}",
				СуммаВсехКонтрактовЗаОтчетныйПериод = $"{args.ОтчетРаздел2.СуммаВсехКонтрактовЗаОтчетныйПериод:N2}",
				КоличествоВсехКонтрактовЗаОтчетныйПериод = args.ОтчетРаздел2.КоличествоВсехКонтрактовЗаОтчетныйПериод,
				СуммаКонтрактовУЕдинственногоПоставщикаСНомерами = $"{args.ОтчетРаздел2.СуммаКонтрактовУЕдинственногоПоставщикаСНомерами:N2}",
				КоличествоКонтрактовУЕдинственногоПоставщикаСНомерами = args.ОтчетРаздел2.КоличествоКонтрактовУЕдинственногоПоставщикаСНомерами,
				СуммаКонтрактовНеразмещенныхЗаказчиком = $"{args.ОтчетРаздел2.СуммаКонтрактовНеразмещенныхЗаказчиком:N2}",
				КоличествоКонтрактовНеразмещенныхЗаказчиком = args.ОтчетРаздел2.КоличествоКонтрактовНеразмещенныхЗаказчиком,
				СуммаКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком = $"{args.ОтчетРаздел2.СуммаКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком:N2}",
				КоличествоКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком = args.ОтчетРаздел2.КоличествоКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком,
				СуммаВсехКонтрактовЧ16С4 = $"{args.ОтчетРаздел2.СуммаВсехКонтрактовЧ16С4:N2}",
				КоличествоВсехКонтрактовЧ16С4 = args.ОтчетРаздел2.КоличествоВсехКонтрактовЧ16С4,
				СуммаКонтрактовЧ16С4ЛюбыеУчастники = $"{args.ОтчетРаздел2.СуммаКонтрактовЧ16С4ЛюбыеУчастники:N2}",
				КоличествоКонтрактовЧ16С4ЛюбыеУчастники = args.ОтчетРаздел2.КоличествоКонтрактовЧ16С4ЛюбыеУчастники,
				СуммаКонтрактовЧ16С4ТолькоСМСП = $"{args.ОтчетРаздел2.СуммаКонтрактовЧ16С4ТолькоСМСП:N2}",
				КоличествоКонтрактовЧ16С4ТолькоСМСП = args.ОтчетРаздел2.КоличествоКонтрактовЧ16С4ТолькоСМСП,
				СуммаКонтрактовЧ16С4СубподрядСМСП = $"{args.ОтчетРаздел2.СуммаКонтрактовЧ16С4СубподрядСМСП:N2}",
				КоличествоКонтрактовЧ16С4СубподрядСМСП = args.ОтчетРаздел2.КоличествоКонтрактовЧ16С4СубподрядСМСП,
				};

		}

		/// <summary>
		/// Количество is the constant 1 because each row stands for a single contract. It stays an
		/// int, while the fixed rows pass their counts as strings.
		/// </summary>
		private object GetСтрокаЛист2DataSource(ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.Отчет223ЗакупкаDto строка, int номер) {
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = строка.ПредметКонтракта,
				РеестровыйНомерКонтракта = строка.РеестровыйНомерКонтракта,
				Сумма = $"{строка.СуммаКонтракта:N2}",
				Количество=1
			};
		}
		
		/// <summary>
		/// Fixed row filled from the НеразмещенныхЗаказчиком totals; "нет" fills the
		/// registry-number column because the row covers no single contract.
		/// </summary>
		private object GetСтрокаНеразмещенныеЗаказчикомЛист2DataSource(int номер, ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗРаздел2 ежемесячныйОтчет223ФзDto) {
			string предметКонтракта =
				"указанных в пунктах 1 - 3 части 15 статьи 4 Федерального закона в случае принятия заказчиком решения о неразмещении сведений о таких закупках в единой информационной системе";
			string номерКонтракта = "нет";
			
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = предметКонтракта,
				РеестровыйНомерКонтракта = номерКонтракта,
				Сумма = $"{ежемесячныйОтчет223ФзDto.СуммаКонтрактовНеразмещенныхЗаказчиком:N2}",
				Количество = $"{ежемесячныйОтчет223ФзDto.КоличествоКонтрактовНеразмещенныхЗаказчиком}"
			};
		}
		
		/// <summary>
		/// Fixed row filled from the single-supplier totals without registry numbers (БезНомеров),
		/// the counterpart of the СНомерами totals in the sheet header.
		/// </summary>
		private object GetСтрокаЕдПоставщикНеразмещаемыеЛист2DataSource(int номер, ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗРаздел2 ежемесячныйОтчет223ФЗРаздел2) {
			string предметКонтракта =
				"у единственного поставщика (подрядчика, исполнителя), если в соответствии с положением о закупке сведения о таких закупках не размещаются заказчиком в единой информационной системе сфере закупок";
			string номерКонтракта = "нет";
			
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = предметКонтракта,
				РеестровыйНомерКонтракта = номерКонтракта,
				Сумма = $"{ежемесячныйОтчет223ФЗРаздел2.СуммаКонтрактыУЕдинственногоПоставщикаБезНомеров:N2}",
				Количество = $"{ежемесячныйОтчет223ФЗРаздел2.КоличествоКонтрактыУЕдинственногоПоставщикаБезНомеров}"
			};
		}
		
		/// <summary>
		/// The only fixed row that takes no data: its sum is always zero formatted with N2 and its
		/// count is always "0".
		/// </summary>
		private object GetСтрокаНеПодлежатРазмещениюЛист2DataSource(int номер) {
			string предметКонтракта =
				"сведения о которых не подлежат размещению в единой информационной системе в соответствии с частью 15 статьи 4 Федерального закона";
			string номерКонтракта = "нет";
			
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = предметКонтракта,
				РеестровыйНомерКонтракта = номерКонтракта,
				Сумма = $"{0.00m:N2}",
				Количество = $"{0}"
			};
		}
		
		/// <summary>
		/// Subparagraph «а» row, filled from the ЛюбыеУчастники totals.
		/// </summary>
		private object GetСтрокаСМСП1Лист2DataSource(int номер, ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗРаздел2 ежемесячныйОтчет223ФЗРаздел2) {
			string предметКонтракта =
				"по результатам закупок, определенных Правительством Российской Федерации в соответствии с частью 16 статьи 4 Федерального закона, участниками которых являются любые лица, указанные в части 5 статьи 3 Федерального закона, в том числе субъекты малого и среднего предпринимательства (подпункт «а» пункта 4 Положения, утвержденного постановлением Правительства Российской Федерации от 11 декабря 2014 года № 1352)";
			string номерКонтракта = "нет";
			
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = предметКонтракта,
				РеестровыйНомерКонтракта = номерКонтракта,
				Сумма = $"{ежемесячныйОтчет223ФЗРаздел2.СуммаКонтрактовЧ16С4ЛюбыеУчастники:N2}",
				Количество = $"{ежемесячныйОтчет223ФЗРаздел2.КоличествоКонтрактовЧ16С4ЛюбыеУчастники}"
			};
		}
		
		/// <summary>
		/// Subparagraph «б» row, filled from the ТолькоСМСП totals.
		/// </summary>
		private object GetСтрокаСМСП2Лист2DataSource(int номер, ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗРаздел2 ежемесячныйОтчет223ФЗРаздел2) {
			string предметКонтракта =
				"по результатам закупок, определенных Правительством Российской Федерации в соответствии с частью 16 статьи 4 Федерального закона, участниками которых являются только субъекты малого и среднего предпринимательства (подпункт «б» пункта 4 Положения, утвержденного постановлением Правительства Российской Федерации от 11 декабря 2014 года № 1352)";
			string номерКонтракта = "нет";
			
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = предметКонтракта,
				РеестровыйНомерКонтракта = номерКонтракта,
				Сумма = $"{ежемесячныйОтчет223ФЗРаздел2.СуммаКонтрактовЧ16С4ТолькоСМСП:N2}",
				Количество = $"{ежемесячныйОтчет223ФЗРаздел2.КоличествоКонтрактовЧ16С4ТолькоСМСП}"
			};
		}
		
		/// <summary>
		/// Subparagraph «в» row, filled from the СубподрядСМСП totals.
		/// </summary>
		private object GetСтрокаСМСП3Лист2DataSource(int номер, ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗРаздел2 ежемесячныйОтчет223ФЗРаздел2) {
			string предметКонтракта =
				"по результатам закупок, определенных Правительством Российской Федерации в соответствии с частью 16 статьи 4 Федерального закона, в отношении участников которых заказчиком устанавливается требование о привлечении к исполнению договора субподрядчиков (соисполнителей) из числа субъектов малого и среднего предпринимательства (подпункт «в» пункта 4 Положения, утвержденного постановлением Правительства Российской Федерации от 11 декабря 2014 года № 1352)";
			string номерКонтракта = "нет";
			
			return new {
				Номер = $"{номер}",
				ПредметКонтракта = предметКонтракта,
				РеестровыйНомерКонтракта = номерКонтракта,
				Сумма = $"{ежемесячныйОтчет223ФЗРаздел2.СуммаКонтрактовЧ16С4СубподрядСМСП:N2}",
				Количество = $"{ежемесячныйОтчет223ФЗРаздел2.КоличествоКонтрактовЧ16С4СубподрядСМСП}"
			};
		}
		
	
	
		/// <summary>
		/// Builds sheet three with one line per key group of СтрокиРаздел3; an empty sequence gives
		/// a sheet with only its header.
		/// </summary>
		private ЛистОбычногоОтчета GetЛист3(ЕжемесячныйОтчет223ФЗReporterArgs args) {
		
			ЛистОбычногоОтчета лист = new ЛистОбычногоОтчета();
			
			лист.Global = new ReflectionReportDataSource(GetGlobalЛист3DataSource(args));
			
			int номер = 0;
			
			// Rows with equal ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel.Key values are merged
			// into one aggregated line. GroupBy keeps the order in which each key first appears,
			// so the numbering follows the input order of each group's first row.
			foreach (var группа in args.СтрокиРаздел3.GroupBy(x => ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel.Key(x))) {
				
				object строкаDataSource = GetСтрокаЛист3DataSource(new ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel(группа.ToList()), ++номер);
				
				лист.AddLine(new ReflectionReportDataSource(строкаDataSource), "СтрокаОтчетаЛист3");
			}

			return лист;
		}
		
		/// <summary>
		/// The sheet-three header carries month and year, while sheet four carries only the year.
		/// </summary>
		private object GetGlobalЛист3DataSource(ЕжемесячныйОтчет223ФЗReporterArgs args) {
			
			return new {
				Месяц = $"{args.Период.MonthRussianName()} {args.Период.Year}"
			};
		}

		/// <summary>
		/// ПредметКонтрактаВДокументации is taken from НаименованиеИзПП; delivered totals, overall
		/// and ПоставленоРф, are written as N2 strings.
		/// </summary>
		private object GetСтрокаЛист3DataSource(ЕжемесячныйОтчет223ФЗAggregatedРаздел3RowModel строка, int номер) {
			return new {
				Номер = $"{номер}",
				ОКПД2 = строка.ОКПД2,
				ПредметКонтрактаВДокументации = строка.НаименованиеИзПП,
				Доля = $"{строка.НормативДоляПоЗакону:N2}",
				РеестровыйНомерКонтракта = строка.РеестровыйНомерКонтракта,
				ПоставленоПоКонтрактуВсего = $"{строка.ПоставленоAll:N2}",
				ПоставленоПоКонтрактуРФ = $"{строка.ПоставленоРф:N2}",
				
			};
		}
		
		
		
		/// <summary>
		/// Same grouping as sheet three, but over СтрокиРаздел4НакопительнымИтогом with the Раздел4
		/// key and aggregate, so cumulative rows that share a key collapse into one line.
		/// </summary>
		private ЛистОбычногоОтчета GetЛист4(ЕжемесячныйОтчет223ФЗReporterArgs args) {
		
			ЛистОбычногоОтчета лист = new ЛистОбычногоОтчета();
			
			лист.Global = new ReflectionReportDataSource(GetGlobalЛист4DataSource(args));
			
			int номер = 0;
			
			foreach (var группа in args.СтрокиРаздел4НакопительнымИтогом.GroupBy(x => ЕжемесячныйОтчет223ФЗAggregatedРаздел4RowModel.Key(x))) {
				
				object строкаDataSource = GetСтрокаЛист4DataSource(new ЕжемесячныйОтчет223ФЗAggregatedРаздел4RowModel(группа.ToList()), ++номер);
				
				лист.AddLine(new ReflectionReportDataSource(строкаDataSource), "СтрокаОтчетаЛист4");
			}

			return лист;
		}
		
		/// <summary>
		/// Cumulative sheet, so the header shows only the year of Период.
		/// </summary>
		private object GetGlobalЛист4DataSource(ЕжемесячныйОтчет223ФЗReporterArgs args) {
			
			return new {
				Год = args.Период.Year
			};
		}

		/// <summary>
		/// Same columns as sheet three plus ФактическаяДоля, written with N2 and a literal percent
		/// sign after it.
		/// </summary>
		private object GetСтрокаЛист4DataSource(ЕжемесячныйОтчет223ФЗAggregatedРаздел4RowModel строка, int номер) {
			return new {
				Номер = $"{номер}",
				ОКПД2 = строка.ОКПД2,
				ПредметКонтрактаВДокументации = строка.НаименованиеИзПП,
				Доля = $"{строка.НормативДоляПоЗакону:N2}",
				РеестровыйНомерКонтракта = строка.РеестровыйНомерКонтракта,
				ПоставленоПоКонтрактуВсего = $"{строка.ПоставленоAll:N2}",
				ПоставленоПоКонтрактуРФ = $"{строка.ПоставленоРф:N2}",
				ФактическаяДоля = $"{строка.ФактическаяДоля:N2}%",
				
			};
		}
		
	
		
		/// <summary>
		/// Returns null for a null customer. Otherwise it creates a new EmbeddedDataReader, takes
		/// the first form-of-ownership entry whose Код equals the customer's ОКФС, and extracts its
		/// Описание through With.
		/// </summary>
		private string GetОКФС_Описание(Заказчик заказчик) {
			if (заказчик == null) {
				return null;
			}

			return new EmbeddedDataReader().ReadФормаСобственности()
				.FirstOrDefault(x => x.Код == заказчик.ОКФС)
				.With(x => x.Описание);
		}
		
	}
	
}
