/*
 * Exposes the market-analysis НМЦК calculation as a generic entity resource, with a validator that
 * accepts anything. Before a save, each calculation row's registry price list is made non-null,
 * and null items in it are replaced by empty price objects in the same positions.
 */
namespace Costs.Server.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using Costs.Domain.РасчетНМЦК.АнализРынка;
    using Mirivex.Clr;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер расчета НМЦК анализ рынка.
    /// </summary>
    [RoutePrefix("api/RaschetnmckAr")]
    public class RaschetnmckArController : EntityController<РасчетНМЦКАнализРынка>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="uow">УоВ.</param>
        /// <param name="repository">Не обернутый в сервисный репозиторий репозиторий сущности.</param>
        /// <param name="log">Лог.</param>
        public RaschetnmckArController(IUnitOfWorkFactory uow, IRepository<РасчетНМЦКАнализРынка> repository, ILog log)
            : base(uow, repository, new DummyValidator<РасчетНМЦКАнализРынка>(), log)
        {
        }

        /// <summary>
        /// Подготавливает сущность к сохранению.
        /// </summary>
        /// <param name="entity">Сохраняемая сущность.</param>
        protected override void PrepareForSaving(РасчетНМЦКАнализРынка entity)
        {
            // Runs once per row; entity.СтрокиРасчета is assumed to be present.
            foreach (var row in entity.СтрокиРасчета)
            {
                // A null list becomes empty, so ToList below always has a source.
                if (row.РеестровыеЦены == null)
                {
                    row.РеестровыеЦены = new List<РеестроваяЦенаАнализРынка>();
                }

                // The list is copied so slots can be assigned by index.
                var list = row.РеестровыеЦены.ToList();
                for (var i = 0; i < list.Count; i++)
                {
                    // A null at index i becomes an object whose Цена is null. For [null, p], the
                    // result is [new item, p], and its length stays 2.
                    if (list[i] == null)
                    {
                        list[i] = new РеестроваяЦенаАнализРынка { Цена = null };
                    }
                }

                // Write-back is required, since the edits were made on the copy.
                row.РеестровыеЦены = list;
            }
        }
    }
}
