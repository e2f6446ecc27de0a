/*
 * Imports a procurement plan-schedule by first storing the reference data it refers to. Import
 * opens a unit of work and a transaction and passes КБК, articles, the approver and trade
 * organizers from the plan to the entity importer facade. It then checks the user's right to
 * update plans and commits. After that it stamps every position and special purchase with the
 * version approval date and returns the same plan object.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Security;
using Costs.Domain.Справочники;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers.Adapters
{
    public class ПланГрафикЗакупокImportRepositoryAdapter 
    {
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ICostsSecurityManager costsSecurityManager;
        private readonly IEntityImporterFacade entityImporterFacade;

        public ПланГрафикЗакупокImportRepositoryAdapter(IUnitOfWorkFactory uowFactory, ICostsSecurityManager costsSecurityManager,
            IEntityImporterFacade entityImporterFacade)
        {
            this.uowFactory = uowFactory;
            this.costsSecurityManager = costsSecurityManager;
            this.entityImporterFacade = entityImporterFacade;
        }

        public ПланГрафикЗакупок Import(ПланГрафикЗакупок пг, ISecurityUser user)
        {
            using (var uow = uowFactory.Create())
            {
                using (var transaction = uow.BeginTransaction())
                {
                    // These steps run in this order inside one transaction. Commit is reached only
                    // if none of them, and not the permission check, throws.
                    SaveRelatedКБК(пг, uow);
                    SaveRelatedСтатьи(пг, uow);
                    SaveRelatedОтветственныеЛица(пг, user, uow);
                    SaveRelatedОрганизаторыТоргов(пг, uow);
                    costsSecurityManager.CheckUpdate<ПланГрафикЗакупок>(user);

                    transaction.Commit();
                }
            }
            // Each position carries the date of the EIS version it was read from: "Создать из ПГ" offers dated positions only.
            foreach (var позиция in пг.Позиции)
                (позиция.ИнформацияОбИзменении ??= new ИнформацияОбИзмененииПпг()).ДатаИзмененияППГ = пг.ДатаУтвержденияВерсии;
            // Special purchases get the same stamping. On both lists the stamping happens after
            // the unit of work is disposed, so it changes only the in-memory plan that is
            // returned.
            foreach (var закупка in пг.ОсобыеЗакупки)
                (закупка.ИнформацияОбИзменении ??= new ИнформацияОбИзмененииПпг()).ДатаИзмененияППГ = пг.ДатаУтвержденияВерсии;

            return пг;
        }

        private void SaveRelatedОрганизаторыТоргов(ПланГрафикЗакупок планГрафик, IUnitOfWork uow)
        {
            // Organizers come from three places: each position's organizer, each position's
            // authorized centralized-purchase organization, and each special purchase's authorized
            // organization. Nulls are dropped, and the sequence is passed lazily without ToList.
            var организаторыТорговFromПозиция = планГрафик.Позиции.Select(x => x.ОрганизаторТоргов);
            var УполномоченнаяОрганизацияЦентрализованнойЗакупкиFromПозиция = планГрафик.Позиции.Select(x => x.УполномоченнаяОрганизацияЦентрализованнойЗакупки);
            var организаторыТорговFromОсобаяЗакупка = планГрафик.ОсобыеЗакупки.Select(x => x.УполномоченнаяОрганизацияЦентрализованнойЗакупки);
            var организаторы = организаторыТорговFromПозиция
                .Concat(УполномоченнаяОрганизацияЦентрализованнойЗакупкиFromПозиция)
                .Concat(организаторыТорговFromОсобаяЗакупка).Where(x=>x!=null);
            entityImporterFacade.UpdateОрганизаторыТоргов(uow, организаторы);
        }

        private void SaveRelatedОтветственныеЛица(ПланГрафикЗакупок пг, ISecurityUser user, IUnitOfWork uow)
        {
            // Only the plan's approver is imported as a responsible person, wrapped in a
            // one-element array.
            entityImporterFacade.UpdateОтветственныеЛица(uow, new[] { пг.Утвердил }, costsSecurityManager, user);
        }

        private void SaveRelatedКБК(ПланГрафикЗакупок пг, IUnitOfWork uow)
        {
            // КБК are gathered from the payment plans of special purchases and then positions,
            // nulls are removed, and the result is materialized before the facade call.
            var кбк = пг.ОсобыеЗакупки.WithEnumerable().SelectMany(x => x.ПланыОплаты).Select(x => x.КБК)
                .Concat(пг.Позиции.WithEnumerable().SelectMany(x => x.ПланыОплаты).Select(x => x.КБК)).Where(x => x != null);
            entityImporterFacade.UpdateКБК(uow, кбк.ToList());
        }

        private void SaveRelatedСтатьи(ПланГрафикЗакупок пг, IUnitOfWork uow)
        {
            var СтатьиОсобых = пг.ОсобыеЗакупки.WithEnumerable().SelectMany(x => x.ПланыОплаты).Select(x => x.Статья);
            var Статьи = пг.Позиции.WithEnumerable().SelectMany(x => x.ПланыОплаты).Select(x => x.Статья);

            // Only the articles referenced directly by payment plans are passed; UpdateСтатьи adds
            // their parent articles itself.
            entityImporterFacade.UpdateСтатьи(uow, СтатьиОсобых.Concat(Статьи).Where(x=>x!=null).ToList());
        }
    }
}
