// Stand-in for the search services: OKPD2 code search by words (OKPDSearchServiceUrl,
// okpd/search), the search of notices' technical specifications (TZSearchServiceUrl,
// api/search/search) and the standard contracts list (StandartContractsUrl), answered from
// Data/okpd2.json, tz.json and standardcontracts.json.
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class SearchController : StandInController
    {
        [HttpGet, Route("okpd/search")]
        public HttpResponseMessage SearchOkpd()
        {
            var pattern = Q("pattern");
            var matchPhrase = QBool("matchPhrase") ?? false;
            // With no pattern the Items list is empty; otherwise a record matches by an ordinal
            // prefix of its code or by the words of its name.
            var items = pattern == null
                ? Enumerable.Empty<JObject>()
                : Store.Records("okpd2.json").Where(x =>
                    ((string)x["Code"]).StartsWith(pattern, StringComparison.Ordinal) ||
                    MatchesWords((string)x["Name"], pattern, matchPhrase));
            return Json(new JObject { ["Items"] = new JArray(items.Select(x => new JObject { ["Code"] = x["Code"] })) });
        }

        [HttpGet, Route("api/search/search")]
        public HttpResponseMessage SearchTz()
        {
            // RegionCode is read only when Regions is absent.
            var regions = (Q("Regions") ?? Q("RegionCode") ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            var okpd = Q("Okpd2");
            var pattern = Q("PurchasePattern");
            DateTime? min = QDate("MinDate"), max = QDate("MaxDate");
            var found = Store.Records("tz.json").Where(x =>
                (regions.Length == 0 || regions.Contains((string)x["КодРегиона"])) &&
                (okpd == null || ((string)x["ОКПД"]).StartsWith(okpd, StringComparison.Ordinal)) &&
                (pattern == null || MatchesWords((string)x["НаименованиеЗакупки"] + " " + (string)x["НаименованиеСпецификации"] + " " + (string)x["СодержимоеПриложения"], pattern)) &&
                (min == null || Date(x, "ДатаПубликации") >= min) &&
                (max == null || Date(x, "ДатаПубликации") <= max) &&
                Equal(x, "ОКЕИ", Q("Okei")) &&
                (Q("PurchaseKind") == null || ((string)x["КодСпособаЗакупки"]).StartsWith(Q("PurchaseKind"), StringComparison.OrdinalIgnoreCase)))
                .OrderByDescending(x => Date(x, "ДатаПубликации"));
            return Json(new JArray(found.Take(QInt("Limit", 100))));
        }

        [HttpGet, Route("api/StandardContracs/GetAggregatedStandardContracts")]
        public HttpResponseMessage GetAggregatedStandardContracts() => Json(Store.File("standardcontracts.json"));
    }
}
