// Stand-in for the online web-tools base (EEOnlineBaseUrl / EEOnlineRusBaseUrl) that the
// client's web views open: every page answers with a small HTML page naming the asked tool and
// its query values, and sign-in links are noted.
using System.Linq;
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
            var query = Request.GetQueryNameValuePairs().ToList();
            if ((path ?? "").StartsWith("app/signin"))
                Store.Save("web-signins", new JObject { ["path"] = path });
            var items = string.Concat(query.Select(q => $"<li>{WebUtility.HtmlEncode(q.Key)} = {WebUtility.HtmlEncode(q.Value)}</li>"));
            var title = string.IsNullOrEmpty(path) ? "Веб-инструменты" : WebUtility.HtmlEncode(path);
            return Text($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head>" +
                        $"<body><h1>{title}</h1><p>Локальная замена веб-инструментов.</p><ul>{items}</ul></body></html>", "text/html");
        }
    }
}
