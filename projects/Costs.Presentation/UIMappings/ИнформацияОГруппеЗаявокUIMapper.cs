/*
 * Binds the quantity, supplier country, УчреждениеУИС and ОрганизацияИнвалидов fields of an
 * ИнформацияОГруппеЗаявок to the matching controls of its mapping view.
 */
using Costs.Domain.Закупки;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	public class ИнформацияОГруппеЗаявокUIMapper : UIMapper<ИнформацияОГруппеЗаявок>
	{
		public ИнформацияОГруппеЗаявокUIMapper(IИнформацияОГруппеЗаявокMappingView view)
			: base(null)
		{
			Bind(x => x.Количество, view.Количество);
			Bind(x => x.СтранаПоставщика, view.СтранаПоставщика);
			Bind(x => x.УчреждениеУИС, view.УчреждениеУИС);
			Bind(x => x.ОрганизацияИнвалидов, view.ОрганизацияИнвалидов);
		}
	}
}
