/*
 * Client-side services that forward domain calls to a server over a shared HttpClient, with each
 * class bound to its own relative API path. Most methods follow one pattern: build a relative URI,
 * send the request, throw the exception built by CreateException when the status is not a success,
 * and otherwise deserialize the body into the requested type. Some methods block on asynchronous
 * calls with .Result, while others are async and await them. UploadTaskRemoteService checks the
 * license through IUtilityService before it queues an upload, and signals IUploadService only
 * after the server has accepted the task. The two analytics services by customer and year return
 * null on HTTP 404, where the others throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.ПГ20;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Закупки;
using Costs.Licensing;
using Costs.NetUtils;
using Costs.Tools.Core;
using Mirivex.Clr;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Remote service for procurement schedule plans, built on EntityRemoteService with the entity
    /// path "api/tenderplan20", which supplies the inherited entityPath and client. Extra lookups
    /// use the DTO path, and import or version queries against the external registry use the EIS
    /// path.
    /// </summary>
    public class TenderPlan20RemoteService : EntityRemoteService<ПланГрафикЗакупок>, ITenderPlan20Service
    {
        /// <summary>
        /// Base path for the DTO lookups and for composing purchases from plan positions.
        /// </summary>
        private const string dtoPath = "api/tenderplan20dto";
        /// <summary>
        /// Base path for the import and version endpoints of the external registry.
        /// </summary>
        private const string eisTenderPlansPath = "api/tenderplan20eis";

        public TenderPlan20RemoteService(HttpClient client) : base(client, "api/tenderplan20")
        {
        }

        /// <summary>
        /// Resolves the server-side plan id for a customer and year, and returns the nullable
        /// integer that the server sends.
        /// </summary>
        public int? GetId(int год, Заказчик заказчик)
        {
            // Invariant culture keeps the digits free of locale-specific formatting, so year 2024
            // is always sent as "2024".
            var urlParams = new Dictionary<string, string>
                {
                    { "year", год.ToString(CultureInfo.InvariantCulture) },
                    { "zakazchikId", заказчик.Id.ToString(CultureInfo.InvariantCulture) },
                };

            // The dictionary becomes the query suffix through GenerateUrlSuffix, which gives an
            // address like "api/tenderplan20/GetId" followed by the year and customer parameters.
            var uri = $"{entityPath}/GetId{urlParams.GenerateUrlSuffix()}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<int?>();
        }

        public List<TenderPlanDTO> GetAllDTOs()
        {
            var uri = $"{dtoPath}/all";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<TenderPlanDTO>>();
        }

        /// <summary>
        /// Fetches a single schedule position by its registry number, which is placed straight into
        /// the query string.
        /// </summary>
        public ПозицияПланаГрафикаЗакупок GetPpgByReestrNumber(string ppgReestrNumber)
        {
            var uri = $"{dtoPath}/GetPpgByReestrNumber?ppgReestrNumber={ppgReestrNumber}";

            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<ПозицияПланаГрафикаЗакупок>();
        }

        /// <summary>
        /// Posts the filter object as the request body instead of encoding it in the URL, and
        /// returns the matching position DTOs as a List.
        /// </summary>
        public IList<ППГ20Dto> FindПозиции(ППГFilter filter)
        {
            var uri = $"{dtoPath}/findPositions";
            var response = client.Post(uri, filter);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<ППГ20Dto>>();
        }

        /// <summary>
        /// Same request shape as FindПозиции, but it targets the special-positions endpoint and
        /// returns the other DTO type.
        /// </summary>
        public IList<ОЗПГ20Dto> FindОсобыеПозиции(ППГFilter filter)
        {
            var uri = $"{dtoPath}/FindSpecialPositions";
            var response = client.Post(uri, filter);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<ОЗПГ20Dto>>();
        }

        /// <summary>
        /// Asks the server to compose a notification purchase from the schedule position with the
        /// given id, and returns the purchase object it sends back.
        /// </summary>
        public Закупка СоздатьИзвещение(int idПпг)
        {
            var uri = $"{dtoPath}/ComposeNotification?idppg={idПпг}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<Закупка>();
        }

        /// <summary>
        /// Returns the largest purchase number the server reports for the position identified by
        /// the given code.
        /// </summary>
        public int НайтиМаксимальныйНомерЗакупкиВРамкахПпг(string икз)
        {
            var uri = $"{dtoPath}/MaxPpgPurchaseNumber?ikz={икз}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<int>();
        }

        /// <summary>
        /// Mirrors СоздатьИзвещение, but the ComposeContract endpoint builds a contract purchase
        /// from the position.
        /// </summary>
        public Закупка СоздатьКонтракт(int idПпг)
        {
            var uri = $"{dtoPath}/ComposeContract?idppg={idПпг}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<Закупка>();
        }

        /// <summary>
        /// The bool is interpolated through its default ToString, so true becomes "izv=True" and
        /// false becomes "izv=False" in the query.
        /// </summary>
        public Закупка СоздатьЗакупкуПоОсобойЗакупке(int idОзпг, bool создатьИзвещение)
        {
            var uri = $"{dtoPath}/ComposeZakupkaBySpecial?idozpg={idОзпг}&izv={создатьИзвещение}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<Закупка>();
        }

        /// <summary>
        /// Imports one plan from the external registry by registration number, year and customer,
        /// and is the only async method in this class.
        /// </summary>
        public async Task<ПланГрафикЗакупок> GetEISTenderPlan(string pgRegNum, int год, Заказчик заказчик)
        {
            // The customer is checked first because its registry number is read to build the
            // query.
            if (заказчик == null)
            {
                throw new ArgumentNullException(nameof(заказчик));
            }

            var urlParams = new Dictionary<string, string>
                {
                    { "pgRegNum", pgRegNum },
                    { "year", год.ToString(CultureInfo.InvariantCulture) },
                    { "organizationId", заказчик.РеестровыйНомерВСПЗ.ToString(CultureInfo.InvariantCulture) },
                };

            var uri = $"{eisTenderPlansPath}/ImportTenderPlan20{urlParams.GenerateUrlSuffix()}";
            // Posts an empty string body, so every input travels in the query.
            // ConfigureAwait(false) lets the continuation run without the captured context.
            var response = await client.PostAsync(uri, string.Empty).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return await response.GetContentAsync<ПланГрафикЗакупок>().ConfigureAwait(false);
        }

        /// <summary>
        /// Imports every plan for an organization and year, given the organization's registry
        /// number directly.
        /// </summary>
        public List<ПланГрафикЗакупок> GetEISTenderPlans(int год, string реестровыйНомерВСПЗ)
        {
            // A null or an empty number is rejected with ArgumentNullException before any request
            // is made.
            if (string.IsNullOrEmpty(реестровыйНомерВСПЗ))
            {
                throw new ArgumentNullException(nameof(реестровыйНомерВСПЗ));
            }

            var urlParams = new Dictionary<string, string>
                {
                    { "year", год.ToString(CultureInfo.InvariantCulture) },
                    { "organizationId", реестровыйНомерВСПЗ },
                };

            var uri = $"{eisTenderPlansPath}/ImportTenderPlans20OrgYear{urlParams.GenerateUrlSuffix()}";
            var response = client.Post(uri, string.Empty);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<ПланГрафикЗакупок>>();
        }

        /// <summary>
        /// Imports every plan for a customer regardless of year.
        /// </summary>
        public List<ПланГрафикЗакупок> GetEISTenderPlans(Заказчик заказчик)
        {
            if (заказчик == null)
            {
                throw new ArgumentNullException(nameof(заказчик));
            }

            var urlParams = new Dictionary<string, string>
                {
                    { "OrganizationId", заказчик.РеестровыйНомерВСПЗ ?? "0" },
                };

            var uri = $"{eisTenderPlansPath}/ImportTenderPlans20Org{urlParams.GenerateUrlSuffix()}";
            var response = client.Post(uri, string.Empty);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            // ToList returns a new list that holds the deserialized plans.
            return response.GetContent<List<ПланГрафикЗакупок>>().ToList();
        }

        /// <summary>
        /// Returns the registry version of a plan, or null without contacting the server when the
        /// registration number is null or empty.
        /// </summary>
        public int? GetEISTenderPlanVersion(string pgRegNum)
        {
            if (string.IsNullOrEmpty(pgRegNum))
            {
                return null;
            }

            var urlParams = new Dictionary<string, string>
                {
                    { "pgRegNum", pgRegNum },
                };

            var uri = $"{eisTenderPlansPath}/GetTenderPlanVersion{urlParams.GenerateUrlSuffix()}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            // The body is read as a plain int, so once a request is made the result is never null.
            return response.GetContent<int>();
        }

        /// <summary>
        /// Returns (string, int) pairs for every plan of a customer in a year, deserialized as
        /// value tuples.
        /// </summary>
        public List<(string, int)> GetEISTenderPlanVersions(int год, Заказчик заказчик)
        {
            // The null-conditional check rejects both a null customer and a customer without a
            // registry number. The exception's parameter name is "РеестровыйНомерВСПЗ" because
            // nameof keeps only the last member.
            if (string.IsNullOrEmpty(заказчик?.РеестровыйНомерВСПЗ))
            {
                throw new ArgumentNullException(nameof(заказчик.РеестровыйНомерВСПЗ));
            }

            var urlParams = new Dictionary<string, string>
                {
                    { "year", год.ToString(CultureInfo.InvariantCulture) },
                    { "organizationId", заказчик.РеестровыйНомерВСПЗ.ToString(CultureInfo.InvariantCulture) },
                };

            var uri = $"{eisTenderPlansPath}/GetTenderPlanVersionsOrgYear{urlParams.GenerateUrlSuffix()}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            return response.GetContent<List<(string, int)>>();
        }
    }

    /// <summary>
    /// Exchanges a login and password for a token string by posting encrypted credentials.
    /// </summary>
    public class TokenRemoteService : ITokenService
    {
        private readonly HttpClient client;
        private readonly ICryptoServiceProvider cryptoServiceProvider;

        public TokenRemoteService(HttpClient client, ICryptoServiceProvider cryptoServiceProvider)
        {
            this.client = client;
            this.cryptoServiceProvider = cryptoServiceProvider;
        }

        public string GetToken(string login, string password)
        {
            // Login and password are joined with a semicolon before encryption, so "user" and
            // "pass" become "user;pass", and only the encrypted form is posted.
            var credentials = cryptoServiceProvider.Encrypt($"{login};{password}");
            var responseMessage = client.Post("api/token/token", credentials);
            if (responseMessage.IsSuccessStatusCode)
            {
                // Blocks on the asynchronous body read and returns the token on success. Any other
                // status reaches the throw below.
                return responseMessage.Content.ReadAsAsync<string>().Result;
            }

            throw responseMessage.CreateException();
        }
    }

    /// <summary>
    /// Сервис-посредник для взаимодействия с контроллером UploadTaskController
    /// </summary>
    public class UploadTaskRemoteService : IUploadTaskService
    {
        /// <summary>
        /// Used by GetContentAsync and DoRequest. PostToQueue and Update write out the full
        /// "api/uploadtask/..." paths themselves.
        /// </summary>
        private const string baseUrl = "api/uploadtask";

        private readonly HttpClient client;

        private readonly IUploadService uploadService;
        private readonly IUtilityService utilityService;

        private readonly ILog log;

        /// <summary>
        /// All four dependencies are required, and a null for any of them throws
        /// ArgumentNullException at construction.
        /// </summary>
        public UploadTaskRemoteService(
            HttpClient client,
            IUploadService uploadService,
            IUtilityService utilityService,
            ILog log)
        {
            this.client = client ?? throw new ArgumentNullException(nameof(client));
            this.uploadService = uploadService ?? throw new ArgumentNullException(nameof(uploadService));
            this.utilityService = utilityService ?? throw new ArgumentNullException(nameof(utilityService));
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }

        /// <summary>
        /// Downloads one kind of stored content for an upload task. The enum is sent as its integer
        /// value in the query, next to the task id.
        /// </summary>
        public async Task<byte[]> GetContentAsync(int uploadTaskId, UploadTaskContentKind contentKind)
        {
            var httpResponseMessage = await client.GetAsync($"{baseUrl}/content?taskId={uploadTaskId}&content={(int)contentKind}");
            return httpResponseMessage.GetContent<byte[]>();
        }

        /// <summary>
        /// метод, который возвращает <see cref="IList{UploadTask}"/> последних UploadTask для
        /// конкретного UserId из базы данных
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список UploadTask</returns>
        public IList<UploadTask> GetRecent(string userId)
        {
            // The method name becomes the URL segment through nameof, so the request goes to
            // "api/uploadtask/GetRecent?userId=…".
            var act = nameof(GetRecent);
            return DoRequest(act, userId);
        }

        /// <summary>
        /// метод, который возвращает <see cref="IList{UploadTask}"/> неотправленных UploadTask для
        /// конкретного UserId из базы данных
        /// </summary>
        /// <param name="userId">Id пользователя</param>
        /// <returns>Список UploadTask</returns>
        public IList<UploadTask> GetUnsent(string userId)
        {
            // Shares DoRequest with GetRecent and differs only in the action segment, "GetUnsent".
            var act = nameof(GetUnsent);
            return DoRequest(act, userId);
        }

        /// <summary>
        /// Записать данные о задаче на выгрузку в ЕИС
        /// </summary>
        /// <param name="task">
        /// Задача на выгрузку.
        /// Поля <see cref="UploadTask.Result"/>, <see cref="UploadTask.ResultMessage"/>,
        /// <see cref="UploadTask.Status"/> и <see cref="UploadTask.TPDataResult"/> должны быть установлены в <c>null</c>
        /// </param>
        /// <returns>Обновленная задача на выгрузку</returns>
        /// <exception cref="RestrictedByLicenseException"/>
        public UploadTask PostToQueue(UploadTask task, Func<License, ТипЗагрузки, bool> isВыгрузкаРазрешена)
        {
            // The license is fetched from the server and checked through the caller's predicate
            // before anything is written. A refused upload type is therefore logged and thrown
            // here, and never reaches the queue endpoint.
            var licenseInfo = this.utilityService.GetLicenseInfo();
            // Если лицензия не позволяет выполнить выгрузку - выброс исключения
            if (!isВыгрузкаРазрешена(licenseInfo.License, task.ТипЗагрузки))
            {
                this.log.Error("лицензия не позволяет выполнить данную выгрузку");
                throw new RestrictedByLicenseException("Ваша лицензия не позволяет выполнить данную выгрузку");
            }

            var httpResponseMessage = client.Post("api/uploadtask/write", task);
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                throw httpResponseMessage.CreateException();
            }

            // The upload service is nudged only after the server has stored the task. A failed
            // write throws earlier and skips this step.
            this.uploadService.WithDo(x => x.Force());

            var result = httpResponseMessage.GetContent<UploadTask>();

            // Logs the id that the server assigned, taken from the returned task and not from the
            // one that was sent.
            this.log.Debug("Добавлена задача на выгрузку в ЕИС #{0} {1}", result.Id, result);

            return result;
        }

        /// <summary>
        /// обновляет данные задачи на выгрузку
        /// </summary>
        /// <param name="task">Задача на выгрузку в ЕИС</param>
        /// <returns>Обновленная задача на выгрузку в ЕИС</returns>
        public UploadTask Update(UploadTask task)
        {
            // Sends the whole task with PUT and returns the task as the server sends it back after
            // the update.
            var httpResponseMessage = client.Put("api/uploadtask/update", task);
            if (!httpResponseMessage.IsSuccessStatusCode)
            {
                throw httpResponseMessage.CreateException();
            }

            return httpResponseMessage.GetContent<UploadTask>();
        }

        /// <summary>
        /// Shared GET helper for the per-user task lists. It blocks on GetAsync through .Result and
        /// throws the CreateException result on a non-success status.
        /// </summary>
        IList<UploadTask> DoRequest(string act, string userId)
        {
            var uri = $"{baseUrl}/{act}?userId={userId}";
            var responceMessage = client.GetAsync(uri).Result;
            if (responceMessage.IsSuccessStatusCode)
            {
                return responceMessage.GetContent<IList<UploadTask>>();
            }

            throw responceMessage.CreateException();
        }
    }

    /// <summary>
    /// Server utility queries. Every method blocks on a GET or PUT, reads the body with ReadAsAsync
    /// on success, and otherwise throws the CreateException result.
    /// </summary>
    public class UtilityRemoteService : IUtilityService
    {
        private readonly HttpClient client;

        public UtilityRemoteService(HttpClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// Reports whether the server requires authorization, as a bool from the response body.
        /// </summary>
        public bool RequiredAuthorization()
        {
            var responseMessage = client.GetAsync("api/utility/RequiredAuthorization").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<bool>().Result;
            }

            throw responseMessage.CreateException();
        }

        /// <summary>
        /// Reads the license that GetLicenseInfo returns from "api/utility/license", the same path
        /// that SetLicenseIfAllowedRun writes to with PUT.
        /// </summary>
        public LicenseInfo GetLicenseInfo()
        {
            var responseMessage = client.GetAsync("api/utility/license").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<LicenseInfo>().Result;
            }

            throw responseMessage.CreateException();
        }

        /// <summary>
        /// Same shape as GetLicenseInfo, but it reads from the separate "remotelicense" endpoint.
        /// </summary>
        public LicenseInfo GetRemoteLicenseInfo()
        {
            var responseMessage = client.GetAsync("api/utility/remotelicense").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<LicenseInfo>().Result;
            }

            throw responseMessage.CreateException();
        }

        /// <summary>
        /// Server-reported flag for a database failure, which the client uses to decide on
        /// warnings.
        /// </summary>
        public bool IsDbFailed()
        {
            var responseMessage = client.GetAsync("api/utility/IsDbFailed").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<bool>().Result;
            }

            throw responseMessage.CreateException();
        }

        /// <summary>
        /// Server-reported flag for a failed backup.
        /// </summary>
        public bool IsBackupFailed()
        {
            var responseMessage = client.GetAsync("api/utility/IsBackupFailed").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<bool>().Result;
            }

            throw responseMessage.CreateException();
        }

        /// <summary>
        /// Returns the warning text the server builds about backup age.
        /// </summary>
        public string GetBackupTooOldWarning()
        {
            var responseMessage = client.GetAsync("api/utility/GetBackupTooOldWarning").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<string>().Result;
            }

            throw responseMessage.CreateException();
        }

        /// <summary>
        /// Sends the base64 key with PUT to the license path and returns the license information
        /// from the response. A refused key comes back as a non-success status and is thrown.
        /// </summary>
        public LicenseInfo SetLicenseIfAllowedRun(string base64Key)
        {
            var responseMessage = client.Put("api/utility/license", base64Key);
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<LicenseInfo>().Result;
            }

            throw responseMessage.CreateException();
        }

        public string GetEeoBaseUrl()
        {
            var responseMessage = client.GetAsync("api/utility/GetEeoBaseUrl").Result;
            if (responseMessage.IsSuccessStatusCode)
            {
                return responseMessage.Content.ReadAsAsync<string>().Result;
            }

            throw responseMessage.CreateException();
        }
    }

    /// <summary>
    /// Posts a session id to the web-frame endpoint and returns the model the server answers with.
    /// It implements no interface, unlike the other services here.
    /// </summary>
    public class WebFrameEventsRemoteService
    {
        private const string API_URL = "api/webframe";

        private readonly HttpClient _client;
        private readonly ILog _log;

        public WebFrameEventsRemoteService(HttpClient client, ILog log)
        {
            _client = client;
            _log = log;
        }

        public async Task<WebFrameModelResponse> FetchModel(string sessionId)
        {
            // The session id is wrapped in a WebFrameModelRequest object and sent as the body, not
            // the query.
            var responseMessage = await _client.PostAsync($"{API_URL}/fetch-model", new WebFrameModelRequest
            {
                SessionId = sessionId
            });

            if (!responseMessage.IsSuccessStatusCode)
            {
                throw responseMessage.CreateException();
            }

            return await responseMessage.GetContentAsync<WebFrameModelResponse>();
        }
    }

    /// <summary>
    /// Working-place records, kept through the generic entity operations of EntityRemoteService
    /// under "api/workingplace".
    /// </summary>
    public class WorkingPlaceRemoteService : EntityRemoteService<WorkingPlace>, IWorkingPlaceRemoteService
    {
        public WorkingPlaceRemoteService(HttpClient client): base(client, "api/workingplace")
        {

        }

        public void RegisterNewPlace(WorkingPlace wp)
        {
            this.Add(wp, true);
        }

        /// <summary>
        /// Looks up a working place by GUID among every record fetched from the server, then
        /// registers a new one or updates the existing one. Both paths stamp the current local
        /// time.
        /// </summary>
        public void UpdateLastConnectionDateTime(Guid guid)
        {
            // The GUID match runs on the client after GetAll, so each call pulls every working
            // place.
            var wp = this.GetAll()
                .WithEnumerable()
                .Where(x => x.WorkingPlaceGUID == guid)
                .FirstOrDefault();

            if (wp == null)
            {
                // An unknown GUID creates a record whose only set fields are the GUID and the
                // connection time.
                RegisterNewPlace(new WorkingPlace { WorkingPlaceGUID = guid, LastConnectionDateTime = DateTime.Now });
            }
            else
            {
                wp.LastConnectionDateTime = DateTime.Now;
                Update(wp, true);
            }
        }

        /// <summary>
        /// Counts working places, either all of them or only those whose last connection is at or
        /// after fromDate. If fromDate is midnight today, only places seen since then are counted.
        /// </summary>
        public int GetWorkingPlacesCount(DateTime? fromDate = null)
        {
            if (fromDate == null)
                return this.GetAll()
                    .WithEnumerable()
                    .Count();
            else
                return this.GetAll()
                    .WithEnumerable()
                    .Count(x => x.LastConnectionDateTime >= fromDate);
        }
    }

    /// <summary>
    /// Limits analytics per customer and year. A 404 response is turned into a null result, while
    /// other failures throw.
    /// </summary>
    public class АналитикаПоЛимитамRemoteService : IАналитикаПоЛимитамRemoteService
    {
        private const string Path = "api/limitsAnalysis";

        private readonly HttpClient _client;

        public АналитикаПоЛимитамRemoteService(HttpClient client)
        {
            _client = client;
        }

        public IList<АналитикаЭкономияRecordDto> GetAll(Заказчик заказчик, int? год)
        {
            // A null year is interpolated as an empty string, which gives "…&year=", so the year
            // filter is left to the server.
            var uri = $"{Path}/{nameof(GetAll)}?customerId={заказчик.WithStruct(x => x.Id)}&year={год}";

            var response = _client.GetResponse(uri);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<IList<АналитикаЭкономияRecordDto>>();
            }

            // Not found is treated as "no data" and returns null, so callers must expect a null
            // list as well as an empty one.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return null;
            }

            throw response.CreateException();
        }
    }

    /// <summary>
    /// Payments analytics, with the same request and null-on-404 pattern as the limits service but
    /// a different path and record type.
    /// </summary>
    public class АналитикаПоОплатамRemoteService : IАналитикаПоОплатамRemoteService
    {
        private const string Path = "api/paymentsAnalysis";

        private readonly HttpClient _client;

        public АналитикаПоОплатамRemoteService(HttpClient client)
        {
            _client = client;
        }

        public IList<Domain.Caculators.Аналитика.АналитикаПоОплатам.АналитикаПоОплатамRecordDto> GetAll(Заказчик заказчик, int? год)
        {
            var uri = $"{Path}/{nameof(GetAll)}?customerId={заказчик.WithStruct(x => x.Id)}&year={год}";

            var response = _client.GetResponse(uri);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<IList<Domain.Caculators.Аналитика.АналитикаПоОплатам.АналитикаПоОплатамRecordDto>>();
            }

            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                return null;
            }

            throw response.CreateException();
        }
    }

    /// <summary>
    /// Deliveries analytics, which fetches rows for one customer and year asynchronously.
    /// </summary>
    public class АналитикаПоПоставкамRemoteService : IАналитикаПоПоставкамService
    {
        private const string baseUrl = "api/АнализПоставок";

        private readonly ILog log;

        private readonly HttpClient client;

        public АналитикаПоПоставкамRemoteService(HttpClient client, ILog log)
        {
            this.client = client ?? throw new ArgumentNullException(nameof(client));
            this.log = log ?? throw new ArgumentNullException(nameof(log));
        }

        public async Task<ICollection<АналитикаПоПоставкеDto>> GetRowsAsync(int заказчикId, int year)
        {
            // ConfigureAwait(false) applies only to the GET. The content read below is awaited
            // without it.
            var response = await client
                .GetAsync($"{baseUrl}/get-rows?zakId={заказчикId}&year={year}")
                .ConfigureAwait(false);

            if (response.IsSuccessStatusCode)
            {
                return await response.GetContentAsync<ICollection<АналитикаПоПоставкеDto>>();
            }

            // Unlike the other analytics services, a 404 is not turned into null here and is
            // thrown like any other failure.
            throw response.CreateException();
        }
    }
}
