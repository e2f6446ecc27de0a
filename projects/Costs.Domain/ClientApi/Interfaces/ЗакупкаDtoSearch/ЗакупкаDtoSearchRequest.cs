/*
 * Input for the purchase search: a text pattern and an optional customer filter.
 */
namespace Costs.ClientApi.Interfaces.ЗакупкаDtoSearch
{
    public class ЗакупкаDtoSearchRequest
    {
        public string SearchPattern;
        public int? ЗаказчикId;
    }
}
