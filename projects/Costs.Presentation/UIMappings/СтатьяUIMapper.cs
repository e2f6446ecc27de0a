/*
 * Binds Код, Описание and ГлавнаяСтатья of a Статья to the same-named IСтатьяMappingView members,
 * all in the constructor.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain;

namespace Costs.Presentation.UIMappings
{
	public class СтатьяUIMapper:UIMapper<Статья>
	{
		public СтатьяUIMapper(IСтатьяMappingView view):base()
		{
			Bind(x => x.Код, view.Код);
			Bind(x => x.Описание, view.Описание);
			Bind(x => x.ГлавнаяСтатья, view.ГлавнаяСтатья);
		}
	}
}
