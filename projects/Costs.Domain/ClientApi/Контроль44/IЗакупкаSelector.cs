/*
 * Selector that identifies a purchase by its Id within the breakdown.
 */
namespace Costs.ClientApi.Контроль44
{
    public interface IЗакупкаSelector : IКонтроль44РасшифровкаItemSelector
    {
        int ЗакупкаId { get; set; }
    }
}
