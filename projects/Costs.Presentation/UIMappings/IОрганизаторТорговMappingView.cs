/*
 * Exposes an ОрганизаторТоргов's Наименование, ИНН, КПП and РеестровыйНомерВСПЗ as data sources,
 * all typed as string.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IОрганизаторТорговMappingView
    {
        IDataSource<string> Наименование { get; }
        IDataSource<string> ИНН { get; }
        IDataSource<string> КПП { get; }
        IDataSource<string> РеестровыйНомерВСПЗ { get; }
    }
}
