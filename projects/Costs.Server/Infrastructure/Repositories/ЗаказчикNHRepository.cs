/*
 * Repository for the Заказчик entity over NHibernate: it reattaches a changed customer to the unit
 * of work's session, and it gathers every record that still refers to a customer as labelled
 * dependency chains, for example Закупки, Лимиты or Пользователи.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Security;
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Repositories
{
    // ReSharper disable once UnusedType.Global
    /// <summary>
    ///     Репозиторий для <see cref="Заказчик" />
    /// </summary>
    public class ЗаказчикNHRepository : NHRepository<Заказчик>, IЗаказчикRepository
    {
        public void Update(IUnitOfWork uow, Заказчик заказчик)
        {
            // The entity is attached to the session that belongs to the given unit of work, so the
            // write happens when that session flushes.
            NHQuery.GetSession(uow).Update(заказчик);
        }

        /// <inheritdoc />
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Заказчик entity)
        {
            // Every ToList runs its query as soon as the method is called, while the
            // chain-building Select runs only when the caller enumerates the result. Plan-graphs
            // pass the IsEmpty check in memory, after they are loaded. Payment details match by Id
            // rather than by entity.
            return
                NHQuery.Query<Costs.Domain.Закупки.Закупка>(uow).Where(x => x.Заказчик == entity).ToList()
                    .Select(x => new DependencyChain("Закупки").Add(x, OriginalTypeProvider))
                .Concat(NHQuery.Query<Заказчик>(uow).Where(x => x.УполномоченныйОрган.Заказчик == entity).ToList()
                    .Select(x => new DependencyChain("Организация является уполномоченным органом для заказчиков").Add(x,
                        OriginalTypeProvider)))
                .Concat(NHQuery.Query<Costs.Domain.Лимиты.ЛимитРасходов>(uow).Where(x => x.Заказчик == entity).ToList()
                        .Select(x => new DependencyChain("Лимиты").Add(x, OriginalTypeProvider)))
                .Concat(NHQuery.Query<Costs.Domain.ПГ20.ПланГрафикЗакупок>(uow).Where(x => x.Заказчик == entity)
                    .ToList().Where(x => !x.IsEmpty())
                    .Select(x => new DependencyChain("Планы-графики закупок").Add(x, OriginalTypeProvider)))
                .Concat(NHQuery.Query<Costs.Domain.ПЗ223.ПланЗакупок223>(uow).Where(x => x.Заказчик == entity).ToList()
                        .Select(x => new DependencyChain("Планы закупок для 223-ФЗ").Add(x, OriginalTypeProvider)))
                .Concat(NHQuery.Query<SecurityUser>(uow).Where(x => x.Заказчики.Contains(entity)).ToList()
                    .Select(x => new DependencyChain("Пользователи").Add(x, OriginalTypeProvider)))
                .Concat(NHQuery.Query<ПлатежныеРеквизитыЗаказчика>(uow).Where(x => x.Заказчик.Id == entity.Id).ToList()
                    .Select(x => new DependencyChain("Платежные реквизиты заказчиков").Add(x, OriginalTypeProvider)))
                ;
        }
    }

}
