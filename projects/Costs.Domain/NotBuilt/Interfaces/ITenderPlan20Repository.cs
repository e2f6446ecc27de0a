/*
 * Query contract for ПланГрафикЗакупок plans and their nested ПозицияПланаГрафикаЗакупок and
 * ОсобаяЗакупкаПланаГрафикаЗакупок entries. Plans are found by year and customer id, by the shared
 * analytics filter, or by customer entity. Positions and special purchases are found by id, by
 * registry number string or by ППГFilter. Lookups by id and by filter return a Tuple that pairs
 * each item with its plan, so callers get the owning plan alongside the item. Every method runs in
 * the caller's IUnitOfWork.
 */
using System.Collections.Generic;
using System;
using Costs.Domain.ПГ20;
using Mirivex.Domain;
using JetBrains.Annotations;
using Costs.ClientApi.ServerInteraction.Services;

namespace Costs.Domain.Interfaces
{
    public interface ITenderPlan20Repository : IRepository<ПланГрафикЗакупок>
    {
        IList<ПланГрафикЗакупок> Get(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow);

        IList<ПланГрафикЗакупок> GetСПланамиОплатЗаУказанныйГод(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow);

        /// <summary>
        /// Takes the customer as an int id, while GetIds below takes it as a registry number
        /// string.
        /// </summary>
        ПланГрафикЗакупок Get(int год, int заказчик, IUnitOfWork uow);

        IList<ПланГрафикЗакупок> GetList(int год, int заказчик, IUnitOfWork uow);

        /// <param name="заказчикId">идентификатор организации-заказчика</param>
        /// <param name="год">год планирования</param>
        /// <param name="uow">единица работы с базой данных</param>
        /// <returns>идентификатор документа плана</returns>
        int? GetId(int год, int заказчикId, IUnitOfWork uow);

        /// <param name="uow">единица работы с базой данных</param>
        /// <param name="заказчикRegNum">идентификатор организации-заказчика</param>
        /// <param name="год">год планирования</param>
        /// <returns>список идентификаторов документа плана</returns>
        IList<int?> GetIds(int год, string заказчикRegNum, IUnitOfWork uow);
        bool Exists(int год, int заказчик, IUnitOfWork uow);

        IEnumerable<ПланГрафикЗакупок> GetByЗаказчик(IUnitOfWork uow, Заказчик entity);

        /// <summary>
        /// Item1 of the returned Tuple is the plan and Item2 is the position, per the generic
        /// arguments.
        /// </summary>
        Tuple<ПланГрафикЗакупок, ПозицияПланаГрафикаЗакупок> GetПпг(IUnitOfWork uow, int idПпг);
        ПозицияПланаГрафикаЗакупок GetПпгПоРеестровомуНомеру(IUnitOfWork uow, string реестровыйНомерПпг);

        Tuple<ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок> GetОзпг(IUnitOfWork uow, int idozpg);
        ОсобаяЗакупкаПланаГрафикаЗакупок GetОппгПоРеестровомуНомеру(IUnitOfWork uow, string реестровыйНомерПпг);

        IList<Tuple<ПланГрафикЗакупок, ПозицияПланаГрафикаЗакупок>> FindПозиции(IUnitOfWork uow, ППГFilter filter);
        IList<Tuple<ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок>> FindОсобыеЗакупки(IUnitOfWork uow, ППГFilter filter);

        /// <summary>
        /// This overload is keyed by a registry number string, and unlike the filter overload it
        /// returns positions without their plans.
        /// </summary>
        IList<ПозицияПланаГрафикаЗакупок> FindПозиции(IUnitOfWork uow, string ппгRegNum);
    }
}
