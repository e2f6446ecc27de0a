/*
 * Declares a source that supplies import rows one at a time.
 */
namespace Costs.Tools.ExcelImport
{
    public interface IImportDataSource
    {
        ImportRow NextRow();
    }
}
