/*
 * Handles the import of a 223 procurement plan within one new unit of work and one transaction.
 * The КБК codes and articles referenced by every payment plan of every plan position are
 * collected, with null references skipped, and passed to the importer facade. The update
 * permission is checked only after those two facade calls but before Commit, so a failed check
 * leaves the transaction uncommitted. The same plan object that was passed in is returned.
 */
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.Server.Security;
using Costs.Domain.Security;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using System.Collections.Generic;

namespace Costs.Server.Controllers.Adapters
{
    public class ПланЗакупок223ImportRepositoryAdapter
    {
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ICostsSecurityManager costsSecurityManager;
        private readonly IEntityImporterFacade entityImporterFacade;

        public ПланЗакупок223ImportRepositoryAdapter(IUnitOfWorkFactory uowFactory, ICostsSecurityManager costsSecurityManager, IEntityImporterFacade entityImporterFacade)
        {
            this.uowFactory = uowFactory;
            this.costsSecurityManager = costsSecurityManager;
            this.entityImporterFacade = entityImporterFacade;
        }

        public ПланЗакупок223 Import(ПланЗакупок223 пг, ISecurityUser user)
        {
            using (IUnitOfWork uow = uowFactory.Create())
            {
                using (IGenericTransaction tran = uow.BeginTransaction())
                {
                    SaveRelatedКБК(пг, uow);

                    SaveRelatedСтатьи(пг, uow);

                    costsSecurityManager.CheckUpdate<ПланЗакупок223>(user);

                    tran.Commit();
                }
            }

            // The plan itself is not saved here; only its referenced КБК and articles were passed
            // to the facade.
            return пг;
        }

        private void SaveRelatedКБК(ПланЗакупок223 пг, IUnitOfWork uow)
        {
            // Positions without payment plans add nothing, null КБК are dropped, and duplicates
            // are passed on as found, for the facade to handle.
            List<КБК> кБКs = пг.Позиции
                .WithEnumerable()
                .SelectMany(x => x.ПланыОплат.WithEnumerable())
                .Select(x => x.КБК)
                .Where(x => x != null)
                .ToList();

            entityImporterFacade.UpdateКБК(uow, кБКs);
        }

        private void SaveRelatedСтатьи(ПланЗакупок223 пг, IUnitOfWork uow)
        {
            List<Статья> статьи = пг.Позиции
                .WithEnumerable()
                .SelectMany(x => x.ПланыОплат.WithEnumerable())
                .Select(x => x.Статья)
                .Where(x => x != null)
                .ToList();

            entityImporterFacade.UpdateСтатьи(uow, статьи);
        }
    }
}
