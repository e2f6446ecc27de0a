/*
 * Builds the client-side service objects that talk to the server. Each one is handed an HttpClient
 * from the inherited GetCommonHttpClient or GetCommonLongHttpClient, chosen per service. Most
 * getters build a new instance on every call. The Заказчик and payment-details services are cached
 * in fields after their first call, and the ОКПД2 service is built once in the constructor. The
 * upload service and logger start as the constructor's values and can be swapped by
 * SetUploadService; services built earlier keep the instances they were given. Some 223-FZ import
 * services are chosen at call time from module settings read from key-value storage.
 */
using Costs.Domain.Security;
using System;
using System.Collections.Generic;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Costs.Domain.Services.Interfaces;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Аналитики.ПоПоставкамИОплатам;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Infrastructure.ИнтеграцияООС.Upload;
using Costs.Infrastructure.Настройки;
using Costs.Tools;
using Costs.Tools.Core;
using Mirivex.Clr;
using Mirivex.Helpers;
using Newtonsoft.Json;
using Costs.NetUtils;
using Costs.Domain.Services.Interfaces;
using Costs.Statistic;
using System.Net.Http;
using System.Net.Http.Headers;
using Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения;

namespace Costs.ClientApi
{
    public class ServiceFactory : ServiceFactoryReduced
    {
        /// <summary>
        /// Starts as a DummyUploadService; it is captured by each upload task service at the moment
        /// that service is created.
        /// </summary>
        private IUploadService uploadService;
        /// <summary>
        /// Returned by CreateLogger and passed to every service that takes a logger.
        /// </summary>
        private ILog logger;
        /// <summary>
        /// Cached on the first call to GetЗаказчикService and reused for the factory's lifetime.
        /// </summary>
        private ЗаказчикRemoteService заказчикRemoteService;
        private ПлатежныеРеквизитыЗаказчикаRemoteService платежныеРеквизитыЗаказчикаRemoteService;
        private readonly IОкпд2Service _окпд2Service;
        /// <summary>
        /// Sent as the "sessionId" request header when it is not empty.
        /// </summary>
        private string sessionId;
        
        /// <summary>
        /// Uses the configured server URL. The session id is stored only after the chained
        /// constructor has finished.
        /// </summary>
        public ServiceFactory(string sessionId, ILog log) : this(ApplicationsConstants.ServerConnectonSetting.ServiceUrl, log)
        {
            this.sessionId = sessionId;
        }

        /// <summary>
        /// No session id is set on this path, so AddDefaultHeaders adds nothing unless sessionId is
        /// assigned.
        /// </summary>
        public ServiceFactory(Uri uri, ILog log) : base(uri)
        {
            uploadService = new DummyUploadService();

            // The embedded data readers are passed as delegates and are not invoked here.
            _окпд2Service = new Окпд2Service(() => EmbeddedDataReaderСправочникиStandard.ReadОКПД2_КПЕС2008(),
                () => EmbeddedDataReader.ReadOkpd2МедИзделия());
            logger = log;
        }

        /// <summary>
        /// A null or empty session id leaves the client's default headers unchanged.
        /// </summary>
        protected override void AddDefaultHeaders(CostsClient client)
        {
            if (!string.IsNullOrEmpty(sessionId))
            {
                client.DefaultRequestHeaders.Add("sessionId", sessionId);
            }
        }

        public IRightsRemoteService GetRightsRemoteService()
        {
            return new RightsRemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Later calls to GetUploadTaskService and CreateLogger see the new values. Services
        /// already created keep the old references.
        /// </summary>
        public void SetUploadService(IUploadService uploadService, ILog logger)
        {
            this.uploadService = uploadService;
            this.logger = logger;
        }

        public IОтчетГозService GetОтчетГозService()
        {
            return new ОтчетГозService(GetCommonLongHttpClient());
        }

        public IFileService GetFileService()
        {
            return new FileRemoteService(GetCommonLongHttpClient());
        }

        /// <summary>
        /// Downloads a file with its own one-off HttpClient, not the shared ones, so it has no base
        /// address and no session header, sends no cookies and no default credentials. The uri
        /// therefore has to be absolute.
        /// </summary>
        public byte[] DownloadFile(Uri uri)
        {
            using (var httpClientHandler = new HttpClientHandler
            {
                UseCookies = false,
                UseDefaultCredentials = false
            })
            using (var httpClient = new HttpClient(httpClientHandler))
            {
                // GetAwaiter().GetResult() blocks and rethrows the original exception instead of
                // wrapping it in an AggregateException.
                var response = httpClient.GetAsync(uri).GetAwaiter().GetResult();
                // A non-success status throws an HttpRequestException here, before any content is
                // read.
                response.EnsureSuccessStatusCode();
                // The whole body is read into memory before the using blocks dispose the client
                // and handler.
                return response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// The installer service gets the long client and whatever logger the factory holds at this
        /// moment.
        /// </summary>
        public IClientInstallerService GetClientInstallerService()
        {
            return new ClientInstallerRemoteService(GetCommonLongHttpClient(), CreateLogger());
        }

        public IЗакупкаService GetЗакупкаService()
        {
            return new ЗакупкаRemoteService(GetCommonLongHttpClient());
        }

        public IЗакупкаDtoService GetЗакупкаDtoService()
        {
            return new ЗакупкаDtoRemoteService(GetCommonLongHttpClient());
        }

        public IИсточникФинансированияService GetИсточникФинансированияService()
        {
            return new ИсточникФинансированияRemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Получить сервис КБК
        /// </summary>
        public IКбкService GetКБКService()
        {
            return new КбкRemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Получить сертификаты подписи
        /// </summary>
        public IEnumerable<CertificateReference> GetCertificates()
        {
            // Calls the service at once, so this yields an empty sequence on a 404 or a connection
            // failure instead of throwing.
            return new CertificatesRemoteService(GetCommonHttpClient()).GetAll();
        }

        /// <summary>
        /// Получить сервис ответственных лиц
        /// </summary>
        public IEntityService<ОтветственноеЛицо> GetОтветственноеЛицоService()
        {
            // A generic entity service bound to the "api/ResponsiblePersons" route.
            return new EntityRemoteService<ОтветственноеЛицо>(GetCommonHttpClient(), "api/ResponsiblePersons");
        }

        public IСтатьяService GetСтатьяService()
        {
            return new СтатьяRemoteService(GetCommonHttpClient());
        }

        public IСпособЗакупкиService GetСпособЗакупкиService()
        {
            return new СпособЗакупкиRremoteService(GetCommonHttpClient());
        }

        public IEntityService<Поставщик> GetПоставщикService()
        {
            return new ПоставщикRemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Получить сервис подразделений
        /// </summary>
        public IПодразделениеService GetПодразделениеService()
        {
            return new ПодразделениеRemoteService(GetCommonHttpClient());
        }

        public ITenderPlan20Service GetTenderPlan20Service()
        {
            return new TenderPlan20RemoteService(GetCommonHttpClient());
        }

        public IPurchasePlan223Service GetPurchasePlan223Service()
        {
            return new PurchasePlan223RemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Получить сервис категорий расходов
        /// </summary>
        public IEntityService<КатегорияРасходов> GetКатегорияРасходовService()
        {
            // The same generic entity service, bound to "api/ExpenditureCategories".
            return new EntityRemoteService<КатегорияРасходов>(GetCommonHttpClient(), "api/ExpenditureCategories");
        }

        public ISecurityUserService GetSecurityUserService()
        {
            return new SecurityUserRemoteService(GetCommonHttpClient());
        }

        public IЛимитРасходовService GetЛимитРасходовService()
        {
            return new ЛимитРасходовRemoteService(GetCommonHttpClient());
        }

        public IОплатаImportRemoteService GetОплатаImportService()
        {
            return new ОплатаImportRemoteService(GetCommonLongHttpClient());
        }

        public IЗаказчикService GetЗаказчикService()
        {
            // The first call creates the service, and every later call returns that same instance.
            return заказчикRemoteService ?? (заказчикRemoteService = new ЗаказчикRemoteService(GetCommonHttpClient()));
        }

        /// <summary>
        /// Получить сервис загрузки исполнения 223 ФЗ из ЛК
        /// </summary>
        public IЗагрузкаИсполнения223Service GetЗагрузкаИсполнения223Service(IObjectLoggingService objectLoggingService)
        {
            // Settings are read fresh on each call. The logs flag wins over the plain import flag:
            // with both set, the logs-based service is returned. With only
            // ИмпортироватьДанныеЛК223 set, the stub is returned, and with neither set, the
            // regular remote service.
            var settings = new ModuleSettings(GetKeyValueStorage());
            // The logs-based variant receives no HttpClient and works only through the object
            // logging service.
            if (settings != null && settings.ИмпортироватьДанныеЛК223ИзЛогов)
                return new ЗагрузкаИсполнения223RemoteServiceFromLogs(objectLoggingService);
            else if (settings != null && settings.ИмпортироватьДанныеЛК223)
                return new ЗагрузкаИсполнения223RemoteServiceStub(GetCommonHttpClient(), objectLoggingService);
            return new ЗагрузкаИсполнения223RemoteService(GetCommonHttpClient(), objectLoggingService);
        }

        /// <summary>
        /// Получить сервис загрузки поставщиков 223 ФЗ из ЛК
        /// </summary>
        public IЗагрузкаПоставщиков223Service GetЗагрузкаПоставщиков223Service(IObjectLoggingService objectLoggingService)
        {
            // Same selection order as the 223 execution import: logs first, then the stub, then
            // the regular remote service.
            var settings = new ModuleSettings(GetKeyValueStorage());
            if (settings != null && settings.ИмпортироватьДанныеЛК223ИзЛогов)
                return new ЗагрузкаПоставщиков223RemoteServiceFromLogs(objectLoggingService);
            else if (settings != null && settings.ИмпортироватьДанныеЛК223)
                return new ЗагрузкаПоставщиков223RemoteServiceStub(GetCommonHttpClient(), objectLoggingService);
            return new ЗагрузкаПоставщиков223RemoteService(GetCommonHttpClient(), objectLoggingService);
        }

        public IОрганизаторТорговService GetОрганизаторТорговService()
        {
            return new ОрганизаторТорговRemoteService(GetCommonHttpClient());
        }

        public IПлатежныеРеквизитыЗаказчикаService GetПлатежныеРеквизитыЗаказчикаService()
        {
            // Cached on the first call, like the Заказчик service.
            return платежныеРеквизитыЗаказчикаRemoteService ?? (платежныеРеквизитыЗаказчикаRemoteService = new ПлатежныеРеквизитыЗаказчикаRemoteService(GetCommonHttpClient()));
        }

        /// <summary>
        /// Сервис, используемый для создания заданий на выгрузку в ООС.
        /// </summary>
        /// <returns>Экземпляр службы построения задания на выгрузку.</returns>
        public IUploadTaskService GetUploadTaskService()
        {
            // Combines the common client, the current upload service (the dummy unless
            // SetUploadService was called), a new utility service and the current logger.
            return new UploadTaskRemoteService(GetCommonHttpClient(), uploadService, GetUtilityService(), CreateLogger());
        }
 
        /// <summary>
        /// Сервис обновления версии.
        /// </summary>
        /// <returns>Экземпляр сервиса обновления. </returns>
        public IUtilityService GetUtilityService()
        {
            // A new utility service is built per call, including the one embedded in each upload
            // task service.
            return new UtilityRemoteService(GetCommonHttpClient());
        }

        public ITokenService GetTokenService(ICryptoServiceProvider cryptoServiceProvider)
        {
            // The caller supplies the crypto provider; the factory does not keep it.
            return new TokenRemoteService(GetCommonHttpClient(), cryptoServiceProvider);
        }

        public IКонтроль44RemoteService GetКонтроль44Service()
        {
            return new Контроль44RemoteService(GetCommonLongHttpClient());
        }

        public IОтчетСМПRemoteService GetОтчетСМПRemoteService()
        {
            return new ОтчетСМПRemoteService(GetCommonLongHttpClient());
        }

        public IОтчетСМП223RemoteService GetОтчетСМП223RemoteService()
        {
            return new ОтчетСМП223RemoteService(GetCommonLongHttpClient());
        }

        public IАналитикаПоОплатамRemoteService GetАналитикаПоОплатамRemoteService()
        {
            return new АналитикаПоОплатамRemoteService(GetCommonLongHttpClient());
        }
	
        public IАналитикаПоПоставкамService GetАналитикаПоПоставкамService()
        {
            return new АналитикаПоПоставкамRemoteService(GetCommonLongHttpClient(), CreateLogger());
        }

        public IАналитикаПоПоставкамИОплатамService GetАналитикаПоПоставкамИОплатамService()
        {
            return new АналитикаПоПоставкамИОплатамRemoteService(GetCommonLongHttpClient(), CreateLogger());
        }

        public IАналитикаПоЛимитамRemoteService GetАналитикаПоЛимитамRemoteService()
        {
            return new АналитикаПоЛимитамRemoteService(GetCommonLongHttpClient());
        }

        public IЗагрузкаПланГрафикаService GetЗагрузкаПланГрафикаService()
        {
            return new ЗагрузкаПланГрафикаService(GetCommonLongHttpClient());
        }

        public IЗагрузкаЗаказчикаService GetЗагрузкаЗаказчикаService()
        {
            return new ЗагрузкаЗаказчикаService(GetCommonHttpClient());
        }

        public IImportSaverService GetImportSaverService()
        {
            return new ImportSaverRemoteService(GetCommonLongHttpClient());
        }

        public OKPDSearchRemoteService GetOKPDSearchService()
        {
            return new OKPDSearchRemoteService(GetCommonLongHttpClient());
        }

        /// <summary>
        /// The market-analysis, ПВХ and medical-device price calculations use the long client,
        /// while the drug price DTO service below uses the common one.
        /// </summary>
        public IEntityService<РасчетНМЦКАнализРынка> GetРасчетНМЦКАнализРынкаRemoteService()
        {
            return new РасчетНМЦКАнализРынкаRemoteService(GetCommonLongHttpClient());
        }

        public IEntityService<РасчетНМЦКПвх> GetРасчетНМЦКПвхRemoteService()
        {
            return new РасчетНМЦКПвхRemoteService(GetCommonLongHttpClient());
        }

        public IEntityService<Costs.Domain.РасчетНМЦК.МедИзделия.РасчетНМЦКМедИзделия> GetРасчетНМЦКМедИзделияRemoteService()
        {
            return new РасчетНМЦКМедИзделияRemoteService(GetCommonLongHttpClient());
        }

        public IEntityService<Interfaces.РасчетНмцкЛп.РасчетНмцкЛпDto> GetРасчетНмцкЛпDtoRemoteService()
        {
            return new РасчетНмцкЛпDtoRemoteService(GetCommonHttpClient());
        }

        public IОкпд2Service GetОкпд2Service()
        {
            // Returns the single instance built in the constructor, shared by every caller.
            return _окпд2Service;
        }

        public IСпецификацииРасчетаНМЦКService GetСпецификацииРасчетаНМЦКRemoteService()
        {
            return new СпецификацииРасчетаНМЦКRemoteService(GetCommonHttpClient());
        }

        public INotificationService GetNotificationService()
        {
            return new NotificationRemoteService(GetCommonHttpClient(), CreateLogger());
        }

        public ILeadsService GetLeadsService()
        {
            return new LeadsRemoteService(GetCommonHttpClient());
        }

        public IPaperDocsGeneratorService GetPaperDocsGeneratorService()
        {
            return new PaperDocsGeneratorRemoteService(GetCommonLongHttpClient());
        }

        public IПоискТЗService GetПоискТЗRemoteService()
        {
            return new ПоискТЗRemoteService(GetCommonHttpClient());
        }

        public IПоискПоставщиковService GetПоискПоставщиковRemoteService()
        {
            return new ПоискПоставщиковRemoteService(GetCommonHttpClient());
        }

        public IПоискПоставщиковЛекарствService GetПоискПоставщиковЛекарствRemoteService()
        {
            return new ПоискПоставщиковЛекарствRemoteService(GetCommonHttpClient());
        }

        public IПланГрафикНаНовыйГодConverterRemoteService GetПгПзНаНовыйГодConverterRemoteService() =>
            new ПланГрафикНаНовыйГодConverterRemoteService(GetCommonHttpClient());

        public IПоискКТРУService GetПоискКТРУService()
        {
            return new ПоискКТРУRemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Сервис взаимодействия редакторов.
        /// </summary>
        /// <returns>Клиентская обертка сервиса.</returns>
        public IЗакупкаEditorCoordinationService GetЗакупкаEditorCoordinationService()
        {
            // Each call gives a new coordination service over the common client; the coordination
            // service keeps no state between its calls.
            return new ЗакупкаEditorCoordinationRemoteService(GetCommonHttpClient());
        }

        public IТиповойКонтрактService GetТиповойКонтрактService()
        {
            return new ТиповойКонтрактRemoteService(GetCommonHttpClient());
        }
        
        public ISuppliersSearchRemoteService GetSuppliersSearchRemoteService()
        {
            return new SuppliersSearchRemoteService(GetCommonHttpClient());
        }

        public IConnectionsRemoteService GetConnectionsRemoteService()
        {
            return new ConnectionsRemoteService(GetCommonHttpClient());
        }

        public IScanRecognitionRemoteService GetScanRecognitionRemoteService()
        {
            return new ScanRecognitionRemoteService(GetCommonHttpClient(), CreateLogger());
        }

        public IWorkingPlaceRemoteService GetWorkingPlaceRemoteService()
        {
            return new WorkingPlaceRemoteService(GetCommonHttpClient());
        }

        public IПоискЛекарственныхПрепаратовRemoteService GetПоискЛекарственныхПрепаратовRemoteService()
        {
            return new ПоискЛекарственныхПрепаратовRemoteService(GetCommonHttpClient());
        }

        public IExternalConfigsRemoteService GetExternalConfigsRemoteService()
        {
            return new ExternalConfigsRemoteService(GetCommonHttpClient());
        }

        public IПоискПредельныхЦенЛекарствRemoteService GetПоискПредельныхЦенЛекарствRemoteService()
        {
            return new ПоискПредельныхЦенЛекарствRemoteService(GetCommonHttpClient());
        }

        public Interfaces.ИмпортЗакупокИзЕис.IЗагрузкаЗакупокИзЕисService GetЗагрузкаЗакупокИзЕисService()
        {
            return new ЗагрузкаЗакупокИзЕисService(GetCommonHttpClient());
        }
        public Interfaces.ИмпортЗакупокИзЕис.IЗагрузкаОднойЗакупкиИзЕисService GetЗагрузкаОднойЗакупкиИзЕисService()
        {
            return new ЗагрузкаОднойЗакупкиИзЕисService(GetCommonHttpClient());
        }

        public IObjectLoggingService GetObjectLoggingService(string tag, Func<string, IDataFromLogsExtractor> getDataFromLogsExtractorFunc)
        {
            // The settings delegate builds new ModuleSettings from key-value storage every time it
            // is invoked, so it reflects the settings current at that moment.
            return new Import223ObjectLoggingService(tag, getDataFromLogsExtractorFunc, () => new ModuleSettings(GetKeyValueStorage()));
        }
        public IПроверкаАктуальностиСидовКонтрактаService GetПроверкаАктуальностиСидовКонтрактаService()
        {
            return new ПроверкаАктуальностиСпецификацийКонтрактаRemoteService(GetCommonHttpClient());
        }
        public Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта.IПроверкаИзмененияИменСпецификацийService GetПроверкаИзмененияИменСпецификацийService()
        {
            return new ПроверкаИзмененияИменСпецификацийRemoteService(GetCommonHttpClient());
        }
        public IДоляРоссийскихТоваровService GetДоляРосТоваровService()
        {
            return new ДоляРосТоваровService(GetCommonHttpClient());
        }
        public IДоляРоссийскихТоваровExcelService GetДоляРосТоваровExcelService()
        {
            return new ДоляРосТоваровExcelService(GetCommonHttpClient());
        }

        public Interfaces.ЕжемесячныйОтчетПо223ФЗ.IЕжемесячныйОтчет223ФЗService GetЕжемесячныйОтчет223ФЗService()
        {
            return new ЕжемесячныйОтчет223ФЗRemoteService(GetCommonHttpClient());
        }

        public IПроверкаАктуальностиСидовИзвещенияService GetПроверкаАктуальностиСидовИзвещенияService()
        {
            return new ПроверкаАктуальностиСпецификацийИзвещенияRemoteService(GetCommonHttpClient());
        }

        public IИсполнениеModificationService GetИсполнениеModificationService()
        {
            return new ИсполнениеModificationService(GetCommonHttpClient());
        }

        public IКтруLookupService GetКтруLookupService()
        {
            // IПоискКТРУService is assignable to IКтруLookupService, so a new КТРУ search service
            // is returned for lookups.
            return GetПоискКТРУService();
        }

        public ICostsAuthService GetCostsAuthService()
        {
            return new CostsAuthServiceRemote(GetCommonHttpClient());
        }

        public ILoadIdEisService GetLoadIdEisService()
        {
            return new LoadIdEisRemoteService(GetCommonHttpClient(), CreateLogger());
        }

        public IЗакупкаDtoSearchService GetЗакупкаDtoSearchService()
        {
            return new ЗакупкаDtoSearchRemoteService(GetCommonHttpClient());
        }

        /// <summary>
        /// Returns the stored logger instead of creating one: the constructor's log, or the one
        /// passed to SetUploadService.
        /// </summary>
        public ILog CreateLogger()
        {
            return logger;
        }

        public IClientStatisticsRemoteService GetStatisticsService()
        {
            // The statistics service is built with the common client and the current logger.
            return new ClientStatisticsRemoteService(GetCommonHttpClient(), CreateLogger());
        }

        public УпрощенныйОтчетRemoteService CreateУпрощенныйОтчетRemoteService()
        {
            return new УпрощенныйОтчетRemoteService(GetCommonLongHttpClient());
        }

        /// <summary>
        /// Создать сервис событий веб-фрейма.
        /// </summary>
        /// <returns>Сервис работы с фреймом</returns>
        public WebFrameEventsRemoteService GetWebFrameEventsRemoteService()
        {
            // Like the statistics service, it gets the common client and the current logger.
            return new WebFrameEventsRemoteService(GetCommonHttpClient(), CreateLogger());
        }
    }
}
