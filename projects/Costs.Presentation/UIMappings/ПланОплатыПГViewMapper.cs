/*
 * Pairs six ПланОплатыПГ properties with the same-named members of an IПланОплатыПГMappingView.
 * All bindings are made in the constructor, so the mapper is complete once created.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain.ПГ;

namespace Costs.Presentation.UIMappings
{
	public class ПланОплатыПГViewMapper:UIMapper<ПланОплатыПГ>
	{
		public ПланОплатыПГViewMapper(IПланОплатыПГMappingView view):base()
		{
			Bind(x => x.Год, view.Год);
			Bind(x => x.ИсточникФинансирования, view.ИсточникФинансирования);
			Bind(x => x.КБК, view.КБК);
			Bind(x => x.Статья, view.Статья);
			Bind(x => x.ОбщаяСумма, view.ОбщаяСумма);
			Bind(x => x.Подразделение, view.Подразделение);
		}
	}
}
