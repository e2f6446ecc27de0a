/*
 * Holds payer details nested in the generation request under the keys "confidant" and "actsBased";
 * the request's Validate never checks them.
 */
namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    using Newtonsoft.Json;

    public sealed class PaperDocsGeneratorPayerInfo
    {
        [JsonProperty("confidant")]
        public string Confidant { get; set; }

        [JsonProperty("actsBased")]
        public string ActsBased { get; set; }
    }
}
