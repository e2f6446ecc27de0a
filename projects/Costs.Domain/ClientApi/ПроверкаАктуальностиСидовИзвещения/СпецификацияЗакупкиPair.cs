/*
 * Names Pair<СпецификацияЗакупки> as a concrete class with no added members.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.Закупки;
using Newtonsoft.Json;

namespace Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения
{
    public class СпецификацияЗакупкиPair : Pair<СпецификацияЗакупки>
    {
    }
}
