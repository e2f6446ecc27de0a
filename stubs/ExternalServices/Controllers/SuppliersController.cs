// Stand-in for the supplier services: supplies found by OKPD2 code or product words for market
// analysis (OKPDSuppliersServiceUrl, api/suppliers: find, GetVatMode) and the suppliers register by
// INN (SuppliersSearchServiceUrl, api/supplierssearch: Find, FindKpp), answered from
// Data/supplies.json and suppliers.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class SuppliersController : StandInController
    {
        private static readonly string[] Stages = { "", "НеУказано", "Исполнение", "ИсполнениеЗавершено", "ИсполнениеПрекращено", "Аннулирован" };

        private IEnumerable<JObject> Supplies => Store.Records("supplies.json");

        private IEnumerable<JObject> MatchSupplies()
        {
            var okpd = Q("Okpd");
            var name = Q("ProductName");
            // the client joins several regions' two-digit codes with no separator ("7778": Москва and Санкт-Петербург)
            var regions = Regex.Matches(Q("CustomerRegions") ?? Q("CustomerRegion") ?? "", @"\d\d").Cast<Match>().Select(m => m.Value).ToArray();
            var stage = Q("ContractStage");
            int stageNo = stage == null ? 0 : (int.TryParse(stage, out var n) ? n : Array.IndexOf(Stages, stage));
            long? fromTicks = long.TryParse(Q("SearchFromDateTicks"), out var f) ? f : (long?)null;
            long? toTicks = long.TryParse(Q("SearchToDateTicks"), out var t) ? t : (long?)null;
            var exclude = new HashSet<string>((Q("ExcludeIds") ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
            return Supplies.Where(x =>
                (okpd == null || ((string)x["OKPD"]).StartsWith(okpd, StringComparison.Ordinal)) &&
                (name == null || MatchesWords((string)x["SupplyName"], name)) &&
                (regions.Length == 0 || regions.Contains((string)x["CustomerRegion"])) &&
                (stageNo <= 1 || (int)x["ContractStage"] == stageNo) &&
                Equal(x, "OKEI", Q("OKEI")) &&
                (fromTicks == null || Date(x, "SupplyDate")?.Ticks >= fromTicks) &&
                (toTicks == null || Date(x, "SupplyDate")?.Ticks <= toTicks) &&
                !exclude.Contains($"{(string)x["ContractRegNum"]}-{(string)x["OKPD"]}-{((decimal?)x["Price"])?.ToString("G29", CultureInfo.InvariantCulture)}"));
        }

        /// <summary>Supplies that match, nearest in price first when a price is given, then newest.</summary>
        [HttpGet, Route("api/suppliers/find")]
        public HttpResponseMessage Find()
        {
            var price = QDecimal("Price");
            var found = MatchSupplies()
                .OrderBy(x => price == null ? 0 : Math.Abs((decimal)x["Price"] - price.Value))
                .ThenByDescending(x => Date(x, "SupplyDate"));
            var limit = QInt("Limit", 50);
            return Json(new JArray(found.Skip(QInt("Offset", 0)).Take(limit <= 0 ? 50 : limit)));
        }

        /// <summary>The VAT rate most of the matching supplies carry; null when none match.</summary>
        [HttpGet, Route("api/suppliers/GetVatMode")]
        public HttpResponseMessage GetVatMode()
        {
            var mode = MatchSupplies().Where(x => x["VatRate"] != null && x["VatRate"].Type != JTokenType.Null)
                .GroupBy(x => (decimal)x["VatRate"]).OrderByDescending(g => g.Count()).ThenByDescending(g => g.Key)
                .Select(g => (decimal?)g.Key).FirstOrDefault();
            return Json(mode == null ? JValue.CreateNull() : new JValue(mode.Value));
        }

        // ------------------------------------------------------------------ suppliers register

        [HttpGet, Route("api/supplierssearch/Find")]
        public HttpResponseMessage FindSupplier()
        {
            var inn = Q("Inn");
            var kpp = Q("Kpp");
            var supplier = Store.Records("suppliers.json").FirstOrDefault(x => Equal(x, "Inn", inn ?? "") &&
                (kpp == null || Equal(x, "Kpp", kpp) || (x["OtherKpp"]?.Any(k => (string)k == kpp) ?? false)));
            if (supplier == null)
                return Json((object)null);
            var result = Strip(supplier, "OtherKpp");
            if (kpp != null)
                result["Kpp"] = kpp;
            return Json(result);
        }

        [HttpGet, Route("api/supplierssearch/FindKpp")]
        public HttpResponseMessage FindKpp()
        {
            var inn = Q("inn") ?? "";
            return Json(new JArray(Store.Records("suppliers.json").Where(x => Equal(x, "Inn", inn))
                .SelectMany(x => x["OtherKpp"] ?? new JArray()).Select(k => (string)k).Distinct()));
        }
    }
}
