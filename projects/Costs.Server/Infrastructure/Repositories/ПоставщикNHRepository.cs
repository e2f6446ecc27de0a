/*
 * Reports where a Поставщик is still referenced: each Закупка whose joined
 * ИнформацияОЕдиничнойЗаявке names the entity as Участник becomes one DependencyChain labelled
 * "Заявки".
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Models;
using NHibernate.Linq;
using NHibernate.Transform;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Excel;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Repositories
{
    public class ПоставщикNHRepository : NHRepository<Поставщик>
    {
        public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Поставщик entity)
        {
            // Alias variable that QueryOver reads only as an expression to name the joined
            // ИнформацияОЗаявках, so its null value is never used at run time.
            ИнформацияОЗаявках заявка = null;
            return NHQuery.GetSession(uow).QueryOver<Закупка>()
                .JoinQueryOver(x => x.ExplicitSpecifiedПроведениеЗакупки)
                .JoinQueryOver(x=>x.Заявки, () => заявка)
                .Where(x => x.ИнформацияОЕдиничнойЗаявке != null && 
                    x.ИнформацияОЕдиничнойЗаявке.Участник == entity)
                .TransformUsing(Transformers.PassThrough)
                .List<object[]>().Select(x => new DependencyChain("Заявки")
                .AddRange(x, this.OriginalTypeProvider, typeof(Закупка), typeof(ИнформацияОЗаявках)));
        }
    }
}
