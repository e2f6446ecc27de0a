/*
 * Declares Заказчик lookups: a list searched by inn, or a single one by regNum.
 */
using Costs.Domain;
using System.Collections.Generic;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IЗагрузкаОрганизаторТорговService
    {
        IList<Заказчик> Search(string inn);

        Заказчик SearchByRegNum(string regNum);
    }
}
