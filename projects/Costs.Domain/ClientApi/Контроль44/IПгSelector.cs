/*
 * Selector pointing at a plan-schedule by its kind and Id.
 */
namespace Costs.ClientApi.Контроль44
{
    public interface IПгSelector : IКонтроль44РасшифровкаItemSelector
    {
        ПгKind ПгKind { get; set; }
        int ПгId { get; set; }
    }
}
