/*
 * Message from JavaScript that carries a Topic and a JSON payload. Json.NET deserializes the
 * payload on demand, into a named type or into the shape of a sample anonymous object.
 */
using Newtonsoft.Json;

namespace Costs.Presentation.Controls
{
    public class Js2NetMessage
    {
        public string MessageJson { get; set; }
        public string Topic { get; set; }

        public T ToObject<T>()
        {
            return JsonConvert.DeserializeObject<T>(MessageJson);
        }

        public T ToObjectAnon<T>(T anonObject)
        {
            return JsonConvert.DeserializeAnonymousType(MessageJson, anonObject);
        }
    }
}
