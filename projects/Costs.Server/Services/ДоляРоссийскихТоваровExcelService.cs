/*
 * Builds an Excel report of goods and services deliveries for one customer and reporting year.
 * GetExcelFileAsync checks the request and looks up the customer, then fetches items from the
 * share service. ConvertToReportData splits those items into numbered goods rows and services
 * rows, and Пп1875Reporter turns them into a report. The report is written from an xlsx template
 * into a temporary file, whose bytes are returned before the file is deleted. Missing input, an
 * unknown customer or a write failure come back as an error result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.Reporting;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Excel.NPOI;

namespace Costs.Server.Services
{
	internal class ДоляРоссийскихТоваровExcelService : IДоляРоссийскихТоваровExcelService
	{
		private readonly IДоляРоссийскихТоваровService _доляРоссийскихТоваровService;
		private readonly ILog _logger;
		private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
		private IЗаказчикService _заказчикService;
		private readonly IОкпд2Service _окпд2Service;

		public ДоляРоссийскихТоваровExcelService(IДоляРоссийскихТоваровService доляРоссийскихТоваровService,
			ILog logger, 
			ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
			IОкпд2Service окпд2Service, IЗаказчикService заказчикService)
		{
			_доляРоссийскихТоваровService = доляРоссийскихТоваровService;
			_logger = logger;
			_оргПравоваяФормаService = оргПравоваяФормаService;
			_окпд2Service = окпд2Service;
			_заказчикService = заказчикService;
		}

		/// <summary>
		/// Only the file writing and read-back sit inside the try block, so only failures there
		/// become an error result. On success the result carries the original parameters and the
		/// file bytes.
		/// </summary>
		public async Task<ДоляРосТоваровExcelResult> GetExcelFileAsync([CanBeNull] ДоляРосТоваровRequestParameters parameters)
		{
			if (parameters == null)
			{
				return ДоляРосТоваровExcelResult.Error("no pars");
			}

			var построительОтчета = new Пп1875Reporter(_logger, _оргПравоваяФормаService);

			var заказчик = _заказчикService.Get(parameters.ЗаказчикId);
			if (заказчик==null)
			{
				return ДоляРосТоваровExcelResult.Error($"Не найден заказчик #{parameters.ЗаказчикId}");
			}

			var data = await _доляРоссийскихТоваровService.GetItemsAsync(parameters);
			var reportData = ConvertToReportData(data, parameters.ОтчетныйГод, заказчик, parameters.Режим);
			var report = построительОтчета.СформироватьОтчет(reportData);

			var reportWriter2 = new ExcelReportWriter("ReportTemplates\\ОтчетПП1875.xlsx");
			// The writer takes a path, so the report goes through a temporary file that is then
			// read back into memory.
			var file = Path.GetTempFileName();
			byte[] bytes;
			try
			{
				reportWriter2.Write(file, report);
				bytes = File.ReadAllBytes(file);
			}
			catch (Exception e)
			{
				_logger.Error("Ошибка формирования отчета долярос {0}", e);
				return ДоляРосТоваровExcelResult.Error(e.Message);
			}
			finally
			{
				// A failed delete is ignored, so cleanup cannot replace the error result or the
				// bytes already read.
				try
				{
					File.Delete(file);
				}
				catch
				{
				}
			}

			return new ДоляРосТоваровExcelResult
			{
				Success = true,
				RequestParameters = parameters,
				FileData = bytes,
			};
		}

		private Пп1875ReportArgs ConvertToReportData(ДоляРосТоваровResult data, int отчетныйГод, Domain.Заказчик заказчик,
			ДоляРосТоваровРежим режим)
		{
			return new Пп1875ReportArgs
			{
				Год = отчетныйГод,
				Заказчик   = заказчик,
				Товары = GetТовары(data.ResultItems, режим),
				Услуги = GetУслуги(data.ResultItems)
			};
		}

		/// <summary>
		/// Keeps items with delivered services above zero. It sorts them by the appendix code, then
		/// by the name, both taken from non-goods details, and numbers the rows from 1 in that
		/// sorted order.
		/// </summary>
		private IList<Пп1875УслугиRow> GetУслуги(ICollection<ДоляРосТоваровDto> dtos)
		{
			var с = dtos
				.Where(x => x.ПоставленоAllУслуга > 0)
				.OrderBy(x => GetКодИНаименованиеИзПриложения(x.Details.Where(d => !d.Товар)).Item1)
				.ThenBy(x => GetКодИНаименованиеИзПриложения(x.Details.Where(d => !d.Товар)).Item2)
				.Select((x,i) => new Пп1875УслугиRow
				{
					Наименование = GetКодИНаименованиеИзПриложения(x.Details.Where(d => !d.Товар)).Item2,
					Номер = i+1,
					НомераКонтрактов = GetНомераКонтрактов(x.Details.Where(a => !a.Товар)),
					ОКПД2 = GetКодИНаименованиеИзПриложения(x.Details.Where(d => !d.Товар)).Item1,
					ПоставленоВсего = x.ПоставленоAllУслуга,
					ПоставленоРф = x.ПоставленоРфУслуга
				}).ToList();
			return с;
		}

		/// <summary>
		/// Mirrors GetУслуги but uses goods details. The normative and achieved share columns are
		/// filled only in ФЗ223_3 mode and stay null in every other mode.
		/// </summary>
		private IList<Пп1875ТоварRow> GetТовары(ICollection<ДоляРосТоваровDto> dtos, ДоляРосТоваровРежим режим)
		{
			var с = dtos.Where(x => x.ПоставленоAllТовар > 0)
				.OrderBy(x => GetКодИНаименованиеИзПриложения(x.Details.Where(d => d.Товар)).Item1)
				.ThenBy(x => GetКодИНаименованиеИзПриложения(x.Details.Where(d => d.Товар)).Item2)
				.Select((x, i) => new Пп1875ТоварRow
				{
					Наименование = GetКодИНаименованиеИзПриложения(x.Details.Where(d=>d.Товар)).Item2,
					Номер = i + 1,
					НомераКонтрактов = GetНомераКонтрактов(x.Details.Where(c => c.Товар)),
					ОКПД2 = GetКодИНаименованиеИзПриложения(x.Details.Where(d => d.Товар)).Item1,
					ПоставленоВсего = x.ПоставленоAllТовар,
					ПоставленоРф = x.ПоставленоРфТовар,
					ДоляПоПП = режим == ДоляРосТоваровРежим.ФЗ223_3 ? (decimal?)x.НормативДоляПоЗакону : null,
					ДостигнутаДоля = режим == ДоляРосТоваровРежим.ФЗ223_3 ? x.ФактическаяДоляТовар : null,
				}).ToList();
			return с;
		}

		/// <summary>
		/// Among details that have a code or a name, takes the one with the smallest code, then the
		/// smallest name. Null codes sort first, so a detail with code "26.20" loses to one with no
		/// code and name "X", giving (null, "X"). Returns (null, null) when nothing qualifies.
		/// </summary>
		private static (string, string) GetКодИНаименованиеИзПриложения(IEnumerable<ДоляРосТоваровDto.DetailsDto> details)
		{
			if (details == null)
			{
				return (null, null);
			}

			var first = details.Where(x => !string.IsNullOrWhiteSpace(x.КодОКПД2ИзПриложения) || !string.IsNullOrWhiteSpace(x.НаименованиеТовараИзПриложения))
				.OrderBy(x=>x.КодОКПД2ИзПриложения)
				.ThenBy(x => x.НаименованиеТовараИзПриложения)
				.FirstOrDefault();

			return (first?.КодОКПД2ИзПриложения, first?.НаименованиеТовараИзПриложения);
		}

		/// <summary>
		/// For each detail, takes the registry number, or the contract number if the registry
		/// number is blank. It then drops blanks and duplicates and sorts what remains.
		/// </summary>
		private IList<string> GetНомераКонтрактов(IEnumerable<ДоляРосТоваровDto.DetailsDto> details)
		{

			return details.Select(x => FirstNotEmpty(x.РеестровыйНомерКонтракта, x.НомерДоговора))
				.Where(x => !string.IsNullOrWhiteSpace(x))
				.Distinct()
				.OrderBy(x => x)
				.ToList();
		}

		/// <summary>
		/// A whitespace-only s1 counts as empty. s2 is returned unchecked, so it may itself be
		/// blank.
		/// </summary>
		internal static string FirstNotEmpty(string s1, string s2)
		{
			if (!string.IsNullOrWhiteSpace(s1))
			{
				return s1;
			}
			return s2;
		}
	}
}
