/*
 * Binds a Наименование string and a nullable ВидБюджета, so the budget kind may be left unset.
 */
using Costs.Domain.Справочники;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИсточникФинансированияMappingView
    {
        IDataSource<string> Наименование { get; }
        IDataSource<ВидБюджета?> ВидБюджетаИсточника { get; }
    }
}
