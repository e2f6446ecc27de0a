/*
 * Binds a Заказчик together with its РольОрганизации, the only two fields of this mapping.
 */
namespace Costs.Presentation.UIMappings
{
    public interface IУполномоченныйОрганMappingView
    {
        Mirivex.UICommon.IDataSource<Domain.Заказчик> Заказчик { get; }
        Mirivex.UICommon.IDataSource<Domain.РольОрганизации> Роль { get; }
    }
}
