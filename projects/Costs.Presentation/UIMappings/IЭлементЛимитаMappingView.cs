/*
 * Binds a ЧастьГода period part and a non-nullable decimal Сумма for one element.
 */
namespace Costs.Presentation.UIMappings
{
    public interface IЭлементЛимитаMappingView
    {
        Mirivex.UICommon.IDataSource<Mirivex.Domain.Standard.Периоды.ЧастьГода> ЧастьГода { get; }
        Mirivex.UICommon.IDataSource<decimal> Сумма { get; }
    }
}
