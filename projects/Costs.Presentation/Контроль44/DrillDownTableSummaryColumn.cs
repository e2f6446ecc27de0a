/*
 * Summary column passed with РасшифровкаСКонтрактом items to ShowData.
 */
namespace Costs.Presentation.Контроль44
{
    public enum DrillDownTableSummaryColumn
    {
        ОсталосьОплатить,
        Оплачено
    }
}
