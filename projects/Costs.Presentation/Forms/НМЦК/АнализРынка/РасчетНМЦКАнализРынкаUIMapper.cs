/*
 * Connects five members of a market-analysis price calculation to the matching members of the
 * mapping view, one Bind call each: name, pricing method, purchase object characteristics,
 * calculation rows and calculation date, all set up in the constructor.
 */
using System.Linq.Expressions;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    public class РасчетНМЦКАнализРынкаUIMapper : UIMapper<РасчетНМЦКАнализРынка>
    {
        public РасчетНМЦКАнализРынкаUIMapper(IРасчетНМЦКАнализРынкаMappingView view)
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
