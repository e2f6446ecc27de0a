/*
 * Pairs an action string with a raw Json.NET JToken payload.
 */
using Newtonsoft.Json.Linq;

namespace Costs.Presentation.Controls.Messages
{
    public class JsNmckDrugsMessage
    {
        public string Action { get; set; }
        public JToken Data { get; set; }
    }
}
