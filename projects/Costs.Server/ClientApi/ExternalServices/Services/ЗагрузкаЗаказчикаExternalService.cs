/*
 * Looks up customer organisations in an importers HTTP service whose base address is
 * ImportersServiceUrl, by ИНН, by ИНН plus КПП, or by registry number. Results are deserialized as
 * ЗаказчикInfo lists. The ИНН searches pass each found Заказчик through CorrectЗаказчикInfos,
 * which rebuilds it with a display name and a refreshed ИКУ. The registry-number search builds one
 * Заказчик from the first result. A 404 means nothing was found, and other failures throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.NetUtils;
using Costs.Server;
using JetBrains.Annotations;
using Costs.Server.Core;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class ЗагрузкаЗаказчикаExternalService : IЗагрузкаЗаказчикаService
    {
        private readonly HttpClient _importersClient;

        public ЗагрузкаЗаказчикаExternalService(ICostsServerOptions serverOptions, IHttpClientFactory httpClientFactory)
        {
            _importersClient = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
        }

        /// <summary>
        /// Blocks on the asynchronous Search and keeps only entries whose КПП equals kpp exactly,
        /// returning null when none match. When several match, the one with the smallest
        /// Заказчик.Id wins: Ids 7 and 3 give the entry with Id 3.
        /// </summary>
        public ЗаказчикInfo SearchByInnAndKpp([NotNull] string inn, [NotNull] string kpp)
        {
            var заказчикиInfos = Search(inn).Result.Where(z => z.Заказчик.КПП == kpp).ToList();
            if (заказчикиInfos.Count == 0) return null;
            CorrectЗаказчикInfos(заказчикиInfos);
            return заказчикиInfos.OrderBy(x => x.Заказчик.Id).FirstOrDefault();
        }

        public async Task<IList<ЗаказчикInfo>> Search([NotNull] string inn)
        {
            if (inn == null) throw new ArgumentNullException(nameof(inn));
            // This check only requires at least one digit: "12a" passes, while "abc" is rejected
            // before any request is made.
            if (!inn.Any(char.IsDigit)) throw new ArgumentException("Неверный ИНН");
            string requestUri = $"api/Organization/GetOrganization?inn={inn}";
            // Headers-only completion returns as soon as the status is known. GetContent reads the
            // body inside the using block, before the response is disposed.
            using (var response = await _importersClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead))
            {
                if (response.IsSuccessStatusCode)
                {
                    var list = response.GetContent<List<ЗаказчикInfo>>();
                    CorrectЗаказчикInfos(list);
                    return list;
                }

                // A 404 is treated as "no organisations for this ИНН" and not as an error.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound) return new List<ЗаказчикInfo>();

                throw response.CreateException();
            }
        }

        /// <summary>
        /// Replaces each non-null Заказчик in place with a new instance. FillFrom copies the fields
        /// first, and then the name is overridden with the short name, else the full name, else
        /// "-". ОбновитьИКУ runs last, so it sees the final values. Entries with a null Заказчик
        /// are left untouched.
        /// </summary>
        private static void CorrectЗаказчикInfos(List<ЗаказчикInfo> заказчикиInfos)
        {
            foreach (var заказчикInfo in заказчикиInfos)
            {
                if (заказчикInfo.Заказчик != null)
                {
                    var заказчик = new Заказчик(заказчикInfo.Заказчик.Наименование);
                    заказчик.FillFrom(заказчикInfo.Заказчик);
                    if (!string.IsNullOrWhiteSpace(заказчикInfo.Заказчик.СокращенноеНаименование))
                        заказчик.Наименование = заказчикInfo.Заказчик.СокращенноеНаименование;
                    else if (!string.IsNullOrWhiteSpace(заказчикInfo.Заказчик.ПолноеНаименование))
                        заказчик.Наименование = заказчикInfo.Заказчик.ПолноеНаименование;
                    else заказчик.Наименование = "-";
                    заказчик.ОбновитьИКУ();
                    заказчикInfo.Заказчик = заказчик;
                }
            }
        }

        public async Task<Заказчик> SearchByRegNum([NotNull] string regNum)
        {
            if (regNum == null) throw new ArgumentNullException(nameof(regNum));
            if (!regNum.Any(char.IsDigit)) throw new ArgumentException("Неверный код СПЗ");
            string requestUri = $"api/Organization/GetOrganizationByRegNum?regNum={regNum}";
            using (var response = await _importersClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Only the first organisation in the returned list is used, and unlike in the
                    // ИНН search, its name is not replaced by the short or full name.
                    var список = response.GetContent<List<ЗаказчикInfo>>().Select(x => x.Заказчик).ToList();
                    if (список.Count == 0) return null;
                    var заказчикExternal = new Заказчик(список[0].Наименование);
                    заказчикExternal.FillFrom(список[0]);
                    заказчикExternal.ОбновитьИКУ();
                    return заказчикExternal;
                }

                // A 404 gives null, the same result as an empty successful list.
                if (response.StatusCode == System.Net.HttpStatusCode.NotFound) return null;

                throw response.CreateException();
            }
        }
    }
}
