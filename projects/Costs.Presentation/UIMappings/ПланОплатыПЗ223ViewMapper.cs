/*
 * Binds four ПланОплатыПЗ223 fields to an IПланОплатыПЗ223MappingView in the constructor.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain.ПЗ223; 

namespace Costs.Presentation.UIMappings
{
    public class ПланОплатыПЗ223ViewMapper : UIMapper<ПланОплатыПЗ223>
    {
        public ПланОплатыПЗ223ViewMapper(IПланОплатыПЗ223MappingView view)
            : base()
        {
            Bind(x => x.Год, view.Год);
            Bind(x => x.КБК, view.КБК);
            Bind(x => x.Статья, view.Статья);
            // Unlike the ПГ plan mappers, this one binds Сумма rather than ОбщаяСумма and has no
            // ИсточникФинансирования or Подразделение.
            Bind(x => x.Сумма, view.Сумма);
        }
    }
}
