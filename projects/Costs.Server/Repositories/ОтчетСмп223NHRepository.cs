/*
 * Queries 223-FZ SME reports by customer through NHibernate LINQ inside the caller's unit of work,
 * returning either one report entity or just report ids.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.Repositories
{
    /// <summary>
    /// Storage of the yearly SME purchase reports under 223-FZ: one report per customer and year.
    /// </summary>
    public class ОтчетСмп223NHRepository : NHRepository<ОтчетСМП223>, IОтчетСМП223Repository
    {
        public ОтчетСМП223 Get(IUnitOfWork uow, Заказчик заказчик, int год)
        {
            // ToList loads every match before FirstOrDefault picks one, so duplicates for a year
            // are all fetched; no match gives null.
            return NHQuery.Query<ОтчетСМП223>(uow)
                .Where(x => x.Заказчик == заказчик && x.Год == год)
                .ToList()
                .FirstOrDefault();
        }

        public IList<int> GetОтчетыСмпByЗаказчик(IUnitOfWork uow, int заказчикId)
        {
            return NHQuery.Query<ОтчетСМП223>(uow)
                .Where(x => x.Заказчик.Id == заказчикId)
                .Select(x => x.Id)
                .ToList();
        }
    }
}
