// Stand-in for the auth (sign-in) service (CostsAuthServiceUrl: api/v1/user/SaveOrUpdateEedUser),
// the statistics service (StatisticsServiceUrl: /event) and the leads service (LeadsServicesUrl:
// /common/pages/regform-submit-action): they accept what they receive and store it; the auth
// service answers with the user it keeps for the licence.
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class AccountsController : StandInController
    {
        /// <summary>Saves the licence's user (one per licence user id) and answers with it.</summary>
        [HttpPost, Route("api/v1/user/SaveOrUpdateEedUser")]
        public async Task<HttpResponseMessage> SaveOrUpdateEedUser()
        {
            var license = await Body() as JObject ?? new JObject();
            var userId = (string)license["UserId"] ?? Guid.Empty.ToString();
            var earlier = Store.Received("auth-users").FirstOrDefault(x => (string)x.Meta["Guid"] == userId);
            var user = new JObject
            {
                ["Roles"] = new JArray("eed-user"),
                ["FirstName"] = (string)license["Name"],
                ["LastName"] = "",
                ["Login"] = "eed-" + ((string)license["ИНН"] ?? userId),
                ["Inn"] = license["ИНН"],
                ["Kpp"] = license["КПП"],
                ["Guid"] = userId,
                ["ExternalUserId"] = userId,
                ["Created"] = earlier != null ? earlier.Meta["Created"] : new JValue(DateTimeOffset.Now),
                ["IsEmailConfirmed"] = false,
                ["StoredInDb"] = true,
            };
            Store.Save("auth-users", (JObject)user.DeepClone());
            return Json(user);
        }

        [HttpPost, Route("event")]
        public async Task<HttpResponseMessage> Event()
        {
            var label = await Request.Content.ReadAsStringAsync();
            var meta = new JObject { ["Label"] = label };
            foreach (var pair in Request.GetQueryNameValuePairs())
                meta[pair.Key] = pair.Value;
            Store.Save("statistics", meta);
            return Text("");
        }

        [HttpGet, Route("common/pages/regform-submit-action")]
        public HttpResponseMessage Lead()
        {
            var meta = new JObject();
            foreach (var pair in Request.GetQueryNameValuePairs())
                meta[pair.Key] = pair.Value;
            if (meta.Count == 0)
                return Error(System.Net.HttpStatusCode.BadRequest, "Пустая заявка");
            var id = Store.Save("leads", meta);
            return Text("<html><body>Заявка " + id + " принята</body></html>", "text/html");
        }
    }
}
