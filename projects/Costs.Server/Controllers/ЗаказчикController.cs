/*
 * An entity controller for Заказчик records that adds two rules to the generic base, using the
 * unit of work held by the base in both. Before a customer is deleted, its empty tender plans and
 * its SMP reports of both kinds are deleted and the unit of work is flushed. Before an add or an
 * update, a license may limit customers to a list of allowed INN and KPP pairs.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Validators;
using Mirivex;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Security;
using Costs.Server.Core.BackendServices;
using Costs.Licensing;
using System.Linq;
using System.Collections.Generic;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/заказчик")]
	public class ЗаказчикController : EntityController<Заказчик>
	{
		private readonly ITenderPlan20Repository tenderPlan20Repository;
		private readonly IОтчетСМПRepository отчетСМПRepository;
        private readonly IОтчетСМП223Repository отчетСМП223Repository;
        private readonly ILicenseGuardService _licenseGuardService;
		
		public ЗаказчикController(IUnitOfWorkFactory uowFactory, IЗаказчикRepository repository, ITenderPlan20Repository tenderPlan20Repository, IОтчетСМПRepository отчетСМПRepository, IОтчетСМП223Repository отчетСМП223Repository, ILicenseGuardService licenseGuardService, ILog log)
            : base(uowFactory, repository, new ЗаказчикValidator(repository), log)
		{
			this.tenderPlan20Repository = tenderPlan20Repository;
			this.отчетСМПRepository = отчетСМПRepository;
            this.отчетСМП223Repository = отчетСМП223Repository;
            _licenseGuardService = licenseGuardService;
        }
		
		protected override void BeforeDelete(int id)
		{
			// Runs in the base's delete path before the customer itself is removed, so the records
			// that depend on it are deleted and flushed first.
			RemoveEmptyDependentTenders(id);
            RemoveОтчетыСмп(id);
            RemoveОтчетыСмп223(id);
			uow.Flush();
		}

	    private void RemoveОтчетыСмп(int заказчикId)
	    {
            RemoveОтчетыСмп(отчетСМПRepository, отчетСМПRepository.GetОтчетыСмпByЗаказчик(uow, заказчикId));
	    }

	    private void RemoveОтчетыСмп223(int заказчикId)
	    {
	        RemoveОтчетыСмп(отчетСМП223Repository, отчетСМП223Repository.GetОтчетыСмпByЗаказчик(uow, заказчикId));
	    }

	    /// <summary>
	    /// Loads each id and deletes the entity; an id whose entity no longer exists is skipped.
	    /// Both report kinds share this through IRepository&lt;T&gt;.
	    /// </summary>
	    private void RemoveОтчетыСмп<T>(IRepository<T> repository, IList<int> smpIds) where T : class, IEntity
        {
            foreach (var smpId in smpIds)
            {
                var smp = repository.Get(uow, smpId);
                if (smp != null)
                {
                    repository.Delete(uow, smp);
                }
            }
        }
		
		private void RemoveEmptyDependentTenders(int id)
		{
			var заказчик = EntityRepositoryWrapper.Get(uow, id);
			var tenders20 = tenderPlan20Repository.GetByЗаказчик(uow, заказчик);
			{
				// Only tender plans for which IsEmpty is true are deleted; the others are kept.
				// ToList copies the matches before the deletes run.
				tenders20.Where(x => x.IsEmpty()).ToList().ForEach(x => tenderPlan20Repository.Delete(uow, x));
				uow.Flush();
			}
		}

        protected override void BeforeAdd(Заказчик entity)
        {
            ValidateОграничениеПоСпискуРазрешенныхЗаказчиков("При превышении количества разрешенных заказчиков добавить запись невозможно.", entity);
        }

        protected override void BeforeUpdate(Заказчик entity)
        {
            ValidateОграничениеПоСпискуРазрешенныхЗаказчиков("При превышении количества разрешенных заказчиков изменить запись невозможно.", entity);
        }

        private void ValidateОграничениеПоСпискуРазрешенныхЗаказчиков(string warning, Заказчик entity)
        {
            License license = _licenseGuardService.GetGuard().LicenseInfo.License;
            // With no license, or with the restriction turned off, any customer is accepted.
            if (license == null || !license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled)
            {
                return;
            }
            // Both INN and KPP must match one list entry exactly. A customer with an allowed INN
            // but a different KPP is refused with a SecurityException.
            var exists = license.СписокРазрешенныхЗаказчиков.Any(x => x.Inn == entity.ИНН && x.Kpp == entity.КПП);
            if (!exists)
            {
                throw new SecurityException(warning);
            }
        }
	}
}
