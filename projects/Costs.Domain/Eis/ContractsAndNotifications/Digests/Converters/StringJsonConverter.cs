using Newtonsoft.Json;
using System;

namespace Costs.Eis.ContractsAndNotifications.Digests.Converters
{
    /// <summary>
    /// Writes a string without its surrounding whitespace, so such whitespace never changes the
    /// digest (as with the text digests of StringDigester).
    /// </summary>
    internal class StringJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((string)value).Trim());
        }
    }
}
