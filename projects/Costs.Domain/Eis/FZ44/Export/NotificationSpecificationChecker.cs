/*
 * Decides which specification-name change flags accompany a contract change. It asks the check
 * service only when the change info carries condition changes, and returns null both when there
 * are none and when the check reports an exception.
 */
using Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта;
using Costs.Domain.Контракты;
using System.Collections.Generic;

namespace Costs.Eis.FZ44.Export
{
    public class NotificationSpecificationChecker : INotificationSpecificationChecker
    {
        private readonly IПроверкаИзмененияИменСпецификацийService specificationCheckService;

        public NotificationSpecificationChecker(
            IПроверкаИзмененияИменСпецификацийService specificationCheckService)
        {
            this.specificationCheckService = specificationCheckService;
        }
        public List<ПризнакИзменения> CheckNotificationSpecificationNames(
            Контракт контракт,
            ИнформацияОбИзмененииКонтракта информацияОбИзменении)
        {
            if (информацияОбИзменении?.ИзменениеУсловий == null)
            {
                return null;
            }

            var check = specificationCheckService.ПроверитьИменаСпецификацийКонтракта(контракт);
            // A failed check yields null, the same result as having no condition changes, so
            // callers cannot tell the two cases apart.
            return check.Exception == null
                ? check.ПризнакиИзменения
                : null;
        }
    }
}
