/*
 * Binds Количество as an int, a ГосударствоПоставщика, and two bool flags, УчреждениеУИС and
 * ОрганизацияИнвалидов.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИнформацияОГруппеЗаявокMappingView
    {
        IDataSource<int> Количество { get; }
        IDataSource<ГосударствоПоставщика> СтранаПоставщика { get; }
        IDataSource<bool> УчреждениеУИС { get; }
        IDataSource<bool> ОрганизацияИнвалидов { get; }    
    }
}
