/*
 * Declares a single read-only int property, ЗанимаемоеКоличествоЯчеек.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal interface IХарактеристикаВЕис
    {
        int ЗанимаемоеКоличествоЯчеек { get; }
    }
}
