/*
 * Binds a Код string, a ТипКБК value and a Название string.
 */
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IКБКMappingView
    {
        IDataSource<string> Код { get; }
        IDataSource<ТипКБК> ТипКБК { get; }
        IDataSource<string> Название { get; }
    }
}
