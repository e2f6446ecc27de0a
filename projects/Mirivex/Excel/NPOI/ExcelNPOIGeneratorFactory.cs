/*
 * Builds the ExcelNPOIGenerator for a report and chooses how its output file name is made. Both
 * overloads share the log and report UI given to the constructor. One overload wraps the report's
 * SugestedFileName in an OutputFileNameNamingGenerator. The other wraps the caller's saveToFile
 * path in an OutputFileNameConstantGenerator.
 */
using Mirivex.Excel.NPOI.OutputFileNameGenerators;

namespace Mirivex.Excel.NPOI
{
	internal class ExcelNPOIGeneratorFactory
	{
		#region fields

		readonly Clr.ILog _log;
		readonly Domain.Common.IReportCreatorUi _reportCreatorUi;

		#endregion


		#region ctor
		
		public ExcelNPOIGeneratorFactory(Clr.ILog log, Domain.Common.IReportCreatorUi reportCreatorUi)
		{
			_log = log;
			_reportCreatorUi = reportCreatorUi;
		}
		
		#endregion


		#region functions

		public ExcelNPOIGenerator GetGenerator(string templateFilePath, ОбычныйОтчет отчет)
		{
			return new ExcelNPOIGenerator(new OutputFileNameNamingGenerator(отчет.SugestedFileName), templateFilePath, отчет, _log, _reportCreatorUi);
		}

		public ExcelNPOIGenerator GetGenerator(string templateFilePath, ОбычныйОтчет отчет, string saveToFile)
		{
			return new ExcelNPOIGenerator(new OutputFileNameConstantGenerator(saveToFile), templateFilePath, отчет, _log, _reportCreatorUi);
		}

		#endregion
	}
}
