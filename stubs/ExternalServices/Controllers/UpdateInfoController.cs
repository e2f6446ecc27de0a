// Stand-in for the update-info service (UpdateInfoServerURLCosts) and its download folder: the
// version list (Data/updateinfo.xml, answered for any inn and noted), release notes per version,
// a version-N.json (commit id) for each listed version, and installers only where one was put in
// the storage folder (updates/<version>/<file>); others are not found.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class UpdateInfoController : StandInController
    {
        /// <summary>
        /// {base} in the XML is replaced by the store's base address, and the file is read again on
        /// each call.
        /// </summary>
        private XDocument Versions() => XDocument.Parse(Store.Text("updateinfo.xml").Replace("{base}", Store.BaseUrl));

        private XElement Version(string number)
            => Versions().Root.Elements("version").FirstOrDefault(x => (string)x.Attribute("number") == number);

        [HttpGet, Route("updates/updateinfo.xml")]
        public HttpResponseMessage UpdateInfo()
        {
            if (Q("inn") != null)
                Store.Save("update-requests", new JObject { ["inn"] = Q("inn") });
            return Text(Versions().Declaration + Environment.NewLine + Versions().Root, "application/xml");
        }

        [HttpGet, Route("updates/notes/{version}")]
        public HttpResponseMessage Notes(string version)
        {
            var v = Version(version);
            if (v == null)
                return Error(HttpStatusCode.NotFound, "Версия " + version + " не найдена");
            var lines = ((string)v.Element("changelog") ?? "").Split('\n').Select(l => "<li>" + WebUtility.HtmlEncode(l.Trim()) + "</li>");
            return Text($"<html><body><h1>Версия {WebUtility.HtmlEncode(version)} от {(string)v.Attribute("date")}</h1><ul>{string.Concat(lines)}</ul></body></html>", "text/html");
        }

        [HttpGet, HttpHead, Route("updates/files/{version}/{file}")]
        public HttpResponseMessage File(string version, string file)
        {
            if (Version(version) == null)
                return Error(HttpStatusCode.NotFound, "Версия " + version + " не найдена");
            if (file == "version-" + version + ".json")
            {
                using (var sha = SHA1.Create())
                {
                    // The commit id is the first six hex digits of the SHA-1 of the version text,
                    // so it is the same on every run.
                    var hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(version))).Replace("-", "").ToLowerInvariant();
                    return Json(new JObject { ["CommitHash"] = hash.Substring(0, 6) });
                }
            }
            var path = Path.Combine(Store.StorageDir, "updates", version, Path.GetFileName(file));
            if (!System.IO.File.Exists(path))
                return Error(HttpStatusCode.NotFound, "Файл " + file + " не найден");
            var response = new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent(System.IO.File.ReadAllBytes(path)) };
            response.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return response;
        }
    }
}
