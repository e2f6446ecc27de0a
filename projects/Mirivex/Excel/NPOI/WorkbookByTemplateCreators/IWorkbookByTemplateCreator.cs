/*
 * Contract for opening a workbook from a template and saving it to an output path.
 */
using NPOI.SS.UserModel;

namespace Mirivex.Excel.NPOI.WorkbookByTemplateCreators
{
	public interface IWorkbookByTemplateCreator
	{
		IWorkbook CreateWorkbookFromTemplate(string templatePath, string outputPath);
		void Save(IWorkbook wout, string outputPath);
	}
}
