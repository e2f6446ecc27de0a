/*
 * Copies a customer's ПланГрафикЗакупок from the previous year into a given year, and answers
 * whether a plan already exists for a year and customer. Convert opens one unit of work and one
 * read-write transaction. GetUpdater loads the source plan and wraps it in
 * КопированиеПГНаНовыйГод, whose Update builds the new plan. SaveNewПланГрафик first checks update
 * rights. It then removes every stored plan for the new plan's year and customer, saves the
 * positions and adds the plan. A single Commit then closes the whole sequence. Failures surface as
 * plain Exception objects that carry a message.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ПГ20;
using Costs.Server.BackendServices.ПГ;
using Costs.Server.Security;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/PgToNewYearConverter")]
    public class PgToNewYearConverterController : CostsControllerBase
    {
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ITenderPlan20Repository планГрафикЗакупокRepository;
        private readonly ICostsSecurityManager costsSecurityManager;

        public PgToNewYearConverterController(IUnitOfWorkFactory uowFactory, 
            ITenderPlan20Repository планГрафикЗакупокRepository,
            ICostsSecurityManager costsSecurityManager)
        {
            this.uowFactory = uowFactory;
            this.планГрафикЗакупокRepository = планГрафикЗакупокRepository;
            this.costsSecurityManager = costsSecurityManager;
        }

        [HttpPost]
        [Route("Convert")]
        public ConvertResultDto Convert(int customerId, int toYear)
        {
            // The source year is always the one just before the target, so toYear = 101 reads the
            // plan stored for year 100.
            int fromYear = toYear - 1;

            using (var uow = uowFactory.Create())
            {
                // The load, the deletes and the inserts all share this transaction, and Commit is
                // reached only if none of them threw.
                using (var transaction = uow.BeginTransaction(TransactionMode.ReadWrite))
                {                    
                    var validationResult = new Mirivex.Clr.Standard.ValidationResult();
                    var updater = GetUpdater(fromYear, customerId, uow);
                    ПланГрафикЗакупок updated = null;
                    try
                    {
                        // Only NotSupportedException is converted here, into a plain Exception
                        // with the same message; any other exception propagates unchanged. Because
                        // Throw never returns, a null result never reaches SaveNewПланГрафик on
                        // this path.
                        updated = updater.Update();
                    }
                    catch (NotSupportedException e)
                    {
                        Throw(e.Message);
                    }

                    SaveNewПланГрафик(uow, updated);

                    transaction.Commit();

                    return new ConvertResultDto { ValidationResult = validationResult, ПланГрафикId = updated?.Id };
                }
            }
        }

        /// <summary>
        /// Looks up the plan for fromYear and customerId inside the caller's unit of work. A
        /// missing plan raises an exception, so КопированиеПГНаНовыйГод is only ever constructed
        /// with a found plan.
        /// </summary>
        private КопированиеПГНаНовыйГод GetUpdater(int fromYear, int customerId, IUnitOfWork uow)
        {
            var planGrafik = планГрафикЗакупокRepository.Get(fromYear, customerId, uow);
            if (planGrafik == null)
            {
                Throw($"Не удалось найти план-график на {fromYear} год");
            }
            return new КопированиеПГНаНовыйГод(planGrafik);
        }

        /// <summary>
        /// Rights are checked before anything is deleted, so an unauthorised user changes nothing.
        /// The year and customer come from the updated plan itself, not from the request. All plans
        /// that GetList returns for that pair are deleted, and then the positions and the plan are
        /// written in that order.
        /// </summary>
        private void SaveNewПланГрафик(IUnitOfWork uow, ПланГрафикЗакупок планГрафик)
        {
            costsSecurityManager.CheckUpdate<ПланГрафикЗакупок>(this.GetRequestSecurityUser());
            var year = планГрафик.Год;
            var customer = планГрафик.Заказчик;
            var all = планГрафикЗакупокRepository.GetList(планГрафик.Год, customer.Id, uow);

            foreach (var p in all)
            {
                планГрафикЗакупокRepository.Delete(uow, p);
            }

            foreach (var position in планГрафик.Позиции)
            {
                uow.SaveOrUpdate(position);
            }

            планГрафикЗакупокRepository.Add(uow, планГрафик);
        }

        /// <summary>
        /// Always throws, so no statement after a call to it runs. Callers use it to turn a message
        /// into a plain Exception.
        /// </summary>
        private void Throw(string message)
        {
            throw new Exception(message);            
        }


        /// <summary>
        /// Runs in a read-only transaction and does no rights check. The result comes straight from
        /// the repository lookup by year and customer.
        /// </summary>
        [HttpGet]
        [Route("Exists")]
        public bool Exists(int customerId, int year)
        {
            using (var uow = uowFactory.Create())
            {
                using (uow.BeginTransaction(TransactionMode.ReadOnly))
                {
                    return планГрафикЗакупокRepository.Exists(year, customerId, uow);
                }
            }
        }
    }
}
