/*
 * Carries the Inn and Kpp strings of a selected customer, with no checks on either.
 */
namespace Costs.ClientApi.Interfaces.WebViews
{
    public class JsNmckSelectedCustomer
    {
        public string Inn { get; set; }
        public string Kpp { get; set; }
    }
}
