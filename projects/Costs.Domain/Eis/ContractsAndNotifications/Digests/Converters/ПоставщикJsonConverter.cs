using Costs.Domain.Справочники;
using Newtonsoft.Json;
using System;

namespace Costs.Eis.ContractsAndNotifications.Digests.Converters
{
    /// <summary>
    /// Writes a reference to a supplier of the reference book as one quoted string of its ИНН, КПП
    /// and name: the reference book entry is not expanded into the digest.
    /// </summary>
    internal class ПоставщикJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(Поставщик).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var converted = (Поставщик)value;
            writer.WriteValue($"ИНН:{converted.ИНН} КПП:{converted.КПП} Наименование:{converted.Наименование}");
        }
    }
}
