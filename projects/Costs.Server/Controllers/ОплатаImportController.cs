/*
 * Supports importing payments from Excel into purchases. A GET endpoint lists the contract of
 * every purchase that has one, each paired with its purchase id. The Save POST works in one unit
 * of work and transaction. It first updates КБК records from the imported items and checks that
 * the caller may update Закупка. It then passes the items and the unique-key settings to
 * ИмпортОплатИзExcelSaver and commits.
 */
using System.Linq;
using System.Web.Http;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.NetUtils;
using Costs.Server.Controllers.Adapters;
using Costs.Server.Security;
using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Domain;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ОплатаImport")]
    public class ОплатаImportController : CostsControllerBase
    {
        private readonly IЗакупкаRepository закупкаRepository;
        private readonly ICostsSecurityManager costsSecurityManager;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly IRepository<Статья> статьяRepository;
        private readonly IRepository<ИсточникФинансирования> источникФинансированияRepository;
        private readonly Infrastructure.Repositories.IКБКRepository кбкRepository;

        private readonly IEntityImporterFacade entityImporterFacade;

        public ОплатаImportController(IUnitOfWorkFactory uowFactory, IЗакупкаRepository закупкаRepository, ICostsSecurityManager costsSecurityManager, IRepository<Статья> статьяRepository, IRepository<ИсточникФинансирования> источникФинансированияRepository, Infrastructure.Repositories.IКБКRepository кбкRepository, IEntityImporterFacade entityImporterFacade)
        {
            this.uowFactory = uowFactory;
            this.закупкаRepository = закупкаRepository;
            this.costsSecurityManager = costsSecurityManager;
            this.статьяRepository = статьяRepository;
            this.источникФинансированияRepository = источникФинансированияRepository;
            this.кбкRepository = кбкRepository;
            this.entityImporterFacade = entityImporterFacade;
        }

        [HttpGet, Route("GetContractDtoList")]
        public IList<КонтрактDto> GetКонтрактDtoList()
        {
            using (var uow = uowFactory.Create())
            using (uow.BeginTransaction())
            {
                // Purchases without a contract are skipped, and the whole list is built by ToList
                // inside the transaction.
                return закупкаRepository.GetAll(uow)
                    .Where(x => x.Контракт != null)
                    .Select(x => new КонтрактDto(x.Контракт.SerializeAndDeserialize(), x.Id))
                    .ToList();
            }
        }

        [HttpPost, Route("Save")]
        public IList<ValidationResult> Save(ИмпортОплатИзExcelSaveServerParams @params)
        {
            var items = @params.Items;
            using (var uow = uowFactory.Create())
            using (var t = uow.BeginTransaction())
            {
                // КБК records referenced by the items are updated first, in the same transaction
                // as the save that follows.
                entityImporterFacade.UpdateКБК(uow, items.WithEnumerable()
                    .SelectWith(x => x.КБК));

                // The permission check comes after the КБК update but before any purchase is
                // written by the saver.
                costsSecurityManager.CheckUpdate<Закупка>(GetRequestSecurityUser());
                var saver = new ИмпортОплатИзExcelSaver(закупкаRepository);
                var results = saver.Save(uow, items, @params.UniqueKeySettingsDto.ToОплатаDtoUniqueKeySettings());
                // Commit is reached only if the КБК update, the security check and the save all
                // return normally. The saver's validation results are then returned to the client.
                t.Commit();
                return results;
            }
        }
    }
}
