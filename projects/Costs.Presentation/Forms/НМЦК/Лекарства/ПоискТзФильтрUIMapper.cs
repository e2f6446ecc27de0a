/*
 * Keeps the filter's regions, name, OKPD2 and KTRU in two-way step with the matching view
 * controls. The combined code property is not bound directly.
 */
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public class ПоискТзФильтрUIMapper : UIMapper<ПоискДокументацииВЕисФильтр>
	{
		public ПоискТзФильтрUIMapper(IПоискТзФильтрMappingView view)
		{
			Bind((ПоискДокументацииВЕисФильтр x) => x.Регионы, view.Регионы);
			Bind((ПоискДокументацииВЕисФильтр x) => x.Наименование, view.Наименование);
			Bind((ПоискДокументацииВЕисФильтр x) => x.ОКПД2, view.ОКПД2);
			Bind((ПоискДокументацииВЕисФильтр x) => x.КТРУ, view.КТРУ);
		}
	}
}
