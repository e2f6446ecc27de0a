/*
 * Binds a pair's inclusion flag, reason, type and comment to the mapping view's controls. The
 * view's Комментарий control feeds КомментарийКИзменению, and the pair editor uses these bindings
 * to fill controls and write them back.
 */
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Mirivex.Presentation.Mapping;


namespace Costs.Presentation.ПланГрафикЗакупокExport
{
	public class ПозицияПланаГрафикаЗакупокPairUIMapper : UIMapper<ПозицияПланаГрафикаЗакупокPair>
	{
		public ПозицияПланаГрафикаЗакупокPairUIMapper([NotNull] IПозицияПланаГрафикаЗакупокPairMappingView view) : base(null)
		{
			Bind(x => x.ВключитьВИзменения, view.ВключитьВИзменения);
			Bind(x => x.ПричинаИзменений, view.ПричинаИзменений);
			Bind(x => x.ТипИзменения, view.ТипИзменения);
			Bind(x => x.КомментарийКИзменению, view.Комментарий);
		}
	}
}
