/*
 * Identifies a selected customer by its Inn and Kpp strings.
 */
namespace Costs.Presentation.Controls.Messages
{
    public class JsNmckSelectedCustomer
    {
        public string Inn { get; set; }
        public string Kpp { get; set; }
    }
}
