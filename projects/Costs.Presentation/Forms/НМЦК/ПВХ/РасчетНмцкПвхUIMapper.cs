/*
 * Binds the name, calculation date and calculation rows of a РасчетНМЦКПвх to the matching
 * controls of the view passed to the constructor.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain.РасчетНМЦК.ПВХ;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
    public class РасчетНмцкПвхUIMapper : UIMapper<РасчетНМЦКПвх>
    {
        public РасчетНмцкПвхUIMapper(IРасчетНМЦКПвхMappingView view) : base(null)
        {
            Bind(x => x.Название, view.Название);
            Bind(x => x.ДатаРасчета, view.ДатаРасчета);
            Bind(x => x.СтрокиРасчета, view.СтрокиРасчета);
            
        }
    }
}
