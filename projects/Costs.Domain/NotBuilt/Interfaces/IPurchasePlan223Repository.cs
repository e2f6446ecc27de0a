using System.Collections.Generic;
using Costs.Domain.ПЗ223;
using Mirivex.Domain;

namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Two Get overloads exist: one filters by АналитикаГодЗаказчикFilter, the other takes a year
    /// and a customer id directly.
    /// </summary>
    public interface IPurchasePlan223Repository : IRepository<ПланЗакупок223>
    {
        IList<ПланЗакупок223> Get(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow);

        IList<ПланЗакупок223> GetСПланамиОплатЗаУказанныйГод(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow);

        /// <summary>
        /// Single-result lookup by year and customer; GetList takes the same keys and returns a
        /// list, so more than one plan per key is allowed.
        /// </summary>
        ПланЗакупок223 Get(int год, int заказчик, IUnitOfWork uow);

        IList<ПланЗакупок223> GetList(int год, int заказчик, IUnitOfWork uow);

        /// <param name="заказчикId">идентификатор организации-заказчика</param>
        /// <param name="год">год планирования</param>
        /// <param name="uow">единица работы с базой данных</param>
        /// <returns>идентификатор документа плана</returns>
        int? GetId(int год, int заказчикId, IUnitOfWork uow);
        
        /// <param name="uow">единица работы с базой данных</param>
        /// <param name="заказчикId">идентификатор организации-заказчика</param>
        /// <param name="год">год планирования</param>
        /// <returns>список идентификаторов документа плана</returns>
        IList<int?> GetIds(int год, int заказчикId, IUnitOfWork uow);

        /// <summary>
        /// Возвращает идентификаторы утвержденных ПЗ по указанному заказчику
        /// </summary>
        /// <param name="uow">единица работы с базой данных</param>
        /// <param name="заказчикId">идентификатор организации-заказчика</param>
        /// <returns>список идентификаторов документа плана</returns>
        IList<int?> GetIds(int заказчикId, IUnitOfWork uow);

        /// <summary>
        /// Takes the same key as Get(int, int, IUnitOfWork), which allows checking for a plan
        /// without loading it.
        /// </summary>
        bool Exists(int год, int заказчик, IUnitOfWork uow);

        IEnumerable<ПланЗакупок223> GetByЗаказчик(IUnitOfWork uow, Заказчик entity);
    }
}
