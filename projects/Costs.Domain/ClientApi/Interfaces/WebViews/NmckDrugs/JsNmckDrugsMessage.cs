/*
 * Envelope pairing an Action string with Data kept as a Newtonsoft JToken, so Data's shape is
 * fixed only by whoever reads it.
 */
using Newtonsoft.Json.Linq;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class JsNmckDrugsMessage
    {
        public string Action { get; set; }

        public JToken Data { get; set; }
    }
}
