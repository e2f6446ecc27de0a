/*
 * Exposes an ОбеспечениеЗакупки as data sources: a non-nullable decimal РазмерОбеспечения, a text,
 * a ПлатежныеРеквизитыValue, the ТипРазмераОбеспечения, and a nullable КодПоступленияСредств.
 */
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IОбеспечениеЗакупкиMappingView
    {
        IDataSource<decimal> РазмерОбеспечения { get; }
        IDataSource<string> ПорядокВнесенияДенежныхСредств { get; }
        IDataSource<Domain.ПлатежныеРеквизитыValue> ПлатежныеРеквизиты { get; }
        IDataSource<ТипРазмераОбеспечения> ТипРазмераОбеспечения { get; }
        IDataSource<Domain.ПланыОплат.КодПоступленияСредств?> КодПоступления { get; }
    }
}
