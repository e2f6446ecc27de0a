/*
 * The two places a search can target: Header or Data.
 */
namespace Costs.Tools.CustomizableImportFromExcel
{
    public enum SearchLocation
    {
        Header,
        Data
    }
}
