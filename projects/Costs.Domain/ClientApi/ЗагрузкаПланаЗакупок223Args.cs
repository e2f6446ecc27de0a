/*
 * Arguments for a ЗагрузкаПланаЗакупок223 request: organization id, plan RegNum and optional year.
 */
namespace Costs.ClientApi
{
    public class ЗагрузкаПланаЗакупок223Args
    {
        public string OrganizationId { get; set; }
        public string PurchasePlan223RegNum { get; set; }
        public int? PurchasePlan223Year { get; set; }
    }
}
