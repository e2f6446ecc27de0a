/*
 * Binds a Статья's Описание and Код, plus a ГлавнаяСтатья of the same Domain.Статья type.
 */
namespace Costs.Presentation.UIMappings
{
    public interface IСтатьяMappingView
    {
        Mirivex.UICommon.IDataSource<string> Описание { get; }
        Mirivex.UICommon.IDataSource<string> Код { get; }
        Mirivex.UICommon.IDataSource<Domain.Статья> ГлавнаяСтатья { get; }
    }
}
