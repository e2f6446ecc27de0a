/*
 * Service contract that loads and returns a Закупка list for a given Закон and Заказчик.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;
 using System.Collections.Generic;
 using Mirivex.Domain;

namespace Costs.Presentation.Forms.ЗагрузкаПрямыхДоговоров
{
    public interface IЗагрузкаПрямыхДоговоровService
    {
       IList<Закупка> Загрузить(Закон закон, Заказчик заказчик);
    }
}
