/*
 * Carries organization details nested in a paper-document generation request. Newtonsoft.Json maps
 * each property to the key named in its JsonProperty attribute.
 */
namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    using Newtonsoft.Json;

    public sealed class PaperDocsGeneratorOrganizationInfo
    {
        /// <summary>
        /// None of these keys is marked required and no property has a default, so any key missing
        /// from the JSON leaves its property null.
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("fullname")]
        public string Fullname { get; set; }

        [JsonProperty("ogrn")]
        public string Ogrn { get; set; }

        [JsonProperty("okato")]
        public string Okato { get; set; }

        [JsonProperty("okpo")]
        public string Okpo { get; set; }

        [JsonProperty("oktmo")]
        public string Oktmo { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phone")]
        public string Phone { get; set; }
    }
}
