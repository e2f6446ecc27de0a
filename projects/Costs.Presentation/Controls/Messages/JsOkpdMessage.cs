/*
 * Holds one message: an action name plus an untyped JSON payload, held as a JToken so it can be an
 * object, array or value.
 */
using Newtonsoft.Json.Linq;

namespace Costs.Presentation.Controls.Messages
{
    public class JsOkpdMessage
    {
        public string Action { get; set; }

        public JToken Data { get; set; }
    }
}
