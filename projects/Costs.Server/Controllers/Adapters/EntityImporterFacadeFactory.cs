/*
 * Builds an EntityImporterFacade wired to new concrete repository instances on every call. The
 * arguments are positional, so their order must follow the facade constructor's parameter order.
 */
using Costs.Infrastructure.Repositories;
using Costs.Server.Repositories;
using Mirivex.NHibernate;

namespace Costs.Server.Controllers.Adapters
{
    public static class EntityImporterFacadeFactory
    {
        public static EntityImporterFacade Create() => new EntityImporterFacade(
            new SimpleNHRepository<Costs.Domain.ОрганизаторТоргов>(),
            new SimpleNHRepository<Costs.Domain.ИсточникФинансирования>(),
            new СтатьяNHRepository(),
            new КБКNHRepository(),
            new ПоставщикNHRepository(),
            new ПлатежныеРеквизитыNHRepository(),
            new ОтветственноеЛицоNHRepository(),
            new СпособЗакупкиNHRepository()
        );
    }
}
