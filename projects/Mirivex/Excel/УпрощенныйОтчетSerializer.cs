/*
 * Converts УпрощенныйОтчет to single-line JSON and back with Json.NET, using the same settings
 * object in both directions.
 */
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Mirivex.Excel
{
    public class УпрощенныйОтчетSerializer
    {
        private JsonSerializerSettings _serializerSettings;

        public УпрощенныйОтчетSerializer()
        {
            // The contract resolver also looks at non-public instance members. Null values are
            // left out of the output, and no indentation is written.
            _serializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    DefaultMembersSearchFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
                },
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.None
            };
        }

        public string Serialize(УпрощенныйОтчет отчет)
        {
            var serialized = JsonConvert.SerializeObject(отчет, _serializerSettings);
            return serialized;
        }

        public УпрощенныйОтчет Deserialize(string отчетData)
        {
            var данныеОтчета = JsonConvert.DeserializeObject<УпрощенныйОтчет>(отчетData, _serializerSettings);

            return данныеОтчета;
        }
    }
}
