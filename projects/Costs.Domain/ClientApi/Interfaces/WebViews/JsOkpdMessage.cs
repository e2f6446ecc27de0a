/*
 * Pairs an action name with arbitrary JSON data, read through Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Costs.ClientApi.Interfaces.WebViews
{
    public class JsOkpdMessage
    {
        public string Action { get; set; }

        public JToken Data { get; set; }
    }
}
