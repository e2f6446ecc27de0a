/*
 * Imports direct-purchase contracts uploaded from a file. Each posted purchase is stamped with one
 * shared UTC time and a modification source, then handed to an import adapter that is built once
 * in the constructor. The adapter is given a supplier comparer defined here, which matches names
 * after trimming and ignoring case. Any exception during stamping or import is caught and returned
 * as a failed result, not raised to the client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Timers;
using System.Web.Http;
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Server.Controllers.Adapters;
using Costs.Server.BackendServices;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.NetUtils;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/ПрямыеДоговорыImportFromFile")]
	public class ПрямыеДоговорыImportFromFileController : CostsControllerBase
    {
        private readonly ИзвещенияИКонтрактыImportRepositoryAdapter _извещенияИКонтрактыImportRepositoryAdapter;
        private readonly ICostsSecurityManager _costsSecurityManager;
        private readonly IRepository<Поставщик> поставщикRepository;
        private IUnitOfWorkFactory uowFactory;

        public ПрямыеДоговорыImportFromFileController(IUnitOfWorkFactory uowFactory, IEntityImporterFacade entityImporterFacade, ICostsSecurityManager costsSecurityManager, IЗакупкаRepository закупкаRepository, IRepository<Поставщик> поставщикRepository, IЗаказчикRepository заказчикRepository, IПлатежныеРеквизитыЗаказчикаFillService платежныеРеквизитыЗаказчикаFillService, ILog log)
        {
            this.uowFactory = uowFactory;
            // The comparer wraps ПоставщикComparer, so suppliers whose names differ only by case
            // or surrounding whitespace count as equal.
            _извещенияИКонтрактыImportRepositoryAdapter = new ИзвещенияИКонтрактыImportRepositoryAdapter(
                costsSecurityManager,
                entityImporterFacade,
                null, // заглушка для ЛС
                закупкаRepository,
                поставщикRepository,
                заказчикRepository,
                платежныеРеквизитыЗаказчикаFillService,
                log,
                new MirivexLambdaEqualityComparer<Поставщик>(ПоставщикComparer));
            
            _costsSecurityManager = costsSecurityManager;

            this.поставщикRepository = поставщикRepository;
        }

        /// <summary>
        /// Two nulls are equal, and a null is never equal to a supplier. Otherwise names are
        /// compared trimmed and case-insensitively, so "Abc " equals "ABC".
        /// </summary>
        private bool ПоставщикComparer(Поставщик left, Поставщик right)
        {
            if (left == null && right == null)
            {
                return true;
            }

            if (left == null || right == null)
            {
                return false;
            }

            return string.Equals(left.Наименование.With(x => x.Trim()), right.Наименование.With(x => x.Trim()), StringComparison.InvariantCultureIgnoreCase);
        }

        [HttpPost, Route("directPurchases")]
		public ЗагрузкаПрямыхДоговоровResult ЗагрузкаПрямыхДоговоров(IList<Закупка> закупки)
        {
            try
            {
                // One timestamp is taken for the whole batch, so every purchase gets the same
                // modification time.
                var now = DateTime.UtcNow;
                // The security user is read before the unit of work is opened and is passed to the
                // adapter together with the purchases.
                var requestSecurityUser = GetRequestSecurityUser();

                // This method begins and commits no transaction; the unit of work is only created,
                // and then disposed after the import.
                using (var uow = uowFactory.Create())
                {
                    // Times and the source are stamped before import, so the importer sees them
                    // already set.
                    закупки.ToList().ForEach(x => x.UpdateEntityTime(now, ModificationSource.ЗагрузкаПрямыхДоговоров));
                    _извещенияИКонтрактыImportRepositoryAdapter.Import(uow, закупки, requestSecurityUser);
                   
                }
                // Success is signalled by a result whose Failed flag is left at its default.
                return new ЗагрузкаПрямыхДоговоровResult();
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the stack trace and any inner exceptions, so the client
                // receives the full exception text.
                return new ЗагрузкаПрямыхДоговоровResult { Failed = true, FailedReason = ex.ToString() };
            }
        }
	}
}
