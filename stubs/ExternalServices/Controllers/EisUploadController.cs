// Stand-in for the EIS integration upload points that the client posts documents to
// (<eis>/eis-integration/services/upload and uploadResult for 44-FZ,
// <eis>/223/integration/integration/upload for 223-FZ): the multipart form (login, password,
// clientType, document or refId) is checked, the document is stored and answered with its id;
// the result request answers from what was stored; 223 answers with a confirmation. Also the
// published-contract lookup by guid (<eis>/223/integration/rest/1.3/publishedInfo/contract/guid):
// the 223 contracts of Data/eis223.json with the asked guids, zipped and base64-encoded.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class EisUploadController : StandInController
    {
        private static readonly XNamespace Ns223 = "http://zakupki.gov.ru/223fz/types/1";

        private async Task<(Dictionary<string, string> values, byte[] document)> Form()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            byte[] document = null;
            if (!Request.Content.IsMimeMultipartContent())
                return (values, null);
            var parts = await Request.Content.ReadAsMultipartAsync();
            foreach (var part in parts.Contents)
            {
                var name = part.Headers.ContentDisposition?.Name?.Trim('"') ?? "";
                if (name == "document" || part.Headers.ContentDisposition?.FileName != null)
                    document = await part.ReadAsByteArrayAsync();
                else
                    values[name] = await part.ReadAsStringAsync();
            }
            return (values, document);
        }

        private static HttpResponseMessage Xml(HttpRequestMessage request, XElement root, HttpStatusCode status = HttpStatusCode.OK)
            => new HttpResponseMessage(status)
            {
                Content = new StringContent(new XDeclaration("1.0", "utf-8", null) + root.ToString(), new UTF8Encoding(false), "text/xml"),
                RequestMessage = request,
            };

        private static XDocument TryParse(byte[] document)
        {
            try
            {
                return document == null ? null : XDocument.Parse(Encoding.UTF8.GetString(document).TrimStart('\uFEFF'));
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        [HttpPost, Route("eis-integration/services/upload")]
        public async Task<HttpResponseMessage> Upload44()
        {
            var (values, document) = await Form();
            // The password field is never read: any password, or none, is accepted as long as a
            // login is present, unlike the EIS upload service, which checks the login and password
            // together.
            values.TryGetValue("login", out var login);
            if (string.IsNullOrEmpty(login))
                return Xml(Request, new XElement("uploadResponse", new XElement("state", "rejected"), new XElement("errorMessage", "Не указан логин")), HttpStatusCode.Forbidden);
            var xml = TryParse(document);
            if (xml?.Root == null)
                return Xml(Request, new XElement("uploadResponse", new XElement("state", "rejected"), new XElement("errorMessage", "Документ не является XML")), HttpStatusCode.BadRequest);
            var refId = Store.Save("eis-upload-44", new JObject
            {
                ["login"] = login, ["clientType"] = values.TryGetValue("clientType", out var ct) ? ct : null,
                ["documentType"] = xml.Root.Name.LocalName,
            }, document);
            return Xml(Request, new XElement("uploadResponse", new XElement("refId", refId), new XElement("state", "accepted"),
                new XElement("documentType", xml.Root.Name.LocalName)));
        }

        [HttpPost, Route("eis-integration/services/uploadResult")]
        public async Task<HttpResponseMessage> UploadResult44()
        {
            var (values, _) = await Form();
            values.TryGetValue("refId", out var refId);
            var stored = refId == null ? null : Store.Find("eis-upload-44", refId);
            if (stored == null)
                return Xml(Request, new XElement("uploadResultResponse", new XElement("refId", refId), new XElement("result", "failure"),
                    new XElement("errorMessage", "Пакет " + refId + " не найден")));
            return Xml(Request, new XElement("uploadResultResponse", new XElement("refId", refId), new XElement("result", "success"),
                new XElement("documentType", (string)stored.Meta["documentType"]),
                new XElement("loadDate", ((DateTime)stored.Meta["Received"]).ToString("yyyy-MM-ddTHH:mm:ss"))));
        }

        [HttpPost, Route("223/integration/integration/upload")]
        public async Task<HttpResponseMessage> Upload223()
        {
            var (values, document) = await Form();
            values.TryGetValue("login", out var login);
            var xml = TryParse(document);
            var ok = !string.IsNullOrEmpty(login) && xml?.Root != null;
            var id = Store.Save("eis-upload-223", new JObject { ["login"] = login, ["documentType"] = xml?.Root?.Name.LocalName, ["accepted"] = ok }, document);
            var entityGuid = xml?.Descendants().FirstOrDefault(e => e.Name.LocalName == "guid")?.Value ?? Guid.NewGuid().ToString();
            return Xml(Request, new XElement(Ns223 + "confirmation",
                new XElement(Ns223 + "body",
                    new XElement(Ns223 + "itemResults",
                        new XElement(Ns223 + "itemResult",
                            new XElement(Ns223 + "refguid", id),
                            new XElement(Ns223 + "entityGuid", entityGuid),
                            new XElement(Ns223 + "result", ok ? "ЗагрузкаДанныхОбеспечена" : "ОшибкаОбработки"))))));
        }

        [HttpPost, Route("223/integration/rest/1.3/publishedInfo/contract/guid")]
        public async Task<HttpResponseMessage> PublishedContractByGuid()
        {
            var (values, _) = await Form();
            values.TryGetValue("login", out var login);
            if (string.IsNullOrEmpty(login))
                return Xml(Request, new XElement("publishedInfoResponse", new XElement("errorMessage", "Не указан логин")), HttpStatusCode.Forbidden);
            var guids = new HashSet<string>((values.TryGetValue("guidList", out var list) ? list : "")
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()), StringComparer.OrdinalIgnoreCase);
            var items = new List<XElement>();
            foreach (var contract in Store.Records("eis223.json", "Contracts").Where(c => guids.Contains((string)c["Guid"])))
            {
                var xml = JsonConvert.DeserializeXNode(contract["Docs"].Last().ToString(Formatting.None));
                using (var ms = new MemoryStream())
                {
                    using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    using (var entry = zip.CreateEntry("contract_" + (string)contract["RegNum"] + ".xml").Open())
                        xml.Save(entry);
                    items.Add(new XElement("item", new XElement("guid", (string)contract["Guid"]),
                        new XElement("zipEncodedData", Convert.ToBase64String(ms.ToArray()))));
                }
            }
            return Xml(Request, new XElement("publishedInfoResponse", items));
        }
    }
}
