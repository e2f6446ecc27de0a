/*
 * Converts УпрощенныйОтчет to and from compact JSON with Json.NET, using one shared settings
 * object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace Mirivex.Excel
{
    public class УпрощенныйОтчетSerializer
    {
        private JsonSerializerSettings _serializerSettings;

        public УпрощенныйОтчетSerializer()
        {
            // The search flags make Json.NET consider non-public instance members as well as
            // public ones. Null values are left out of the output, and no indentation is written.
            _serializerSettings = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    DefaultMembersSearchFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                },
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.None                
            };
        }

        public string Serialize(УпрощенныйОтчет отчет)
        {
            return JsonConvert.SerializeObject(отчет, _serializerSettings);
        }

        public УпрощенныйОтчет Deserialize(string отчетData)
        {
            return JsonConvert.DeserializeObject<УпрощенныйОтчет>(отчетData, _serializerSettings);
        }
    }
}
