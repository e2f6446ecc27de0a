/*
 * Declares a check of notification specification names for a Контракт and its change information,
 * returning ПризнакИзменения values.
 */
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Eis.FZ44.Export
{
    public interface INotificationSpecificationChecker
    {
        List<ПризнакИзменения> CheckNotificationSpecificationNames(Контракт контракт, ИнформацияОбИзмененииКонтракта информацияОбИзменении);
    }
}
