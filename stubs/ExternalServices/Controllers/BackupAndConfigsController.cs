// Stand-in for the cloud backup storage (BackupStorageServiceUrl: api/backup/post) and the
// external configs service (ExternalConfigsUrl: api/externalconfigs): backups are stored as
// received and answered with their id; configs are picked from Data/externalconfigs.json by type
// and the asking program's version.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class BackupAndConfigsController : StandInController
    {
        [HttpPost, Route("api/backup/post")]
        public async Task<HttpResponseMessage> PostBackup()
        {
            var content = await Request.Content.ReadAsByteArrayAsync();
            if (content.Length == 0)
                return Error(HttpStatusCode.BadRequest, "Пустая резервная копия");
            var meta = new JObject { ["Size"] = content.Length };
            foreach (var pair in Request.GetQueryNameValuePairs())
                meta[pair.Key] = pair.Value;
            return Text(Store.Save("backups", meta, content));
        }

        private static Version V(string text) => Version.TryParse(text, out var v) ? v : new Version(0, 0);

        /// <summary>The newest config of each type that the target version may take.</summary>
        private IQueryable<JObject> Usable(string targetVersion)
        {
            var target = targetVersion == null ? new Version(int.MaxValue, 0) : V(targetVersion);
            return Store.Records("externalconfigs.json")
                .Where(x => V((string)x["MetaInfo"]["MinTargetVersion"]) <= target)
                .GroupBy(x => (string)x["MetaInfo"]["Type"])
                .Select(g => g.OrderByDescending(x => V((string)x["MetaInfo"]["Version"])).First())
                .AsQueryable();
        }

        [HttpGet, Route("api/externalconfigs/GetConfig")]
        public HttpResponseMessage GetConfig()
        {
            var type = Q("type");
            var config = Usable(Q("targetVersion")).FirstOrDefault(x => string.Equals((string)x["MetaInfo"]["Type"], type, StringComparison.OrdinalIgnoreCase));
            return config == null ? Error(HttpStatusCode.NotFound, "Нет настроек типа " + type) : Json(config);
        }

        [HttpGet, Route("api/externalconfigs/GetMetaInfo")]
        public HttpResponseMessage GetMetaInfo() => Json(new JArray(Usable(Q("targetVersion")).Select(x => x["MetaInfo"])));
    }
}
