/*
 * Binds a single application's sum and participant to the view; the model's Участник is edited
 * through the control named Поставщик.
 */
using Costs.Domain.Закупки;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	public class ИнформацияОЕдиничнойЗаявкеUIMapper : UIMapper<ИнформацияОЕдиничнойЗаявке>
	{
		public ИнформацияОЕдиничнойЗаявкеUIMapper(IИнформацияОЕдиничнойЗаявкеMappingView view)
			: base(null)
		{
			Bind(x => x.Участник, view.Поставщик);
			Bind(x => x.Сумма, view.Сумма);
		}
	}
}
