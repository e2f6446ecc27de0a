/*
 * Fallback fixed-column value source that returns an empty string for any row.
 */
namespace Costs.Tools.CustomizableImportFromExcel
{
    public class DummyValueProvider : IFixedColumnValueProvider
    {
        public string GetValue(int rowIndex) => string.Empty;
    }
}
