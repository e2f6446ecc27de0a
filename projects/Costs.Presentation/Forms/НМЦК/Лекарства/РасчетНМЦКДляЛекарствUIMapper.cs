/*
 * Pairs each listed property of РасчетНМЦКДляЛекарств with a member of the supplied view,
 * registering every pair through Bind once, in the constructor.
 */
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public class РасчетНМЦКДляЛекарствUIMapper : UIMapper<РасчетНМЦКДляЛекарств>
	{
		public РасчетНМЦКДляЛекарствUIMapper(IРасчетНМЦКДляЛекарствMappingView view)
		{
			Bind(x => x.Название, view.Название);
			Bind(x => x.Описание, view.Описание);
			Bind(x => x.Строки, view.Строки);
			Bind(x => x.ДатаРасчета, view.ДатаРасчета);
			// Here the model property ВидРасчетаДляЛП pairs with the differently named view member
			// ВидРасчета.
			Bind(x => x.ВидРасчетаДляЛП, view.ВидРасчета);
			Bind(x => x.ПорядокПовторногоРасчета, view.ПорядокПовторногоРасчета);
			Bind(x => x.ЗнаковПослеЗапятойВЦене, view.ЗнаковПослеЗапятойВЦене);
		}
	}
}
