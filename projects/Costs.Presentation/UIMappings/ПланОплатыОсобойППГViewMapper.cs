/*
 * Registers six bindings in the constructor between a ПланОплатыОсобойППГ and its mapping view:
 * Год, ИсточникФинансирования, КБК, Статья, ОбщаяСумма and Подразделение. It is the same field set
 * as ПланОплатыПГViewMapper.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain.ПГ; 

namespace Costs.Presentation.UIMappings
{
	public class ПланОплатыОсобойППГViewMapper:UIMapper<ПланОплатыОсобойППГ>
	{
		public ПланОплатыОсобойППГViewMapper(IПланОплатыОсобойППГMappingView view):base()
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
