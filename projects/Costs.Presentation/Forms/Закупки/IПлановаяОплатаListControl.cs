/*
 * Declares a list view of planned payments, generic over any ПланОплатыBase subtype. InitColumns
 * takes a transformer provider, module settings and one bool flag.
 */
using Costs.Domain;
using Costs.Domain.Лимиты;
using Costs.Domain.ПланыОплат;
using Costs.Infrastructure.Настройки;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки
{
    public interface IПлановаяОплатаListControl<T> : IValueObjectListView<T>
        where T: ПланОплатыBase

    {
        void InitColumns(

            IЭлементЛимитаTransformerProvider transformerProvider ,
            IModuleSettings moduleSettings,
            // ReSharper disable once InconsistentNaming
            bool неНадоПодразделений);
    }
}
