/*
 * Supplies a writable output workbook for a report, taking no arguments.
 */
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel.Domain.Common
{
    public interface IWorkbookGeneratorForReport
    {
        WritableWorkbook CreateWorkbook();
    }
}
