/*
 * Binds a note, a status, a nullable ПроисхождениеТРУ and a СтоимостьТоваров value. It holds an
 * ИнформацияОГруппеЗаявок source and an ИнформацияОЕдиничнойЗаявке source side by side, and the
 * interface does not say whether both are used at once.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИнформацияОЗаявкахMappingView
    {
        IDataSource<string> Примечание { get; }
        IDataSource<СтатусЗаявки> Статус { get; }
        IDataSource<ИнформацияОГруппеЗаявок> ИнформацияОГруппеЗаявок { get; }
        IDataSource<ИнформацияОЕдиничнойЗаявке> ИнформацияОЕдиничнойЗаявке { get; }
        IDataSource<ПроисхождениеТРУ?> ПроисхождениеТоваровУслуг { get; }
        IDataSource<СтоимостьТоваров> СтоимостьТоваровТС { get; }
    }
}
