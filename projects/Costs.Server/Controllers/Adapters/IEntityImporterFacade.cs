/*
 * Declares the import contract for reference entities. Each Update method takes the caller's
 * IUnitOfWork along with the incoming items, so the work runs inside a unit of work the caller
 * owns.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Security;
using Costs.Domain.Справочники;
using Costs.Server.Security;
using Mirivex.Domain;

namespace Costs.Server.Controllers.Adapters
{
    public interface IEntityImporterFacade
    {
        void UpdateОрганизаторыТоргов(IUnitOfWork uow, IEnumerable<ОрганизаторТоргов> организаторы);
        void UpdateКБК(IUnitOfWork uow, IEnumerable<КБК> кбкList);
        void UpdateСтатьи(IUnitOfWork uow, IEnumerable<Статья> статьи);
        /// <summary>
        /// This update also takes the security manager and the user, as do the updates for
        /// Поставщик and ОтветственноеЛицо, so per-user checks can be part of the update.
        /// </summary>
        void UpdateИсточникиФинансирования(IUnitOfWork uow, IEnumerable<ИсточникФинансирования> источникиФинансирования, ICostsSecurityManager costsSecurityManager, ISecurityUser user);
        /// <summary>
        /// The caller's comparer decides which incoming Поставщик entries count as equal.
        /// </summary>
        void UpdateПоставщики(IUnitOfWork uow, IEnumerable<Поставщик> источникиФинансирования, ICostsSecurityManager costsSecurityManager, ISecurityUser user, IEqualityComparer<Поставщик> поставщикComparer);
        void UpdateОтветственныеЛица(IUnitOfWork uow, IEnumerable<ОтветственноеЛицо> лица, ICostsSecurityManager costsSecurityManager, ISecurityUser user);
        void UpdateСпособыЗакупки(IUnitOfWork uow, IEnumerable<СпособЗакупки> способыЗакупки);
        bool ОтветственноеЛицоEquals(ОтветственноеЛицо left, ОтветственноеЛицо right);
    }
}
