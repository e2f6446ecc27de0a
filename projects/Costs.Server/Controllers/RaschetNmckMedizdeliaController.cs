/*
 * Exposes the НМЦК calculation for medical devices as a generic entity resource, with a validator
 * that accepts anything. Its only custom step runs before a save: each calculation row's registry
 * price list is replaced by one with no null entries, and the count and order of items are kept.
 */
namespace Costs.Server.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using Costs.Domain.РасчетНМЦК.МедИзделия;
    using Mirivex.Clr;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер расчета НМЦК мед. изделия.
    /// </summary>
    [RoutePrefix("api/RaschetNmckMedizdelia")]
    public class RaschetNmckMedizdeliaController : EntityController<РасчетНМЦКМедИзделия>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="uow">УоВ.</param>
        /// <param name="repository">Не обернутый в сервисный репозиторий репозиторий сущности.</param>
        /// <param name="log">Лог.</param>
        public RaschetNmckMedizdeliaController(IUnitOfWorkFactory uow, IRepository<РасчетНМЦКМедИзделия> repository, ILog log)
            : base(uow, repository, new DummyValidator<РасчетНМЦКМедИзделия>(), log)
        {
        }

        /// <summary>
        /// Подготавливает сущность к сохранению.
        /// </summary>
        /// <param name="entity">Сохраняемая сущность.</param>
        protected override void PrepareForSaving(РасчетНМЦКМедИзделия entity)
        {
            // Every row is normalized. entity.СтрокиРасчета itself is not checked for null.
            foreach (var row in entity.СтрокиРасчета)
            {
                // A missing list becomes empty, so the copy below and any later code always have a
                // list.
                if (row.РеестровыеЦены == null)
                {
                    row.РеестровыеЦены = new List<РеестроваяЦенаМедИзделия>();
                }

                // Copying to a List allows items to be replaced by index whatever collection type
                // the row held.
                var list = row.РеестровыеЦены.ToList();
                for (var i = 0; i < list.Count; i++)
                {
                    // A null slot gets an empty price object with ЦенаБезНдс null, keeping its
                    // position. For example, [a, null, b] becomes [a, new item, b].
                    if (list[i] == null)
                    {
                        list[i] = new РеестроваяЦенаМедИзделия { ЦенаБезНдс = null };
                    }
                }

                // The patched copy is written back; without this the replacements would be lost.
                row.РеестровыеЦены = list;
            }
        }
    }
}
