/*
 * Runs report queries in the caller's IUnitOfWork. Specification rows are fetched by filter, and
 * delivery rows for given specification GUIDs are fetched either under that filter or, in the
 * Нарастающим variant, from a началоМесяца DateTime instead.
 */
using System;
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ
{
    public interface IЕжемесячныйОтчет223ФЗRepository
    {
        ICollection<ЕжемесячныйОтчет223ФЗСпецификацияRow> GetСпецификацияRows(IUnitOfWork uow, ЕжемесячныйОтчет223ФЗQueryFilter filter);

        ICollection<ЕжемесячныйОтчет223ФЗПоставкаRow> GetПоставкаRows(IUnitOfWork uow, IEnumerable<string> спецификацияGuids, ЕжемесячныйОтчет223ФЗQueryFilter filter);

        ICollection<ЕжемесячныйОтчет223ФЗПоставкаRow> GetПоставкаRowsНарастающим(IUnitOfWork uow, IEnumerable<string> спецификацияGuids, DateTime началоМесяца);
        
    }
}
