// Stand-in for the KTRU catalogue service (KtruUrl): search by code or words with paging, lookup
// by code, children, KTRU by OKPD2 codes, NKMI codes, OKPD2-KTRU relations and characteristic
// filters, all answered from Data/ktru.json.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    [RoutePrefix("api/ktru")]
    public class KtruController : StandInController
    {
        private IEnumerable<JObject> Ktru => Store.Records("ktru.json");

        /// <summary>The record as the catalogue answers it; characteristics only when asked for.</summary>
        private static JObject Out(JObject record, bool includeChars)
        {
            // КодНКМИ is removed from each record answered here; only getNkmiCode hands it out.
            var result = Strip(record, "КодНКМИ");
            if (!includeChars)
                result["Характеристики"] = new JArray();
            return result;
        }

        private bool IncludeChars => QBool("includeChars") ?? false;

        [HttpGet, Route("findByCode")]
        public HttpResponseMessage FindByCode()
        {
            var code = Q("code");
            var record = Ktru.FirstOrDefault(x => Equal(x, "Код", code ?? ""));
            return Json(record == null ? null : Out(record, IncludeChars));
        }

        [HttpGet, Route("getChild")]
        public HttpResponseMessage GetChild()
        {
            var code = Q("code") ?? "";
            return Json(new JArray(Ktru.Where(x => Equal(x, "КодРодителя", code))
                .Take(QInt("limit", 10000)).Select(x => Out(x, IncludeChars))));
        }

        [HttpGet, Route("getKtru")]
        public HttpResponseMessage GetKtru()
        {
            var code = Q("Code");
            var exact = QBool("ExactCode") ?? false;
            var name = Q("ProductName");
            var matchPhrase = QBool("MatchPhrase") ?? false;
            var isTemplate = QBool("IsTemplate");
            // With ExactCode the code must equal the OKPD2 or the KTRU code, ignoring case;
            // otherwise it must be an ordinal, case-sensitive prefix of the KTRU code.
            var found = Ktru.Where(x =>
                (code == null || (exact
                    ? Equal(x, "КодОКПД", code) || Equal(x, "Код", code)
                    : ((string)x["Код"]).StartsWith(code, StringComparison.Ordinal))) &&
                (name == null || MatchesWords((string)x["Наименование"] + " " + (string)x["Описание"], name, matchPhrase)) &&
                (isTemplate == null || (bool?)x["ЯвляетсяШаблоном"] == isTemplate));
            if (QBool("SortByCode") ?? false)
                found = found.OrderBy(x => (string)x["Код"], StringComparer.Ordinal);
            var includeChars = QBool("IncludeChars") ?? false;
            return Json(new JArray(Page(found, QInt("Limit", 250), QInt("Page", 1)).Select(x => Out(x, includeChars))));
        }

        [HttpGet, Route("ktrubyokpds")]
        public HttpResponseMessage KtruByOkpds()
        {
            var codes = new HashSet<string>((Q("okpd") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()));
            // Characteristics are always left out here, whatever includeChars says.
            return Json(new JArray(Ktru.Where(x => codes.Contains((string)x["КодОКПД"])).Select(x => Out(x, false))));
        }

        [HttpGet, Route("GetOkpdsLinkedWithKtruCodes")]
        public HttpResponseMessage GetOkpdsLinkedWithKtruCodes()
            => Json(new JArray(Ktru.Select(x => (string)x["КодОКПД"]).Distinct().OrderBy(x => x, StringComparer.Ordinal)));

        [HttpGet, Route("getNkmiCode")]
        public HttpResponseMessage GetNkmiCode()
        {
            var code = Q("ktruCode") ?? "";
            return Json(Ktru.FirstOrDefault(x => Equal(x, "Код", code))?["КодНКМИ"]);
        }

        [HttpPost, Route("GetOkpdKtruRelations")]
        public async Task<HttpResponseMessage> GetOkpdKtruRelations()
        {
            var codes = new HashSet<string>(await BodyStrings());
            return Json(new JArray(Ktru.Where(x => codes.Contains((string)x["Код"])).Select(x => new JObject
            {
                ["Okpd"] = x["КодОКПД"],
                ["Ktru"] = x["Код"],
                ["Actual"] = x["Актуален"],
            })));
        }

        /// <summary>
        /// The characteristics of the KTRU items that match the code or product name and every
        /// selected filter value; each with the values those items offer.
        /// </summary>
        [HttpPost, Route("GetCharacterFiltersForGetKtruExtRequest")]
        public async Task<HttpResponseMessage> GetCharacterFilters()
        {
            var args = await Body() as JObject ?? new JObject();
            var code = (string)args["Code"];
            var name = (string)args["ProductName"];
            var selected = (args["SelectedCharacterFilter"] as JArray)?.OfType<JObject>().ToList() ?? new List<JObject>();
            var items = Ktru.Where(x =>
                (string.IsNullOrEmpty(code) || ((string)x["Код"]).StartsWith(code, StringComparison.Ordinal) || Equal(x, "КодОКПД", code)) &&
                (string.IsNullOrEmpty(name) || MatchesWords((string)x["Наименование"], name)) &&
                selected.All(f => x["Характеристики"].Any(c =>
                    string.Equals((string)c["Наименование"], (string)f["Name"], StringComparison.OrdinalIgnoreCase) &&
                    c["Значения"].Any(v => string.Equals((string)v["ТекстовоеОписание"], (string)f["Value"]?["TextDescription"], StringComparison.OrdinalIgnoreCase)))))
                .ToList();
            // Characteristics are grouped by name only; MultipleCodes flags a name met under more
            // than one code, and a name with a single distinct value is not selectable.
            var filters = items.SelectMany(x => x["Характеристики"])
                .GroupBy(c => (string)c["Наименование"])
                .Select(g =>
                {
                    var values = g.SelectMany(c => c["Значения"]).Select(v => (string)v["ТекстовоеОписание"]).Distinct().ToList();
                    return new JObject
                    {
                        ["MultipleCodes"] = g.Select(c => (string)c["Код"]).Distinct().Count() > 1,
                        ["Code"] = g.First()["Код"],
                        ["Name"] = g.Key,
                        ["IsSelectable"] = values.Count > 1,
                        ["Values"] = new JArray(values.Select(v => new JObject { ["TextDescription"] = v, ["CompoundDescription"] = g.Key + ": " + v })),
                    };
                });
            return Json(new JArray(filters));
        }
    }
}
