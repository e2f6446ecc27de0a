/*
 * Message with an Action name and an untyped JSON Data token.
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
