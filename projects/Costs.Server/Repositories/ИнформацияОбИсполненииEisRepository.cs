/*
 * Reads and upserts ИнформацияОбИсполненииEis records keyed by ИнформацияОбИсполненииId. Each call
 * opens its own unit of work, takes the NHibernate session from it, runs inside a transaction and
 * commits before leaving. Save looks the record up first: a missing record is saved as given,
 * while an existing one only gets LoadId and ЗакупкаId copied onto it. Both methods log before and
 * after the database work.
 */
using Costs.Domain;
using NHibernate.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;
using System.Linq;

namespace Costs.Server.Repositories
{
    public class ИнформацияОбИсполненииEisRepository : IИнформацияОбИсполненииEisRepository
    {
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ILog log;

        public ИнформацияОбИсполненииEisRepository(IUnitOfWorkFactory uowFactory, ILog log)
        {
            this.uowFactory = uowFactory;
            this.log = log;
        }

        public ИнформацияОбИсполненииEis Get(int информацияОбИсполненииId)
        {
            log.Info($"Получение данных из бд. Id информации об исполнении {информацияОбИсполненииId}");
            // The cast to NHUnitOfWork throws InvalidCastException if the factory returns any
            // other unit of work; the usings dispose transaction, session and unit of work in
            // reverse order.
            using (IUnitOfWork uow = uowFactory.Create())
            using (NHibernate.ISession session = ((NHUnitOfWork)uow).Session)
            using (IGenericTransaction tr = uow.BeginTransaction())
            {
                // FirstOrDefault yields null when no row has this id, and that null is returned to
                // the caller.
                var entity = session.Query<ИнформацияОбИсполненииEis>().FirstOrDefault(x => x.ИнформацияОбИсполненииId == информацияОбИсполненииId);
                tr.Commit();
                return entity;
            }
        }

        public void Save(ИнформацияОбИсполненииEis model)
        {
            log.Info($"Попытка сохранение данных из бд. LoadId: {model.LoadId} ЗакупкаId: {model.ЗакупкаId} ИсполнениеId: {model.ИнформацияОбИсполненииId}");
            using (IUnitOfWork uow = uowFactory.Create())
            using (NHibernate.ISession session = ((NHUnitOfWork)uow).Session)
            using (IGenericTransaction tr = uow.BeginTransaction())
            {
                // The lookup matches on the model's id, not on the model instance, so a detached
                // model with an existing id takes the update branch.
                var entity = session.Query<ИнформацияОбИсполненииEis>().FirstOrDefault(x => x.ИнформацияОбИсполненииId == model.ИнформацияОбИсполненииId);
                if (entity == null)
                {
                    session.Save(model);
                    log.Info($"Записан впервые LoadId: {model.LoadId} ЗакупкаId: {model.ЗакупкаId} ИсполнениеId: {model.ИнформацияОбИсполненииId}");
                }
                else
                {
                    // Only these two properties are copied; any other values on the passed model
                    // are not written to the stored record.
                    entity.LoadId = model.LoadId;
                    entity.ЗакупкаId = model.ЗакупкаId;
                    session.Save(entity);
                    log.Info($"обновлен LoadId: {model.LoadId} ЗакупкаId: {model.ЗакупкаId} ИсполнениеId: {model.ИнформацияОбИсполненииId}");
                }
                tr.Commit();
            }
        }
    }
}
