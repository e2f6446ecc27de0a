/*
 * Holds a session id, topic and JSON message text, and deserializes that text on demand.
 */
using System;

namespace Costs.Server.Core.BackendServices.WebFrames
{
    public class Js2NetRequest
    {
        public String SessionId { get; set; }
        public String Topic { get; set; }
        public String MessageJson { get; set; }

        public T ToObject<T>()
        {
            // Parses again on every call; the result is not cached.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(MessageJson);
        }
    }
}
