/*
 * Binds six purchase-object properties to the matching members of the edit view. This lets the
 * editor built in the list control move values between the object and the form.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Характеристики;
using Mirivex.Presentation.Mapping;


namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ОбъектЗакупкиUIMapper : UIMapper<ОбъектЗакупки>
    {
        public ОбъектЗакупкиUIMapper(IОбъектЗакупкиMappingView view) : base()
        {
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.Количество, view.Количество);
            Bind(x => x.ЕдиницаИзмерения, view.ЕдиницаИзмерения);
            Bind(x => x.КлассификаторКода, view.КлассификаторКода);
            Bind(x => x.ОКПД2_КТРУ, view.ОКПД2_КТРУ);
            Bind(x => x.Характеристики, view.Характеристики);
        }
    }
}
