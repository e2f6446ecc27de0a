// Stand-in for the paper-documents generator (PaperDocsGeneratorServiceUrl: api/create-contract),
// which makes a contract .docx from the request, and for the scan-recognition service
// (ScanRecognitionServiceUrl: api/execution), which reads the text of an uploaded delivery or
// payment document (number, date, sums, VAT, supplier INN/KPP, contract) and returns what it found.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Http;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class DocumentsController : StandInController
    {
        [HttpPost, Route("api/create-contract")]
        public async Task<HttpResponseMessage> CreateContract()
        {
            if (!Request.Headers.TryGetValues("X-API-Key", out var keys) || string.IsNullOrWhiteSpace(keys.FirstOrDefault()))
                return Error(HttpStatusCode.Unauthorized, "X-API-Key is required");
            var request = await Body() as JObject;
            if (request == null || string.IsNullOrWhiteSpace((string)request["Inn"]))
                return Error(HttpStatusCode.BadRequest, "Inn is required");

            var id = Store.Save("paper-docs", (JObject)request.DeepClone());
            string V(JToken t) => t == null || t.Type == JTokenType.Null ? "—" : t.ToString();
            var org = request["OrganizationInfo"] as JObject ?? new JObject();
            var payer = request["Payer"] as JObject ?? new JObject();
            var paragraphs = new List<string>
            {
                "ДОГОВОР № " + id,
                "г. Москва, " + DateTime.Now.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                "Заказчик: " + V(request["Customer"]) + ", ИНН " + V(request["Inn"]) + ", КПП " + V(request["Kpp"]),
                "Плательщик: " + string.Join(", ", payer.Properties().Where(p => p.Value.Type != JTokenType.Null).Select(p => p.Name + ": " + p.Value)),
                "Сведения об организации: " + string.Join(", ", org.Properties().Where(p => p.Value.Type != JTokenType.Null).Select(p => p.Name + ": " + p.Value)),
                "Предмет: " + V(request["Product"]) + "; закон: " + V(request["Law"]) + "; контрагент: " + V(request["Counterparty"]),
                "Число рабочих мест: " + V(request["WorkplaceCount"]) + "; срок лицензии, мес.: " + V(request["LicenseDurationMonths"]),
                "Цена договора: " + V(request["Amount"]) + " руб.; порядок оплаты: " + V(request["PaymentTerms"]),
                "Подписант: " + V(request["Signatory"]),
            };
            var response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(Docx(paragraphs)) };
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/vnd.openxmlformats-officedocument.wordprocessingml.document");
            response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = "\"contract-" + (string)request["Inn"] + ".docx\"" };
            return response;
        }

        /// <summary>A minimal WordprocessingML package holding the given paragraphs.</summary>
        private static byte[] Docx(IEnumerable<string> paragraphs)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            var document = new XDocument(new XElement(w + "document", new XAttribute(XNamespace.Xmlns + "w", w),
                new XElement(w + "body", paragraphs.Select(p => new XElement(w + "p", new XElement(w + "r", new XElement(w + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), p)))))));
            const string types = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>";
            const string rels = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>";
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    void Add(string name, string text)
                    {
                        using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                            writer.Write(text);
                    }
                    Add("[Content_Types].xml", types);
                    Add("_rels/.rels", rels);
                    Add("word/document.xml", document.Declaration + document.ToString(SaveOptions.DisableFormatting));
                }
                return ms.ToArray();
            }
        }

        // ------------------------------------------------------------------ scan recognition

        private static readonly Regex DateRx = new Regex(@"\b(\d{2}\.\d{2}\.\d{4})\b");
        private static readonly Regex MoneyRx = new Regex(@"(\d[\d\s\u00a0]*[.,]\d{2})");

        private static decimal? Money(string text)
        {
            if (text == null)
                return null;
            var m = MoneyRx.Match(text);
            return m.Success && decimal.TryParse(Regex.Replace(m.Value, @"[\s\u00a0]", "").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : (decimal?)null;
        }

        private static string Group(string text, string pattern)
        {
            var m = Regex.Match(text, pattern, RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value.Trim() : null;
        }

        private static DateTime? ParseRuDate(string text)
            => DateTime.TryParseExact(text, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;

        /// <summary>One result per document found in the text (documents split at form feeds).</summary>
        internal static JArray Recognize(string text)
        {
            var results = new JArray();
            foreach (var part in text.Split('\f').Where(p => !string.IsNullOrWhiteSpace(p)))
            {
                var head = Regex.Match(part, @"(платежн\w+\s+поручени\w+|сч[её]т[- ]фактур\w+|товарн\w+\s+накладн\w+|универсальн\w+\s+передаточн\w+\s+документ\w*|УПД|акт\w*)[^\n№]*№\s*([\w\-/]+)(?:\s+от\s+(\d{2}\.\d{2}\.\d{4}))?", RegexOptions.IgnoreCase);
                var sum = Money(Group(part, @"(?:всего\s+к\s+оплате|итого|сумма)[^\d\n]*([\d\s\u00a0]+[.,]\d{2})"));
                if (!head.Success && sum == null)
                    continue;
                var isPayment = head.Success && head.Groups[1].Value.StartsWith("платежн", StringComparison.OrdinalIgnoreCase);
                var contract = Regex.Match(part, @"(?:контракт\w*|договор\w*)[^№\n]*№\s*([\w\-/]+)(?:\s+от\s+(\d{2}\.\d{2}\.\d{4}))?", RegexOptions.IgnoreCase);
                var result = new JObject
                {
                    ["Type"] = isPayment ? 0 : 1,
                    ["Number"] = head.Success ? head.Groups[2].Value : null,
                    ["Date"] = head.Success && head.Groups[3].Success ? ParseRuDate(head.Groups[3].Value) : ParseRuDate(DateRx.Match(part).Value),
                    ["Sum"] = sum,
                    ["Nds"] = Money(Group(part, @"(?:в\s+т\.\s*ч\.\s*)?НДС[^\d\n]*(?:\d{1,2}\s*%[^\d\n]*)?([\d\s\u00a0]+[.,]\d{2})")),
                    ["ContractNumber"] = contract.Success ? contract.Groups[1].Value : null,
                    ["ContractDate"] = contract.Success && contract.Groups[2].Success ? ParseRuDate(contract.Groups[2].Value) : null,
                    ["SupplierName"] = Group(part, @"(?:продавец|поставщик|получатель)\s*:?\s*([^\n,]+)"),
                    ["SupplierInn"] = Group(part, @"ИНН\s*:?\s*(\d{12}|\d{10})"),
                    ["SupplierKpp"] = Group(part, @"КПП\s*:?\s*(\d{9})"),
                    ["Items"] = new JArray(),
                };
                if (sum != null)
                    result["Summary"] = new JObject { ["SumWithNDS"] = sum, ["NDSSum"] = result["Nds"] };
                results.Add(result);
            }
            return results;
        }

        [HttpPost, Route("api/execution")]
        public async Task<HttpResponseMessage> Execution()
        {
            if (!Request.Content.IsMimeMultipartContent())
                return Error(HttpStatusCode.UnsupportedMediaType, "multipart/form-data with a file is expected");
            var parts = await Request.Content.ReadAsMultipartAsync();
            var file = parts.Contents.FirstOrDefault(c => c.Headers.ContentDisposition?.FileName != null) ?? parts.Contents.FirstOrDefault();
            if (file == null)
                return Error(HttpStatusCode.BadRequest, "file is missing");
            var bytes = await file.ReadAsByteArrayAsync();
            var name = file.Headers.ContentDisposition?.FileName?.Trim('"');
            var text = new UTF8Encoding(false, false).GetString(bytes);
            var results = Recognize(text);
            Store.Save("scans", new JObject { ["FileName"] = name, ["Size"] = bytes.Length, ["Found"] = results.Count }, bytes);
            return Json(results);
        }
    }
}
