/*
 * Exposes ПлатежныеРеквизитыЗаказчика entities under api/ПлатежныеРеквизитыЗаказчика through the
 * generic EntityController. It passes a null validator to the base, so no entity-specific
 * validation is set up here.
 */
using Costs.Server.Controllers;
using System.Web.Http;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [System.Web.Http.RoutePrefix("api/ПлатежныеРеквизитыЗаказчика")]
    public class ПлатежныеРеквизитыЗаказчикаController : EntityController<ПлатежныеРеквизитыЗаказчика>
    {
        public ПлатежныеРеквизитыЗаказчикаController(
            IUnitOfWorkFactory uowFactory,
            IRepository<ПлатежныеРеквизитыЗаказчика> repository,
            ILog log)
            : base(
                uowFactory,
                repository,
                null,
                log)
        {
        }
    }
}
