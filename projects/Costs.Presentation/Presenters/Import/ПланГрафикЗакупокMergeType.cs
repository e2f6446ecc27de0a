/*
 * Merge choices returned by the merger view: Полный or ТолькоНовыеПозиции.
 */
namespace Costs.Presentation.Presenters.Import
{
    public enum ПланГрафикЗакупокMergeType
    {
        Полный,
        ТолькоНовыеПозиции
    }
}
