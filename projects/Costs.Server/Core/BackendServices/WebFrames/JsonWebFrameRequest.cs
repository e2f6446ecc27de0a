/*
 * Request and response shapes for JSON messages exchanged by topic; the request keeps its body as
 * a JSON string and deserializes it only on demand.
 */
namespace Costs.Server.Core.BackendServices.WebFrames
{
    public class JsonWebFrameRequest
    {
        public string SessionId { get; set; }
        
        public string Topic { get; set; }
        
        public string MessageJson { get; set; }

        /// <summary>
        /// Parses MessageJson with Newtonsoft.Json into T on each call; nothing is cached between
        /// calls.
        /// </summary>
        public T ToObject<T>()
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(MessageJson);
        }
    }

    public class JsonWebFrameResponse
    {
        public static readonly JsonWebFrameResponse Empty = new JsonWebFrameResponse();

        public string topic { get; set; }

        public string messageJson { get; set; }

        public string guid { get; set; }
    }
}
