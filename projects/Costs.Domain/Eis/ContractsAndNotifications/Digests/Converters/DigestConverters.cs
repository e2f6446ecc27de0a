/*
 * Writes two domain objects to JSON as one string of labelled fields instead of as objects. Each
 * long free-text field is replaced by its SHA-1 hex digest from StringDigester, so equal data,
 * after trimming the texts, produces equal strings. An empty object produces a JSON null. Both
 * converters build the text themselves and emit it through WriteRawValue, so the serializer adds
 * no quoting or escaping of its own.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Costs.Eis.ContractsAndNotifications.Digests.Converters
{
    static class StringDigester
    {
        /// <summary>
        /// Normalises the input before hashing: null becomes empty and surrounding whitespace is
        /// trimmed. So null, empty and blank input share one digest, and " abc " hashes like "abc".
        /// Each of the 20 SHA-1 bytes becomes two uppercase hex digits, giving a 40-character
        /// string.
        /// </summary>
        public static string MakeStringDigest(string s)
        {
            s = s ?? string.Empty;
            s = s.Trim();
            var bytes = Encoding.UTF8.GetBytes(s);

            var sha1 = SHA1.Create();
            var incoming = sha1.ComputeHash(bytes);
            var str = string.Join(string.Empty, incoming.Select(x => x.ToString("X2")));
            return str;
        }

    }

    internal class ГарантииКачестваТРУJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(Costs.Domain.Контракты.ГарантииКачестваТРУ).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var converted = (ГарантииКачестваТРУ)value;
            // Null or empty guarantees become the JSON null literal rather than a string, so they
            // never match the text of a filled guarantee.
            if (converted == null || converted.IsEmpty)
            {
                writer.WriteRawValue("null");
                return;
            }

            // The quote opened here and the one appended at the end make the raw value a single
            // JSON string. Each pair is written as Name:value followed by a space, so the text
            // ends with a space before the closing quote. Labels and order are fixed, and changing
            // either changes the output for unchanged data.
            var builder = new StringBuilder("\"");
            builder.Append($"{nameof(converted.ВидОбеспечения)}:{converted.ВидОбеспечения} ");
            builder.Append($"РеестровыйНомерБГ:{converted.РеестровыйНомерБГ} ");
            // Dates use an explicit pattern, while the remaining values are formatted by
            // interpolation under the current culture.
            builder.Append($"{nameof(converted.СрокДо)}:{converted.СрокДо:yyyy-MM-ddTHH:mm:ss} ");
            builder.Append($"{nameof(converted.СрокС)}:{converted.СрокС:yyyy-MM-ddTHH:mm:ss} ");
            builder.Append($"СрокТекстом:{StringDigester.MakeStringDigest(converted.СрокТекстом)} ");
            builder.Append($"{nameof(converted.СуммаОбеспечения)}:{converted.СуммаОбеспечения} ");
            builder.Append($"ТребованияКГарантииПроизводителяТовара:{StringDigester.MakeStringDigest(converted.ТребованияКГарантииПроизводителяТовара)} ");
            builder.Append($"ТребованияКГарантийномуОбслуживаниюТовара:{StringDigester.MakeStringDigest(converted.ТребованияКГарантийномуОбслуживаниюТовара)} ");
            builder.Append($"{nameof(converted.ТребуетсяОбеспечениеИсполненияОбязательств)}:{converted.ТребуетсяОбеспечениеИсполненияОбязательств} ");
            builder.Append("\"");
            writer.WriteRawValue(builder.ToString());
        }
    }

    internal class ПредоставлениеРазъясненийДокументацииJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(ПредоставлениеРазъясненийДокументации).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var converted = (ПредоставлениеРазъясненийДокументации)value;
            // Empty objects become JSON null, the same as in the guarantee converter.
            if (converted.IsEmpty())
            {
                writer.WriteRawValue("null");
                return;
            }

            var strDigest = StringDigester.MakeStringDigest(converted?.ТекстРазъяснений);
            // Only the two dates, to the minute, and the text digest are written. A missing date
            // leaves its label followed by nothing, because the null-conditional ToString yields
            // null and interpolation prints null as empty.
            writer.WriteRawValue($"\"ДатаНачалаUtc: {converted?.ДатаНачалаUtc?.ToString("yyyy-MM-dd HH:mm")} " +
                $"ДатаОкончанияUtc: {converted?.ДатаОкончанияUtc?.ToString("yyyy-MM-dd HH:mm")} " +
                $"текстРазъясненийDigest: {strDigest}" +
                $"\"");
        }
    }
}
