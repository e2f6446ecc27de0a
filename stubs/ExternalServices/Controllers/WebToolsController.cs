// Stand-in for the online web-tools base (EEOnlineBaseUrl / EEOnlineRusBaseUrl) that the
// client's web views open: every page answers with a small HTML page naming the asked tool and
// its query values, and sign-in links are noted. Also the vendor's home page (the target of
// internet probes: "/" answers with a non-empty page) and the remote-help tools' download place
// (ToolLauncher: remote-help/<file>, WebApi/Platforms/Download/<id>), which hands out only the
// files put into the storage folder's remote-help folder.
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class WebToolsController : StandInController
    {
        [HttpGet, Route("eeo/{*path}")]
        public HttpResponseMessage Page(string path = "")
        {
            path = path ?? "";
            var query = Request.GetQueryNameValuePairs().ToList();
            if (path.StartsWith("app/signin"))
                Store.Save("web-signins", new JObject { ["path"] = path });
            var items = string.Concat(query.Select(q => $"<li>{WebUtility.HtmlEncode(q.Key)} = {WebUtility.HtmlEncode(q.Value)}</li>"));
            var title = string.IsNullOrEmpty(path) ? "Веб-инструменты" : WebUtility.HtmlEncode(path);
            return Text($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head>" +
                        $"<body><h1>{title}</h1><p>Локальная замена веб-инструментов.</p><ul>{items}</ul></body></html>", "text/html");
        }

        [HttpGet, HttpHead, Route("")]
        public HttpResponseMessage Home()
            => Text("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Внешние сервисы</title></head><body>" +
                    "<h1>Локальная замена внешних сервисов</h1><p>Адрес: " + WebUtility.HtmlEncode(Store.BaseUrl) + "</p></body></html>", "text/html");

        private string RemoteHelpDir => Path.Combine(Store.StorageDir, "remote-help");

        [HttpGet, Route("remote-help")]
        public HttpResponseMessage RemoteHelpPage()
        {
            var files = Directory.Exists(RemoteHelpDir) ? Directory.GetFiles(RemoteHelpDir).Select(Path.GetFileName).ToList() : new System.Collections.Generic.List<string>();
            var items = string.Concat(files.Select(f => $"<li><a href=\"remote-help/{WebUtility.UrlEncode(f)}\">{WebUtility.HtmlEncode(f)}</a></li>"));
            return Text($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Удаленная помощь</title></head><body><h1>Удаленная помощь</h1><ul>{items}</ul></body></html>", "text/html");
        }

        [HttpGet, HttpHead, Route("remote-help/{file}")]
        public HttpResponseMessage RemoteHelpFile(string file) => Download(file);

        [HttpGet, HttpHead, Route("WebApi/Platforms/Download/{id}")]
        public HttpResponseMessage PlatformDownload(string id) => Download(id);

        private HttpResponseMessage Download(string name)
        {
            var path = Path.Combine(RemoteHelpDir, Path.GetFileName(name ?? ""));
            if (!File.Exists(path))
                return Error(HttpStatusCode.NotFound, "Файл " + name + " не найден");
            var response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(File.ReadAllBytes(path)) };
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            response.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = Path.GetFileName(path) };
            return response;
        }
    }
}
