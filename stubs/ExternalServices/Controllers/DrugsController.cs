// Stand-in for the drugs services: the drugs register (DrugsUrl, api/drugs), the register of
// maximum selling prices (DrugsPricesUrl, api/drugsprices) and drug supplies under contracts
// (DrugsSuppliersServiceUrl, api/drugssupplies), answered from Data/drugs.json, drugprices.json
// and drugsupplies.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class DrugsController : StandInController
    {
        private IEnumerable<JObject> Drugs => Store.Records("drugs.json");
        private IEnumerable<JObject> Prices => Store.Records("drugprices.json");
        private IEnumerable<JObject> Supplies => Store.Records("drugsupplies.json");

        private IEnumerable<JObject> SearchDrugs()
        {
            var name = Q("Наименование");
            var dose = Q("ЗначениеДозировки");
            return Drugs.Where(x =>
                (name == null || MatchesWords((string)x["НаименованиеМНН"] + " " + (string)x["ТорговоеНаименование"], name)) &&
                Equal(x, "КодМНН", Q("КодМНН")) && Equal(x, "КодТН", Q("КодТН")) &&
                Equal(x, "ВнешнийКодМНН", Q("ВнешнийКодМНН")) && Equal(x, "ВнешнийКодТН", Q("ВнешнийКодТН")) &&
                Contains(x, "ЛекарственнаяФорма", Q("ЛекарственнаяФорма")) &&
                Contains(x, "ПолнаяФормаДозировки", Q("ПолнаяФормаДозировки")) &&
                (dose == null || ((decimal)x["ЗначениеДозировки"]).ToString(CultureInfo.InvariantCulture) == dose.Replace(',', '.')) &&
                Equal(x, "НомерРегУдостоверения", Q("НомерРУ")) &&
                (Q("OKPD") == null || ((string)x["ВнешнийКодМНН"]).StartsWith(Q("OKPD"), StringComparison.Ordinal)));
        }

        [HttpGet, Route("api/drugs/Search")]
        public HttpResponseMessage Search() => Json(new JArray(SearchDrugs().Take(QInt("Limit", 100))));

        /// <summary>One record per international name, form and dosage among the matches.</summary>
        [HttpGet, Route("api/drugs/GetAggregatedDrugs")]
        public HttpResponseMessage GetAggregatedDrugs()
            => Json(new JArray(SearchDrugs()
                .GroupBy(x => (string)x["КодМНН"] + "|" + (string)x["ПолнаяФормаДозировки"])
                .Select(g =>
                {
                    var first = (JObject)g.First().DeepClone();
                    first["ШтрихкодAggregated"] = new JArray(g.SelectMany(x => x["ШтрихкодAggregated"]).Select(x => (string)x).Distinct());
                    return first;
                })
                .Take(QInt("Limit", 100))));

        private async Task<List<JObject>> Keys()
            => ((await Body()) as JArray)?.OfType<JObject>().ToList() ?? new List<JObject>();

        [HttpPost, Route("api/drugs/GetExactRevision")]
        public async Task<HttpResponseMessage> GetExactRevision()
        {
            var keys = await Keys();
            return Json(new JArray(Drugs.Where(x => keys.Any(k =>
                Equal(x, "ВнешнийКодМНН", (string)k["ВнешнийКодМНН"] ?? "") && Equal(x, "ВнешнийКодТН", (string)k["ВнешнийКодТН"] ?? "")))));
        }

        /// <summary>For each key, the register's latest record of that international name (and trade name when held).</summary>
        [HttpPost, Route("api/drugs/GetActualRevision")]
        public async Task<HttpResponseMessage> GetActualRevision()
        {
            var keys = await Keys();
            var result = new JArray();
            foreach (var k in keys)
            {
                var same = Drugs.Where(x => Equal(x, "ВнешнийКодМНН", (string)k["ВнешнийКодМНН"] ?? "")).ToList();
                var exact = same.Where(x => Equal(x, "ВнешнийКодТН", (string)k["ВнешнийКодТН"])).ToList();
                var latest = (exact.Count > 0 ? exact : same).OrderByDescending(x => Date(x, "ДатаОбновленияРегУдостоверения")).FirstOrDefault();
                if (latest != null)
                    result.Add(latest);
            }
            return Json(result);
        }

        /// <summary>Records of the asked international names without the trade name parts.</summary>
        [HttpPost, Route("api/drugs/GetDrugsWithoutTnByCode")]
        public async Task<HttpResponseMessage> GetDrugsWithoutTnByCode()
        {
            var args = await Body() as JObject;
            var codes = new HashSet<string>(args?["КодМННList"]?.Select(x => (string)x) ?? Enumerable.Empty<string>());
            return Json(new JArray(Drugs.Where(x => codes.Contains((string)x["КодМНН"]))
                .GroupBy(x => (string)x["КодМНН"] + "|" + (string)x["ПолнаяФормаДозировки"])
                .Select(g => Strip(g.First(), "КодТН", "ВнешнийКодТН", "ТорговоеНаименование"))));
        }

        // ------------------------------------------------------------------ maximum prices

        [HttpGet, Route("api/drugsprices/SearchPrices")]
        public HttpResponseMessage SearchPrices()
        {
            var found = Prices.Where(x =>
                (Q("MNN") == null || MatchesWords((string)x["MnnName"], Q("MNN"))) &&
                (Q("TN") == null || MatchesWords((string)x["TN"], Q("TN"))) &&
                Contains(x, "FormDosagePackageInfo", Q("Dosage")) &&
                Contains(x, "FormDosagePackageInfo", Q("DrugForm")) &&
                Equal(x, "CertificateNumber", Q("CertificateNumber")) &&
                Contains(x, "OwnerName", Q("Owner")) &&
                Equal(x, "Barcode", Q("Barcode")));
            return Json(new JArray(Page(found, QInt("Limit", 100), QInt("Page", 1))));
        }

        /// <summary>Prices by certificate numbers, barcodes or the international-name codes of the register.</summary>
        [HttpPost, Route("api/drugsprices/SearchPricesByCode")]
        public async Task<HttpResponseMessage> SearchPricesByCode()
        {
            var args = await Body() as JObject ?? new JObject();
            IEnumerable<string> List(string p) => (args[p] as JArray)?.Select(x => (string)x) ?? Enumerable.Empty<string>();
            var certificates = new HashSet<string>(List("CertificateNumbers"));
            if (args["CertificateNumber"] != null && args["CertificateNumber"].Type == JTokenType.String)
                certificates.Add((string)args["CertificateNumber"]);
            var barcodes = new HashSet<string>(List("Barcodes").Concat(args["ConsiderBarcode"]?.Value<bool>() == false ? Enumerable.Empty<string>() : List("InterchangeableBarcodes")));
            var smnn = new HashSet<string>(List("SmnnCodes").Concat(List("InterchangeableSmnnCodes")));
            if (args["SmnnCode"] != null && args["SmnnCode"].Type == JTokenType.String)
                smnn.Add((string)args["SmnnCode"]);
            foreach (var drug in Drugs.Where(d => smnn.Contains((string)d["КодМНН"]) || smnn.Contains((string)d["ВнешнийКодМНН"])))
                certificates.Add((string)drug["НомерРегУдостоверения"]);
            return Json(new JArray(Prices.Where(x => certificates.Contains((string)x["CertificateNumber"]) || barcodes.Contains((string)x["Barcode"]))));
        }

        // ------------------------------------------------------------------ supplies

        [HttpGet, Route("api/drugssupplies/GetDrugsSupplies")]
        public HttpResponseMessage GetDrugsSupplies()
        {
            var exclude = new HashSet<string>((Q("ExcludeIds") ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
            var regions = (Q("Regions") ?? Q("Region") ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            DateTime? from = QDate("FromDate"), to = QDate("ToDate");
            var year = QInt("Year", 0);
            var found = Supplies.Where(x =>
                (Q("MnnName") == null || MatchesWords((string)x["MnnName"], Q("MnnName"))) &&
                Contains(x, "DrugForm", Q("DrugForm")) &&
                Contains(x, "DosageFullForm", Q("DosageFullForm")) &&
                Equal(x, "OKEI", Q("OKEI")) &&
                (regions.Length == 0 || regions.Contains((string)x["CustomerRegionCode"])) &&
                (from == null || Date(x, "ContractSignDate") >= from) &&
                (to == null || Date(x, "ContractSignDate") <= to) &&
                (year == 0 || Date(x, "ContractSignDate")?.Year == year) &&
                !exclude.Contains($"{(string)x["ContractRegNum"]}-{(string)x["MnnName"]}-{((decimal?)x["Price"])?.ToString("G29", CultureInfo.InvariantCulture)}"));
            return Json(new JArray(found.Skip(QInt("Offset", 0)).Take(QInt("Limit", 100) <= 0 ? 100 : QInt("Limit", 100))));
        }
    }
}
