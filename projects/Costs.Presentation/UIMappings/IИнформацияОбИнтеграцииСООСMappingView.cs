/*
 * Binds registry and plan numbers, the ИКЗ, position numbers, two nullable timestamps and two bool
 * flags for one integration record.
 */
using System;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИнформацияОбИнтеграцииСООСMappingView
    {
        IDataSource<String> РеестровыйНомерЗакупки { get; }
        IDataSource<ТипПланаГрафика> ТипПланаГрафика { get; }
        IDataSource<string> НомерПозицииВПланГрафике { get; }
        IDataSource<string> РеестровыйНомерПланаГрафикаЯвный { get; }
        /// <summary>
        /// Unlike the other sources, these two declare a setter, so the implementer must let
        /// callers replace the source object itself and not only its value.
        /// </summary>
        IDataSource<DateTime?> ВремяПопыткиОтправкиВЕис { get; set; }
        IDataSource<DateTime?> ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc { get; set; }
        IDataSource<bool> ОтправлятьВнешнийНомерПозиции { get; }
        IDataSource<int?> НомерЗакупкиВРамкахППГ { get; }
        IDataSource<string> ИКЗ { get; }
        IDataSource<string> НомерПланаЗакупок { get; }
        IDataSource<long?> НомерЗакупкиВРамкахППЗ { get; }
        IDataSource<bool> ПриостановитьЗагрузку { get; }
    }
}
