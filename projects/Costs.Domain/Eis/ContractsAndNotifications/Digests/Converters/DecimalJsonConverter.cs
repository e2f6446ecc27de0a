using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Costs.Eis.ContractsAndNotifications.Digests.Converters
{
    /// <summary>
    /// Writes a decimal without trailing zeros in the invariant culture, so 1.5 and 1.50 give the
    /// same digest.
    /// </summary>
    internal class DecimalJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(decimal) || objectType == typeof(decimal?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var d = (decimal)value;
            writer.WriteRawValue(d.ToString("0.############################", CultureInfo.InvariantCulture));
        }
    }
}
