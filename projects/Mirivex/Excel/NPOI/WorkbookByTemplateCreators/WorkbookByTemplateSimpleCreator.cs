/*
 * Opens an xlsx template as an NPOI workbook and writes workbooks to disk; a missing template
 * raises FileNotFoundException with its resolved path.
 */
using System.IO;
using System.Reflection;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Mirivex.Excel.NPOI.WorkbookByTemplateCreators
{
	internal class WorkbookByTemplateSimpleCreator : IWorkbookByTemplateCreator
	{

		public IWorkbook CreateWorkbookFromTemplate(string templatePath, string outputPath)
		{
			// Relative paths resolve against the executing assembly's folder, so
			// "Templates\a.xlsx" becomes that folder plus "Templates\a.xlsx".
			string fullTemplatePath = Path.IsPathRooted(templatePath) ? templatePath : Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), templatePath);
			if (!File.Exists(fullTemplatePath))
			{
				throw new FileNotFoundException($"Отсутствует шаблон для генерации отчёта. Переустановите программу.\nОтсутствующий файл:{fullTemplatePath}", fullTemplatePath);
			}
			return new XSSFWorkbook(fullTemplatePath, false);
		}

		public void Save(IWorkbook wout, string outputFilePath)
		{
			// File.Create overwrites any existing file, and the using block closes the stream even
			// if Write throws.
			using (var fos = File.Create(outputFilePath))
			{
				wout.Write(fos, false);
			}
		}
	}
}
