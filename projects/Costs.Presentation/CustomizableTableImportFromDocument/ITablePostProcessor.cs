/*
 * Declares a step that receives a complete TableParseResult and returns nothing.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal interface ITablePostProcessor
    {
        void PostProcess(TableParseResult tableParseResult);
    }
}
