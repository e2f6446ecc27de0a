using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    /// <summary>
    /// Binds each calculation property to the view field of the same name, one to one, like the
    /// market-analysis mapper.
    /// </summary>
    public class РасчетНМЦКМедИзделияUIMapper : UIMapper<РасчетНМЦКМедИзделия>
    {
        public РасчетНМЦКМедИзделияUIMapper(IРасчетНМЦКМедИзделияMappingView view)
            : base(null)
        {
            Bind(x => x.Название, view.Название);
            Bind(x => x.СпособРасчетаЦены, view.СпособРасчетаЦены);
            Bind(x => x.ХарактеристикиОбъектовЗакупки, view.ХарактеристикиОбъектовЗакупки);
            Bind(x => x.СтрокиРасчета, view.СтрокиРасчета);
            Bind(x => x.ДатаРасчета, view.ДатаРасчета);
        }
    }
}
