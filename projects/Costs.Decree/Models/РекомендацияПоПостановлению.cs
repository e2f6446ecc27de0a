/*
 * Holds a decree recommendation read from JSON by Json.NET. Scalar text fields map directly, while
 * list fields are kept as string lists and exposed through computed properties that join their
 * items with CRLF. IsEmpty combines these views to tell whether any content arrived.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Costs.Decree.Models
{
    public class РекомендацияПоПостановлению
    {
        /// <summary>
        /// Never returns null despite its nullable type: a missing JSON "name" reads as an empty
        /// string, which IsEmpty and ToString rely on.
        /// </summary>
        [JsonIgnore]
        public string? ПостановлениеСтрокой
        {
            get => ПостановлениеСтрокойStr ?? "";
        }

        [JsonProperty("name")]
        public string? ПостановлениеСтрокойStr { get; set; }

        [JsonIgnore]
        public string? СпособыЗакупки
        {
            get => СпособыЗакупкиStr ?? "";
        }

        [JsonProperty("placingWay")]
        public string? СпособыЗакупкиStr { get; set; }

        [JsonProperty("link")]
        public string? Ссылка { get; set; }

        [JsonProperty("memoLink")]
        public string? СсылкаНаПамятку { get; set; }

        [JsonProperty("important")]
        public string? Важно { get; set; }

        /// <summary>
        /// Joins the items with CRLF, so ["a","b"] gives "a\r\nb". An empty list gives "" and a
        /// missing one gives null, and IsEmpty treats both as empty. The joined properties below
        /// work the same way, and because they carry no JsonIgnore, Json.NET also writes them out
        /// when serializing.
        /// </summary>
        public string? ПорядокУстановления => ПорядокУстановленияArr != null ? string.Join("\r\n", ПорядокУстановленияArr) : null;

        [JsonProperty("settingProcedure")]
        public List<string>? ПорядокУстановленияArr { get; set; }

        public string? УсловияПрименения => УсловияПримененияArr != null ? string.Join("\r\n", УсловияПримененияArr) : null;

        [JsonProperty("usingCondition")]
        public List<string>? УсловияПримененияArr { get; set; }

        public string? ПостановлениеНеПрименяется => ПостановлениеНеПрименяетсяArr != null ? string.Join("\r\n", ПостановлениеНеПрименяетсяArr) : null;

        [JsonProperty("noUsingCondition")]
        public List<string>? ПостановлениеНеПрименяетсяArr { get; set; }

        public string? ПорядокПрименения => ПорядокПримененияArr != null ? string.Join("\r\n", ПорядокПримененияArr) : null;

        [JsonProperty("usingProcedure")]
        public List<string>? ПорядокПримененияArr { get; set; }

        public string? ПодтверждающийДокумент => ПодтверждающийДокументArr != null ? string.Join("\r\n", ПодтверждающийДокументArr) : null;

        [JsonProperty("confirmDocument")]
        public List<string>? ПодтверждающийДокументArr { get; set; }

        public string? Примечание => ПримечаниеArr != null ? string.Join("\r\n", ПримечаниеArr) : null;

        [JsonProperty("note")]
        public List<string>? ПримечаниеArr { get; set; }

        public string? Предупреждение => ПредупреждениеArr != null ? string.Join("\r\n", ПредупреждениеArr) : null;

        [JsonProperty("warning")]
        public List<string>? ПредупреждениеArr { get; set; }

        /// <summary>
        /// True only when every text view and joined-list view is null or empty. Ссылка and
        /// СсылкаНаПамятку are not checked, so a recommendation carrying only links still counts as
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(ПостановлениеСтрокой) &&
                   String.IsNullOrEmpty(СпособыЗакупки) &&
                   String.IsNullOrEmpty(ПорядокУстановления) &&
                   String.IsNullOrEmpty(УсловияПрименения) &&
                   String.IsNullOrEmpty(ПостановлениеНеПрименяется) &&
                   String.IsNullOrEmpty(ПорядокПрименения) &&
                   String.IsNullOrEmpty(ПодтверждающийДокумент) &&
                   String.IsNullOrEmpty(Предупреждение) &&
                   String.IsNullOrEmpty(Важно) &&
                   String.IsNullOrEmpty(Примечание);
        }

        /// <summary>
        /// Gives the decree name, or an empty string when none was read.
        /// </summary>
        public override string ToString()
        {
            return ПостановлениеСтрокой;
        }
    }
}
