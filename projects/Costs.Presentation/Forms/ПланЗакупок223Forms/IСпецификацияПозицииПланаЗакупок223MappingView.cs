/*
 * Field sources for one specification of a 223 plan position: classifier codes, region, quantity,
 * unit, extra information and object type.
 */
using Costs.Domain.ПЗ223;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    public interface IСпецификацияПозицииПланаЗакупок223MappingView
    {
        IDataSource<string> ОКВЭД2 { get; }
        IDataSource<string> ОКПД2 { get; }
        IDataSource<string> РегионПоставки { get; }
        IDataSource<string> ОКАТО { get; }
        /// <summary>
        /// Nullable quantity, together with a separate flag saying the quantity cannot be
        /// determined.
        /// </summary>
        IDataSource<decimal?> Количество { get; }
        IDataSource<bool> НевозможноОпределитьКоличество { get; }
        IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
        IDataSource<string> ДопИнформация { get; }
        IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
    }
}
