/*
 * Same action-plus-JToken shape as JsNmckDrugsMessage, as a separate type.
 */
using Newtonsoft.Json.Linq;

namespace Costs.Presentation.Controls.Messages
{
    public class JsNmckMessage
    {
        public string Action { get; set; }
        public JToken Data { get; set; }
    }
}
