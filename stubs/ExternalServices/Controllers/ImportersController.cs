// Stand-in for the EIS data importers service (ImportersUrl): notices, contracts, cancellations
// and executions of 44-FZ and 223-FZ, their id lookups by customer and dates, plan-schedules,
// purchase plans and customer cards, all answered from Data/eis44.json, eis223.json,
// tenderplans.json, purchaseplans223.json (keyed by the customer's ИКО, as the 223-FZ registry
// keys them) and organizations.json. Received 223 saves are stored.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class ImportersController : StandInController
    {
        private IEnumerable<JObject> Notices44 => Store.Records("eis44.json", "Notices");
        private IEnumerable<JObject> Contracts44 => Store.Records("eis44.json", "Contracts");
        private IEnumerable<JObject> Notices223 => Store.Records("eis223.json", "Notices");
        private IEnumerable<JObject> Contracts223 => Store.Records("eis223.json", "Contracts");

        private static bool InRange(DateTime? date, DateTime? from, DateTime? to, bool toExclusive = false)
        {
            if (date == null)
                return false;
            if (from != null && date.Value.Date < from.Value.Date)
                return false;
            if (to != null && (toExclusive ? date.Value.Date >= to.Value.Date : date.Value.Date > to.Value.Date))
                return false;
            return true;
        }

        private static JObject Pair(string pn, string cn) => new JObject { ["PurchaseNumber"] = pn, ["ContractRegnum"] = cn };

        /// <summary>Pairs (notice, contract) for the given notices and contracts; a notice without a contract pairs with null.</summary>
        private IEnumerable<JObject> Pairs(IEnumerable<JObject> contracts, IEnumerable<JObject> notices, IEnumerable<JObject> allContracts)
        {
            var result = new List<JObject>();
            foreach (var c in contracts)
                result.Add(Pair((string)c["PurchaseNumber"], (string)c["RegNum"]));
            foreach (var n in notices)
            {
                var pn = (string)n["RegNum"];
                var own = allContracts.Where(c => (string)c["PurchaseNumber"] == pn).ToList();
                if (own.Count == 0)
                    result.Add(Pair(pn, null));
                else
                    result.AddRange(own.Select(c => Pair(pn, (string)c["RegNum"])));
            }
            return result.GroupBy(x => x.ToString(Formatting.None)).Select(g => g.First());
        }

        // ------------------------------------------------------------------ 44-FZ id lookups

        private HttpResponseMessage Ids44(Func<JObject, bool> noticeFilter, Func<JObject, bool> contractFilter)
        {
            var customer = Q("customerRegNum");
            var notices = Notices44.Where(n => Equal(n, "CustomerRegNum", customer) && noticeFilter(n));
            var contracts = Contracts44.Where(c => Equal(c, "CustomerRegNum", customer) && contractFilter(c));
            return Json(new JArray(Pairs(contracts, notices, Contracts44)));
        }

        [HttpGet, Route("api/misc/GetIDsByActivity")]
        public HttpResponseMessage GetIDsByActivity()
        {
            DateTime? from = QDate("fromDate"), to = QDate("toDate");
            return Ids44(n => InRange(Date(n, "PublishDate"), from, to),
                c => InRange(Date(c, "SignDate"), from, to)
                     || c["Procedures"].Any(p => InRange(Date(p, "ExecutionDate"), from, to)));
        }

        [HttpGet, Route("api/misc/GetIDsByExecutionDate")]
        public HttpResponseMessage GetIDsByExecutionDate()
        {
            DateTime? from = QDate("fromDate"), to = QDate("toDate");
            return Ids44(n => false, c => c["Procedures"].Any(p => InRange(Date(p, "ExecutionDate"), from, to)));
        }

        [HttpGet, Route("api/misc/GetIDsByContractSignDate")]
        public HttpResponseMessage GetIDsByContractSignDate()
        {
            DateTime? from = QDate("fromDate"), to = QDate("toDate");
            return Ids44(n => false, c => InRange(Date(c, "SignDate"), from, to));
        }

        [HttpGet, Route("api/misc/GetIDsByNotificationPublishDate")]
        public HttpResponseMessage GetIDsByNotificationPublishDate()
        {
            DateTime? from = QDate("fromDate"), to = QDate("toDate");
            return Ids44(n => InRange(Date(n, "PublishDate"), from, to), c => false);
        }

        [HttpGet, Route("api/misc/GetGontractIdsByPn")]
        public HttpResponseMessage GetGontractIdsByPn()
        {
            var pn = Q("purchaseNumber");
            var customer = Q("customerRegNum");
            return Json(new JArray(Contracts44
                .Where(c => Equal(c, "PurchaseNumber", pn ?? "") && Equal(c, "CustomerRegNum", customer))
                .Select(c => (string)c["RegNum"])));
        }

        [HttpGet, Route("api/misc/GetNotificationIdsByCn")]
        public HttpResponseMessage GetNotificationIdsByCn()
        {
            var cn = Q("contractNumber");
            var customer = Q("customerRegNum");
            return Json(new JArray(Contracts44
                .Where(c => Equal(c, "RegNum", cn ?? "") && Equal(c, "CustomerRegNum", customer))
                .Select(c => (string)c["PurchaseNumber"])));
        }

        // ------------------------------------------------------------------ 44-FZ documents

        /// <summary>[{RegNum, Docs:[JSON text of each document]}] for the asked numbers that are held.</summary>
        private async Task<HttpResponseMessage> Docs(IEnumerable<JObject> records, Func<JObject, IEnumerable<JToken>> docs)
        {
            var numbers = new HashSet<string>(await BodyStrings(), StringComparer.OrdinalIgnoreCase);
            var result = new JArray();
            foreach (var r in records.Where(r => numbers.Contains((string)r["RegNum"])))
            {
                var texts = docs(r).Select(d => d.ToString(Formatting.None)).ToList();
                if (texts.Count > 0)
                    result.Add(new JObject { ["RegNum"] = r["RegNum"], ["Docs"] = new JArray(texts) });
            }
            return Json(result);
        }

        [HttpPost, Route("api/notification/GetNotificationsDocs")]
        public Task<HttpResponseMessage> GetNotificationsDocs() => Docs(Notices44, n => n["Docs"]);

        [HttpPost, Route("api/notification/GetNotificationDocumentsDocs")]
        public Task<HttpResponseMessage> GetNotificationDocumentsDocs() => Docs(Notices44, n => n["Documents"]);

        [HttpPost, Route("api/contract/GetContractsDocs")]
        public Task<HttpResponseMessage> GetContractsDocs() => Docs(Contracts44, c => c["Docs"]);

        [HttpPost, Route("api/contract/GetContractCancelsDocs")]
        public Task<HttpResponseMessage> GetContractCancelsDocs() => Docs(Contracts44, c => c["Cancels"]);

        [HttpPost, Route("api/contract/GetContractProceduresDocs")]
        public Task<HttpResponseMessage> GetContractProceduresDocs() => Docs(Contracts44, c => c["Procedures"].Select(p => p["Doc"]));

        [HttpPost, Route("api/contract/GetContractProcedureCancelsDocs")]
        public Task<HttpResponseMessage> GetContractProcedureCancelsDocs() => Docs(Contracts44, c => c["ProcedureCancels"]);

        /// <summary>The latest version of one contract document, as JSON with a single root.</summary>
        [HttpGet, Route("api/Contract/GetContract")]
        public HttpResponseMessage GetContract()
        {
            var cn = Q("contractRegNum");
            var contract = Contracts44.FirstOrDefault(c => Equal(c, "RegNum", cn ?? ""));
            var doc = contract?["Docs"].LastOrDefault();
            return doc == null ? Error(HttpStatusCode.NotFound, "Контракт " + cn + " не найден") : Json(doc);
        }

        // ------------------------------------------------------------------ 223-FZ

        private bool Owner223(JObject r) => Equal(r, "Inn", Q("inn")) && Equal(r, "Kpp", Q("kpp"));

        private HttpResponseMessage Ids223(bool activity)
        {
            if (Q("inn") == null)
                return Error(HttpStatusCode.BadRequest, "inn is required");
            DateTime? from = QDate("fromDate"), to = QDate("toDate");
            var contracts = Contracts223.Where(c => Owner223(c) &&
                (InRange(Date(c, "SignDate"), from, to, true)
                 || activity && c["Performances"].Any(p => InRange(Date(p, "Date"), from, to, true))));
            var notices = activity
                ? Notices223.Where(n => Owner223(n) && InRange(Date(n, "PublishDate"), from, to, true))
                : Enumerable.Empty<JObject>();
            return Json(new JArray(Pairs(contracts, notices, Contracts223)));
        }

        [HttpGet, Route("api/misc/GetIDsByActivity223")]
        public HttpResponseMessage GetIDsByActivity223() => Ids223(true);

        [HttpGet, Route("api/misc/GetIDsByContractSignDate223")]
        public HttpResponseMessage GetIDsByContractSignDate223() => Ids223(false);

        [HttpGet, Route("api/misc/GetGontractIdsByPn223")]
        public HttpResponseMessage GetGontractIdsByPn223()
        {
            var pn = Q("purchaseNumber") ?? "";
            return Json(new JArray(Contracts223.Where(c => Equal(c, "PurchaseNumber", pn) && Owner223(c)).Select(c => (string)c["RegNum"])));
        }

        [HttpGet, Route("api/misc/GetNotificationIdsByCn223")]
        public HttpResponseMessage GetNotificationIdsByCn223()
        {
            var cn = Q("contractNumber") ?? "";
            return Json(new JArray(Contracts223.Where(c => Equal(c, "RegNum", cn) && Owner223(c)).Select(c => (string)c["PurchaseNumber"])));
        }

        [HttpPost, Route("api/notification223/GetNotifications223Docs")]
        public Task<HttpResponseMessage> GetNotifications223Docs() => Docs(Notices223, n => n["Docs"]);

        [HttpPost, Route("api/contract223/GetContracts223Docs")]
        public Task<HttpResponseMessage> GetContracts223Docs() => Docs(Contracts223, c => c["Docs"]);

        [HttpPost, Route("api/Contract223Integration/GetContractProcedure223Guids")]
        public async Task<HttpResponseMessage> GetContractProcedure223Guids()
        {
            var numbers = new HashSet<string>(await BodyStrings());
            return Json(new JArray(Contracts223.Where(c => numbers.Contains((string)c["RegNum"])).Select(c => new JObject
            {
                ["RegNum"] = c["RegNum"],
                ["Guids"] = new JArray(c["Performances"].Select(p => (string)p["Guid"]))
            })));
        }

        [HttpPost, Route("api/Contract223Integration/GetContract223Guids")]
        public async Task<HttpResponseMessage> GetContract223Guids()
        {
            var numbers = new HashSet<string>(await BodyStrings());
            return Json(new JArray(Contracts223.Where(c => numbers.Contains((string)c["RegNum"]))
                .Select(c => new JObject { ["RegNum"] = c["RegNum"], ["Guid"] = c["Guid"] })));
        }

        /// <summary>The performance documents with the asked guids, as one XML text.</summary>
        [HttpPost, Route("api/Contract223Integration/GetContractProcedureDevResponse")]
        public async Task<HttpResponseMessage> GetContractProcedureDevResponse()
        {
            var guids = new HashSet<string>(await BodyStrings(), StringComparer.OrdinalIgnoreCase);
            var items = from c in Contracts223
                        from p in c["Performances"]
                        where guids.Contains((string)p["Guid"])
                        select new System.Xml.Linq.XElement("performanceContract",
                            new System.Xml.Linq.XElement("guid", (string)p["Guid"]),
                            new System.Xml.Linq.XElement("contractRegNumber", (string)c["RegNum"]),
                            new System.Xml.Linq.XElement("documentDate", ((DateTime?)Date(p, "Date"))?.ToString("yyyy-MM-dd")),
                            new System.Xml.Linq.XElement("sum", ((decimal)p["Sum"]).ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return Json(new JValue(new System.Xml.Linq.XElement("performanceContracts", items).ToString()));
        }

        /// <summary>The contract document as XML text (converted from the JSON held).</summary>
        [HttpPost, Route("api/Contract223Integration/GetContractDevResponse")]
        public async Task<HttpResponseMessage> GetContractDevResponse()
        {
            var cn = (await BodyStrings()).FirstOrDefault();
            var doc = Contracts223.FirstOrDefault(c => (string)c["RegNum"] == cn)?["Docs"].LastOrDefault();
            if (doc == null)
                return Error(HttpStatusCode.NotFound, "Договор " + cn + " не найден");
            return Json(new JValue(JsonConvert.DeserializeXNode(doc.ToString(Formatting.None)).ToString()));
        }

        [HttpPost, Route("api/Contract223Integration/SaveContractPerformance223Infos")]
        public async Task<HttpResponseMessage> SaveContractPerformance223Infos()
        {
            var items = await BodyStrings();
            var id = Store.Save("contract-performances-223", new JObject { ["Count"] = items.Count, ["Items"] = new JArray(items) });
            return Json(new JValue(id));
        }

        [HttpPost, Route("api/Contract223Integration/SaveContracts223")]
        public async Task<HttpResponseMessage> SaveContracts223()
        {
            var items = await BodyStrings();
            var id = Store.Save("contracts-223", new JObject { ["Count"] = items.Count, ["Items"] = new JArray(items) });
            return Json(new JValue(id));
        }

        // ------------------------------------------------------------------ plan-schedules (44) and purchase plans (223)

        private JObject Customer(string id)
        {
            var org = Store.Records("organizations.json").FirstOrDefault(o =>
                Equal(o["Заказчик"], "РеестровыйНомерВСПЗ", id) || Equal(o["Заказчик"], "ИНН", id) || Equal(o["Заказчик"], "ИКО", id));
            return (JObject)org?["Заказчик"]?.DeepClone();
        }

        private bool OrgMatches(JObject plan, string orgId)
        {
            if (orgId == null || Equal(plan, "OrganizationId", orgId))
                return true;
            var customer = Customer(orgId);
            return customer != null && (Equal(plan, "OrganizationId", (string)customer["РеестровыйНомерВСПЗ"])
                                        || Equal(plan, "OrganizationId", (string)customer["ИНН"]));
        }

        private List<JObject> Plans(string file, string regNumArg, string yearArg, string yearProperty)
        {
            var regNum = Q(regNumArg);
            var year = QInt(yearArg, 0);
            var org = Q("OrganizationId");
            return Store.Records(file).Where(p =>
                    (regNum == null || Equal(p, "РеестровыйНомер", regNum)) &&
                    (year == 0 || (int)p[yearProperty] == year) &&
                    OrgMatches(p, org))
                .ToList();
        }

        private JObject PlanOut(JObject plan)
        {
            var result = Strip(plan, "OrganizationId");
            result["Заказчик"] = Customer((string)plan["OrganizationId"]);
            return result;
        }

        [HttpGet, Route("api/tenderplan/GetTenderPlanVersion")]
        public HttpResponseMessage GetTenderPlanVersion()
        {
            var plan = Plans("tenderplans.json", "TenderPlanRegNum", "TenderPlanYear", "Год").FirstOrDefault();
            return plan == null ? Error(HttpStatusCode.NotFound, "План-график не найден") : Json(plan["ВерсияЕИС"]);
        }

        [HttpGet, Route("api/tenderplan/GetTenderPlanVersions")]
        public HttpResponseMessage GetTenderPlanVersions()
            => Json(new JArray(Plans("tenderplans.json", "TenderPlanRegNum", "TenderPlanYear", "Год")
                .Select(p => new JObject { ["Item1"] = p["РеестровыйНомер"], ["Item2"] = p["ВерсияЕИС"] })));

        [HttpGet, Route("api/tenderplan/GetTenderPlan20")]
        public HttpResponseMessage GetTenderPlan20()
        {
            var plan = Plans("tenderplans.json", "TenderPlanRegNum", "TenderPlanYear", "Год").OrderByDescending(p => (int)p["Год"]).FirstOrDefault();
            return plan == null ? Error(HttpStatusCode.NotFound, "План-график не найден") : Json(PlanOut(plan));
        }

        [HttpGet, Route("api/tenderplan/GetTenderPlans20")]
        public HttpResponseMessage GetTenderPlans20()
            => Json(new JArray(Plans("tenderplans.json", "TenderPlanRegNum", "TenderPlanYear", "Год").Select(PlanOut)));

        [HttpGet, Route("api/purchasePlan223/GetPurchasePlan223Version")]
        public HttpResponseMessage GetPurchasePlan223Version()
        {
            var plan = Plans("purchaseplans223.json", "PurchasePlan223RegNum", "PurchasePlan223Year", "ОтчетныйГод").FirstOrDefault();
            return plan == null ? Error(HttpStatusCode.NotFound, "План закупок не найден") : Json(plan["ВерсияЕИС"]);
        }

        [HttpGet, Route("api/purchasePlan223/GetPurchasePlan223Versions")]
        public HttpResponseMessage GetPurchasePlan223Versions()
            => Json(new JArray(Plans("purchaseplans223.json", "PurchasePlan223RegNum", "PurchasePlan223Year", "ОтчетныйГод")
                .Select(p => new JObject { ["RegNum"] = p["РеестровыйНомер"], ["Version"] = p["ВерсияЕИС"] })));

        [HttpGet, Route("api/purchasePlan223/GetPurchasePlan223")]
        public HttpResponseMessage GetPurchasePlan223()
        {
            var plan = Plans("purchaseplans223.json", "PurchasePlan223RegNum", "PurchasePlan223Year", "ОтчетныйГод")
                .OrderByDescending(p => (int)p["ОтчетныйГод"]).FirstOrDefault();
            return plan == null ? Error(HttpStatusCode.NotFound, "План закупок не найден") : Json(PlanOut(plan));
        }

        [HttpGet, Route("api/purchasePlan223/GetPurchasePlans223")]
        public HttpResponseMessage GetPurchasePlans223()
            => Json(new JArray(Plans("purchaseplans223.json", "PurchasePlan223RegNum", "PurchasePlan223Year", "ОтчетныйГод").Select(PlanOut)));

        // ------------------------------------------------------------------ customers

        [HttpGet, Route("api/Organization/GetOrganization")]
        public HttpResponseMessage GetOrganization()
        {
            var inn = Q("inn");
            var found = Store.Records("organizations.json").Where(o => Equal(o["Заказчик"], "ИНН", inn ?? "")).ToList();
            return found.Count == 0 ? Error(HttpStatusCode.NotFound, "Организация не найдена") : Json(new JArray(found));
        }

        [HttpGet, Route("api/Organization/GetOrganizationByRegNum")]
        public HttpResponseMessage GetOrganizationByRegNum()
        {
            var regNum = Q("regNum");
            var found = Store.Records("organizations.json").Where(o => Equal(o["Заказчик"], "РеестровыйНомерВСПЗ", regNum ?? "")).ToList();
            return found.Count == 0 ? Error(HttpStatusCode.NotFound, "Организация не найдена") : Json(new JArray(found));
        }
    }
}
