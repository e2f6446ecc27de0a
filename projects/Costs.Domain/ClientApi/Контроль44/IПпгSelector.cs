/*
 * Selector for a plan-schedule position, adding its Id to the schedule's kind and Id.
 */
namespace Costs.ClientApi.Контроль44
{
    public interface IПпгSelector : IПгSelector, IКонтроль44РасшифровкаItemSelector
    {
        int ПпгId { get; set; }
    }
}
