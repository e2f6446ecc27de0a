/*
 * Async data access for ДоляРосТоваров, with every call running through a caller-supplied
 * IUnitOfWork. Specification rows and Закупка rows are queried with the shared filter. Delivery
 * rows are looked up by specification GUID strings, and notice specification rows by long ids, so
 * these calls take keys rather than the filter. The two СохранитьНацРежимВСпецификациях overloads
 * write back one row kind or the other.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices.ДоляРосТоваров.Db
{
    interface IДоляРоссийскихТоваровRepository
    {
        Task<ICollection<ДоляРосТоваровСпецификацияКонтрактаRow>> GetСпецификацияRowsAsync(IUnitOfWork uow, ДоляРоссийскихТоваровQueryFilter filter);
        Task<ICollection<ДоляРосТоваровОбъемПоставкиRow>> GetПоставкаRowsAsync(IUnitOfWork uow, IEnumerable<string> спецификацияGuids);
        Task<ICollection<ДоляРосТоваровСпецификацияИзвRow>> GetСпецификацияИзвRowsAsync(IUnitOfWork uow, IEnumerable<long> sids);
        Task<ICollection<ЗакупкаRow>> GetЗакупкаRowsAsync(IUnitOfWork uow, ДоляРоссийскихТоваровQueryFilter filter);
        Task СохранитьНацРежимВСпецификациях(IUnitOfWork uow, IReadOnlyCollection<ДоляРосТоваровСпецификацияИзвRow> доляРосТоваровСпецификацияИзвRows);
        Task СохранитьНацРежимВСпецификациях(IUnitOfWork uow, IReadOnlyCollection<ДоляРосТоваровСпецификацияКонтрактаRow> доляРосТоваровСпецификацияКонтрактаRows);
    }
}
