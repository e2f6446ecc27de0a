/*
 * Selector for a totals position, carrying both plan-schedule kind/Id and its own Id.
 */
namespace Costs.ClientApi.Контроль44
{
    public interface IИтоговаяПпгSelector : IПгSelector, IКонтроль44РасшифровкаItemSelector
    {
        int ИтоговаяПпгId { get; set; }
    }
}
