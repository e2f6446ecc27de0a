/*
 * Binds the three inputs for sending XML by hand: the Файл string, a Закон and a Заказчик.
 */
namespace Costs.Presentation.View
{
    public interface IManualXmlSenderMappingView
    {
        Mirivex.UICommon.IDataSource<string> Файл { get; }
        Mirivex.UICommon.IDataSource<Mirivex.Domain.Standard_1_2.Закон> Закон { get; }
        Mirivex.UICommon.IDataSource<Domain.Заказчик> Заказчик { get; }
    }
}
