/*
 * Implements IExcelGeneratorService by handing each Run call to a fresh generator from an
 * ExcelNPOIGeneratorFactory, which the constructor builds once from the log and report UI. Without
 * saveToFile the generator starts from the report's suggested file name; with it, the given path
 * is used. showToUser is passed on to the generator's Run.
 */
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Mirivex.Excel.Domain.Common;
using static System.Linq.Enumerable;
using Mirivex.Clr;
using System.IO.Packaging;

namespace Mirivex.Excel.NPOI
{
	public class ExcelNPOIGeneratorService : IExcelGeneratorService
	{
		#region fields

		private readonly ExcelNPOIGeneratorFactory generatorFactory;

		#endregion


		#region ctor
		
		public ExcelNPOIGeneratorService(ILog log, IReportCreatorUi reportCreatorUi)
		{
			generatorFactory = new ExcelNPOIGeneratorFactory(log, reportCreatorUi);
		}

		#endregion


		#region functions

		public void Run(string templateFile, ОбычныйОтчет отчет, bool showToUser)
		{
			generatorFactory.GetGenerator(templateFile, отчет).Run(showToUser);
		}

		public void Run(string templateFile, ОбычныйОтчет отчет, string saveToFile, bool showToUser)
		{
			generatorFactory.GetGenerator(templateFile, отчет, saveToFile).Run(showToUser);
		}

		#endregion
	}
}
