/*
 * Selects whether ITenderPlanImportView works from a Заказчик or from a file.
 */
namespace Costs.Presentation.Presenters.Import
{
    public enum TenderPlanImportViewMode
    {
        ByЗаказчик,
        ByFile
    }
}
