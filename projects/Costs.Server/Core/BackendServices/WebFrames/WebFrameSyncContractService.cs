/*
 * Runs background jobs that load a customer's contracts and lets a web frame fetch them in pages.
 * Start creates a job, launches the load on the thread pool and stores the job in a private memory
 * cache with a ten-minute sliding expiry, then returns the job id. The caller polls
 * GetSyncContracts with that id and an offset. Until the job is ready or failed it gets a
 * not-ready answer; after that it gets pages of up to 100 contracts as a JSON string literal. Job
 * state is shared between the background task and the pollers and is guarded by locking the job
 * object.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces.WebViews;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using System.Runtime.Caching;
using Costs.Domain.Interfaces;
using Newtonsoft.Json;
using Mirivex.Domain;
using Ulid = System.Ulid;

namespace Costs.Server.Core.BackendServices.WebFrames
{
   public class WebFrameSyncContractService
    {
        private MemoryCache _cacheContracts;
        private readonly IЗаказчикService _заказчикService;
        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IЗакупкаRepository _закупкаRepository;

        public WebFrameSyncContractService(IЗаказчикService заказчикService, IUnitOfWorkFactory uowFactory, IЗакупкаRepository закупкаRepository)
        {
            // Each instance gets its own cache named by a fresh ULID, so jobs are not shared
            // between instances.
            _cacheContracts = new MemoryCache(Ulid.NewUlid().ToString());
            _заказчикService = заказчикService;
            _uowFactory = uowFactory;
            _закупкаRepository = закупкаRepository;
        }

        public WebFrameSyncContractStartResult Start(string sessionId, JsNmckSelectedCustomer customer)
        {
            var job = StartJob(sessionId, customer);
            // With a sliding expiry, each Get restarts the ten minutes. A job left unpolled for
            // ten minutes disappears and afterwards reads as not ready.
            _cacheContracts.Add(job.jobId, job, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromMinutes(10)});
            return new WebFrameSyncContractStartResult()
            {
                SessionId = sessionId,
                JobId = job.jobId,
                Started = true
            };
        }

        private SyncJob StartJob(string sessionId, JsNmckSelectedCustomer customer)
        {
            var job = new SyncJob()
            {
                jobId = Ulid.NewUlid().ToString(),
                Ready = false,
                SessionId = sessionId
            };

            // The task is not awaited. Failures are recorded on the job by StartSyncTask instead
            // of surfacing to the caller of Start.
            Task.Run(() =>
            {
                StartSyncTask(job, customer);
            });

            return job;
        }

        public WebFrameSyncContractNextResult GetSyncContracts(string jobId, int offset)
        {
            // A missing job, whether the id is unknown or the entry has expired, returns ready
            // false without failed or final, so it looks the same as a job still running.
            var job = _cacheContracts.Get(jobId) as SyncJob;

            if (job == null)
            {
                return new WebFrameSyncContractNextResult()
                {
                    jobId = jobId,
                    ready = false
                };
            }

            // Failed and Ready are read under the same job lock that the background task takes
            // when it sets them.
            lock (job)
            {
                if (job.Failed)
                {
                    return new WebFrameSyncContractNextResult()
                    {
                        jobId = jobId,
                        ready = false,
                        failed = true,
                        error = job.Error,
                        final = true
                    };
                }

                if (!job.Ready)
                {
                    return new WebFrameSyncContractNextResult()
                    {
                        jobId = jobId,
                        ready = false
                    };
                }
            }

            // Contracts, ИНН and КПП are assigned before Ready is set under the lock, so once
            // Ready is seen they are filled in.
            var messages = job
                .Contracts
                .Skip(offset)
                .Take(100)
                .ToArray();
            var pack = new
            {
                messages,
                ИНН = job.ИНН,
                КПП = job.КПП
            };
            var messageJson = PackToJson(pack);

            // With 250 contracts, offsets 0, 100 and 200 yield 100, 100 and 50 items. Final
            // becomes true on the third call because 250 <= 200 + 50. An offset past the end
            // yields an empty page with final true. A new GUID is issued for every response.
            return new WebFrameSyncContractNextResult()
            {
                ready = true,
                final = job.Contracts.Length <= offset + messages.Length,
                messageJson = messageJson,
                guid = Ulid.NewUlid().ToGuid().ToString(),
                count = messages.Length
            };
        }

        private string PackToJson(object pack)
        {
            // Reference loops are skipped instead of raising an error. JsonConvert.ToString then
            // wraps the JSON text as a quoted, escaped string, so the client receives JSON inside
            // a string.
            var result0 = JsonConvert.SerializeObject(pack, Formatting.None, new JsonSerializerSettings()
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
            return JsonConvert.ToString(result0);
        }

        private void StartSyncTask(SyncJob job, JsNmckSelectedCustomer customer)
        {
            try
            {
                StartSyncTask_(job, customer);
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, becomes the error that
                // GetSyncContracts returns with failed and final set.
                lock (job)
                {
                    job.Failed = true;
                    job.Error = ex.ToString();
                }
            }
        }

        private void StartSyncTask_(SyncJob job, JsNmckSelectedCustomer customer)
        {
            // The customer is matched by exact ИНН and КПП among all customers. If there is no
            // match, an exception is thrown and the job is marked failed.
            var заказчик = _заказчикService
                .GetAll()
                .FirstOrDefault(x => x.ИНН == customer.Inn && x.КПП == customer.Kpp);

            if (заказчик == null)
            {
                throw new Exception("Заказчик не найден");
            }

            var contracts = FetchContractDtos(заказчик);

            job.Contracts = contracts;
            job.ИНН = customer.Inn;
            job.КПП = customer.Kpp;

            lock (job)
            {
                job.Ready = true;
            }
        }

        private ContractsRegistryContractDto[] FetchContractDtos(Заказчик заказчик)
        {
            // ToArray runs inside the using blocks, so every contract is read while the unit of
            // work and transaction are still open.
            using (var uow = _uowFactory.Create())
            using (var t = uow.BeginTransaction())
            {
                var filter = НМЦКЛпUtils.GetSyncContractsFilter(заказчик.Id);
                // A purchase can yield several contract DTOs, and SelectMany flattens them into
                // one array.
                return _закупкаRepository.GetAll(uow, filter)
                    .SelectMany(НМЦКЛпUtils.ParseContractDto)
                    .ToArray();
            }
        }

        /// <summary>
        /// The background task writes these fields and pollers read them. Ready and Failed change
        /// only under a lock on the instance.
        /// </summary>
        class SyncJob
        {
            public string jobId;
            public bool Ready;
            public string SessionId;
            public bool Failed;
            public string Error;
            public ContractsRegistryContractDto[] Contracts;
            public string КПП;
            public string ИНН;
        }
    }
}
