// Stand-in for the licence checker service (LicenseCheckerUrl): sign-in, licence key by licence
// id, demo registration and licence reports. It never hands out a key: every key request is
// refused (licence not found / demo refused); sign-ins and reports are accepted and stored.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace ExternalServices.Controllers
{
    public class LicenseCheckerController : StandInController
    {
        [HttpPost, Route("api/login")]
        public async Task<HttpResponseMessage> Login()
        {
            var form = await Request.Content.ReadAsFormDataAsync();
            var user = form?["Username"];
            if (string.IsNullOrEmpty(user))
                return Error(HttpStatusCode.Unauthorized, "Не указан пользователь");
            Store.Save("license-logins", new JObject { ["Username"] = user });
            return Text("ok");
        }

        [HttpGet, Route("api/licensechecker")]
        public HttpResponseMessage GetLicenseKey()
        {
            Store.Save("license-requests", new JObject { ["LicenseId"] = Q("id") });
            return Error(HttpStatusCode.NotFound, "Лицензия " + Q("id") + " не найдена");
        }

        [HttpGet, Route("api/license/registerDemo")]
        public HttpResponseMessage RegisterDemo()
        {
            Store.Save("license-requests", new JObject { ["DemoInn"] = Q("inn") });
            return Error(HttpStatusCode.Forbidden, "Регистрация демонстрационной лицензии для ИНН " + Q("inn") + " недоступна");
        }

        [HttpPost, Route("api/license/report")]
        public async Task<HttpResponseMessage> Report()
        {
            var info = await Body() as JObject ?? new JObject();
            var id = Store.Save("license-reports", new JObject
            {
                ["UserId"] = info["UserId"], ["Inn"] = info["Inn"], ["Kpp"] = info["Kpp"],
                ["KeyLength"] = ((string)info["LicenseBase64Key"])?.Length ?? 0,
            });
            return Json(new JValue(id));
        }
    }
}
