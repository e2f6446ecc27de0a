/*
 * Binds one Поставщик and a nullable decimal Сумма, which may be unset.
 */
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИнформацияОЕдиничнойЗаявкеMappingView
    {
        IDataSource<Поставщик> Поставщик { get; }
        IDataSource<decimal?> Сумма { get; }        
    }
}
