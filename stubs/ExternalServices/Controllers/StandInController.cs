// Stand-in for the outside web services (see ExternalServicesHost): shared helpers of its
// controllers (query values by name, JSON body, JSON/text answers, date parsing, paging).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public abstract class StandInController : ApiController
    {
        private Dictionary<string, string> _query;

        protected DataStore Store => (DataStore)Configuration.Properties[typeof(DataStore)];

        /// <summary>A query value by name, ignoring case; null when absent or empty.</summary>
        protected string Q(string name)
        {
            // The query is read once per controller instance and cached; a repeated name keeps its
            // last value.
            if (_query == null)
            {
                _query = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var pair in Request.GetQueryNameValuePairs())
                    _query[pair.Key] = pair.Value;
            }
            return _query.TryGetValue(name, out var v) && !string.IsNullOrWhiteSpace(v) ? v.Trim() : null;
        }

        protected int QInt(string name, int defaultValue)
            => int.TryParse(Q(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;

        protected bool? QBool(string name) => bool.TryParse(Q(name), out var v) ? v : (bool?)null;

        protected decimal? QDecimal(string name)
            => decimal.TryParse(Q(name), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : (decimal?)null;

        protected DateTime? QDate(string name) => ParseDate(Q(name));

        protected static readonly string[] DateFormats =
            { "yyyy-MM-dd", "dd.MM.yyyy", "yyyy-MM-ddTHH:mm:ss", "o", "dd.MM.yyyy H:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "MM/dd/yyyy", "MM/dd/yyyy H:mm:ss" };

        protected static DateTime? ParseDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            if (DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var d))
                return d;
            if (DateTime.TryParse(text, CultureInfo.GetCultureInfo("ru-RU"), DateTimeStyles.None, out d))
                return d;
            return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        protected static DateTime? Date(JToken record, string property)
        {
            var value = record?[property];
            if (value == null || value.Type == JTokenType.Null)
                return null;
            // A token of Date type is converted directly; any other is parsed as text.
            return value.Type == JTokenType.Date ? (DateTime)value : ParseDate((string)value);
        }

        protected async Task<JToken> Body()
        {
            var text = await Request.Content.ReadAsStringAsync();
            return string.IsNullOrWhiteSpace(text) ? JValue.CreateNull() : DataStore.Parse(text);
        }

        /// <summary>A JSON list of strings from the body (also a single string).</summary>
        protected async Task<List<string>> BodyStrings()
        {
            var body = await Body();
            if (body is JArray a)
                return a.Select(x => (string)x).Where(x => x != null).ToList();
            // An empty body gives a null token, which is not a string, so the list is empty.
            if (body.Type == JTokenType.String)
                return new List<string> { (string)body };
            return new List<string>();
        }

        protected HttpResponseMessage Json(JToken value)
            => Request.CreateResponse(HttpStatusCode.OK, value ?? JValue.CreateNull(), Configuration.Formatters.JsonFormatter);

        protected HttpResponseMessage Json(object value) => Json(value == null ? JValue.CreateNull() : JToken.FromObject(value));

        protected HttpResponseMessage Text(string text, string mediaType = "text/plain", HttpStatusCode status = HttpStatusCode.OK)
            => new HttpResponseMessage(status) { Content = new StringContent(text ?? "", Encoding.UTF8, mediaType), RequestMessage = Request };

        protected HttpResponseMessage Error(HttpStatusCode status, string message) => Text(message, "text/plain", status);

        protected static bool Contains(JToken record, string property, string pattern)
        {
            if (pattern == null)
                return true;
            var value = (string)record[property];
            return value != null && value.IndexOf(pattern, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// A null value means no filter, so every record passes; callers that pass "" instead match
        /// only records whose property is an empty string.
        /// </summary>
        protected static bool Equal(JToken record, string property, string value)
            => value == null || string.Equals((string)record[property], value, StringComparison.OrdinalIgnoreCase);

        /// <summary>All words of the pattern occur in the text (or the whole phrase when matchPhrase).</summary>
        protected static bool MatchesWords(string text, string pattern, bool matchPhrase = false)
        {
            if (string.IsNullOrWhiteSpace(pattern))
                return true;
            if (text == null)
                return false;
            if (matchPhrase)
                return text.IndexOf(pattern.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
            return pattern.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .All(w => text.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        protected static IEnumerable<T> Page<T>(IEnumerable<T> items, int limit, int page)
        {
            // Page 3 with limit 250 skips 500 items; a limit of zero or less falls back to 100.
            if (limit <= 0)
                limit = 100;
            if (page < 1)
                page = 1;
            return items.Skip((page - 1) * limit).Take(limit);
        }

        protected static JObject Strip(JObject record, params string[] properties)
        {
            var copy = (JObject)record.DeepClone();
            foreach (var p in properties)
                copy.Remove(p);
            return copy;
        }
    }
}
