using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Costs.Eis.ContractsAndNotifications.Digests.Converters
{
    /// <summary>
    /// Writes a date in a fixed invariant pattern to the second, so the digest does not depend on
    /// the date's kind, the time zone display or fractions of a second.
    /// </summary>
    internal class DateTimeJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var d = (DateTime)value;
            writer.WriteValue(d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
        }
    }
}
