/*
 * Outcome of a ЗагрузкаПрямыхДоговоров operation: a failure flag and its reason.
 */
namespace Costs.ClientApi.Interfaces
{
    public class ЗагрузкаПрямыхДоговоровResult
    {
        public bool Failed { get; set; }
        public string FailedReason { get; set; }
    }
}
