/*
 * Binds Наименование, ОКПД2 and СтаршаяКатегория, which refers to another КатегорияРасходов and so
 * lets categories link into chains.
 */
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IКатегорияРасходовMappingView
    {
        IDataSource<string> Наименование { get; }        
        IDataSource<string> ОКПД2 { get; }
        IDataSource<КатегорияРасходов> СтаршаяКатегория { get; }
    }
}
