/*
 * Front end for a pool of background jobs that search for purchases in EIS and import them. Every
 * call except Warmup first gets the caller's session id and passes it to the pool together with
 * the job id, so each job is reached within a session. A client starts a search or a load and then
 * polls searchresult or loadresult with the job id. When the pool no longer knows the job, the
 * poll returns a faulted or failed result with a fixed cancellation message instead of an error.
 * The merge and error endpoints add extra data to an existing job.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain;
using Costs.Domain.Security;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.ЗагрузкаЗакупокИзЕис;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ZakupkaEisImport")]
    public class ZakupkaEisImportController : CostsControllerBase
    {
        private ЗагрузкаЗакупокИзЕисJobPool pool;
        private ILog logger;
        private Costs.Server.Security.ICostsSecurityManager costsSecurityManager;

        public ZakupkaEisImportController(ЗагрузкаЗакупокИзЕисJobPool pool, ILog logger, Costs.Server.Security.ICostsSecurityManager costsSecurityManager)
        {
            this.pool = pool;
            this.logger = logger;
            this.costsSecurityManager = costsSecurityManager;
        }

        [HttpPost, Route("discard")]
        public void Discard(string job)
        {
            var session = GetImportSession();
            pool.Discard(job, session);
        }

        [HttpGet, Route("searchresult"), CostsActionLogging(CostsActionLoggablePolicy.None)]
        public ПоискЗакупокResult GetSearchResult(string job)
        {
            string session = GetImportSession();
            try
            {
                // A job the pool cannot find, for example after Discard, is reported as a faulted
                // result that carries the job id, not as an HTTP error.
                return pool.GetSearchResult(job, session);
            }
            catch (JobNotFoundException)
            {
                return new ПоискЗакупокResult
                {
                    JobId = job,
                    Faulted = true,
                    FaultedReason = "Загрузка отменена"
                };
            }
        }

        [HttpGet, Route("warmup")]
        public void Warmup()
        {
            // The only endpoint here that needs no session.
            pool.Warmup();
        }

        [HttpGet, Route("loadresult"), CostsActionLogging(CostsActionLoggablePolicy.None)]
        public ЗагрузкаЗакупокJobReport GetLoadResult(string job)
        {
            string session = GetImportSession();
            try
            {
                return pool.GetLoadResult(job, session);
            }
            catch (JobNotFoundException)
            {
                // The same handling for load polling, with the failure placed in CompletedResult.
                return new ЗагрузкаЗакупокJobReport
                {
                    JobId = job,
                    CompletedResult = new ЗакупкиImportSaveResult
                    {
                        Failed = true,
                        FailedReason = "Задача отменена"
                    }
                };
            }
        }

        [HttpPost, Route("search")]
        public ПоискЗакупокResult StartЗакупкаSearch(ЗакупкаSearchParams pars)
        {
            string session = GetImportSession();
            return pool.StartЗакупкаSearch(pars, session);
        }

        [HttpPost, Route("load")]
        public ЗагрузкаЗакупокJobReport StartЗакупкаLoad(ЗакупкаLoadParams pars)
        {
            string session = GetImportSession();
            // A load also carries the requesting security user, which is passed to the pool with
            // the import GUIDs, parts, grid filter and WithLkInfo flag.
            var secUser = GetRequestSecurityUser();
            return pool.StartЗакупкаLoad(pars.JobId, session, pars.ImportGuids, pars.PartsToImport, pars.GridFilter, secUser, pars.WithLkInfo);
        }

        [HttpPost, Route("MergeContractPerformance")]
        public void MergeContractPerformance(Исполнение223MergeParams pars)
        {
            string session = GetImportSession();
            pool.MergeContractPerformance(pars.JobId, session, pars.ContractRegNum, pars.Исполнения);
        }

        [HttpPost, Route("MergeContractSupplier")]
        public void MergeContractSupplier(Поставщик223MergeParams pars)
        {
            string session = GetImportSession();
            pool.MergeContractSupplier(pars.JobId, session, pars.ContractRegNum, pars.Контракт);
        }

        [HttpPost, Route("AddImportErrors")]
        public void AddImportErrors(ИмпортКонтракта223Params pars)
        {
            string session = GetImportSession();
            pool.AddImportErrors(pars.JobId, session, pars.ErrorInfos);
        }

        private string GetImportSession()
        {
            // A whitespace-only session id is refused like a missing one. The failure is logged
            // before the throw, so every endpoint that needs a session fails the same way.
            string session = GetSessionId();
            if (String.IsNullOrWhiteSpace(session))
            {
                logger.Error("Не найдена sessionId");
                throw new Exception("no session");
            }
            return session;
        }
    }
}
