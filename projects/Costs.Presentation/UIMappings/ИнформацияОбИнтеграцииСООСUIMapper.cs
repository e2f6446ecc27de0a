/*
 * Binds a purchase's integration record to its view. The record holds registry numbers, the
 * schedule type, and the flags for sending the external position number and for suspending
 * loading. It also holds the last ЕИС send-attempt time, the UTC time of the last save during
 * import from ЕИС, the ИКЗ, and the procurement plan numbers.
 */
using System.Linq.Expressions;
using Costs.Domain.Закупки;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	public class ИнформацияОбИнтеграцииСООСUIMapper : UIMapper<ИнформацияОбИнтеграцииСООС>
	{
		public ИнформацияОбИнтеграцииСООСUIMapper(IИнформацияОбИнтеграцииСООСMappingView view)
			: base(null)
		{
			Bind(x => x.РеестровыйНомерЗакупки, view.РеестровыйНомерЗакупки);
			Bind(x => x.ТипПланаГрафика, view.ТипПланаГрафика);
			// The model's РеестровыйНомерППГ is edited through the control named
			// НомерПозицииВПланГрафике.
			Bind(x => x.РеестровыйНомерППГ, view.НомерПозицииВПланГрафике);
			Bind(x => x.НомерЗакупкиВРамкахППГ, view.НомерЗакупкиВРамкахППГ);
			Bind(x => x.ОтправлятьВнешнийНомерПозиции, view.ОтправлятьВнешнийНомерПозиции);
			Bind(x => x.ПриостановитьЗагрузку, view.ПриостановитьЗагрузку);
			Bind(x => x.РеестровыйНомерПланаГрафикаЯвный, view.РеестровыйНомерПланаГрафикаЯвный);
			Bind(x => x.ВремяПопыткиОтправкиВЕис, view.ВремяПопыткиОтправкиВЕис);
			Bind(x => x.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc, view.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc);
			Bind(x => x.ИКЗ, view.ИКЗ);
			Bind(x => x.НомерПланаЗакупок, view.НомерПланаЗакупок);
			Bind(x => x.НомерЗакупкиВРамкахППЗ, view.НомерЗакупкиВРамкахППЗ);
		}
	}
}
