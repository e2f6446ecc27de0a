/*
 * Declares searching Заказчик records by inn, which returns a never-null list, or one record by
 * registry number, which may be null.
 */
using System.Collections.Generic;
using Costs.Domain;
using JetBrains.Annotations;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IЗагрузкаОрганизаторТорговService
    {
        [NotNull, Pure]
        IList<Заказчик> Search(string inn);

        [CanBeNull, Pure]
        Заказчик SearchByRegNum(string regNum);
    }
}
