/*
 * Input for ПроверкаАктуальностиСидов: one РеестровыйНомер and the СпецификацияЗакупки items to
 * check for it.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения
{
    public class ПроверкаАктуальностиСидовСпецификацийИзвещенияArgs
    {
        public string РеестровыйНомер { get; set; }
        public IEnumerable<СпецификацияЗакупки> Спецификации { get; set; }
    }
}
