using Costs.Domain;
using Newtonsoft.Json;
using System;

namespace Costs.Eis.ContractsAndNotifications.Digests.Converters
{
    /// <summary>
    /// Writes a budget classification code reference as its code alone: the reference book entry
    /// is not expanded into the digest.
    /// </summary>
    internal class КБКJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(КБК).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((КБК)value).Код);
        }
    }
}
