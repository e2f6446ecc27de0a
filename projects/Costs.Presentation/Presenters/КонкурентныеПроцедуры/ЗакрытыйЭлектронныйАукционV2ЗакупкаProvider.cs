/*
 * Binds a ЗакрытыйЭлектронныйАукционV2 calculator to the procurement mapping view, giving it a
 * callback that reads the view's ДатаПубликации. FillModel writes that date into stage 1 and
 * recalculates. FillView copies the dates of stages 1, 13, 14 and 15 back into the view.
 */
using Costs.Domain.Caculators.КонкурентныеПроцедуры;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.КонкурентныеПроцедуры
{
	public class ЗакрытыйЭлектронныйАукционV2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЗакрытыйЭлектронныйАукционV2>
	{
		public ЗакрытыйЭлектронныйАукционV2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view)
			: base(new ЗакрытыйЭлектронныйАукционV2(() => view.ДатаПубликации.Value), view)
		{
		}

		protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
		{
			FillModel(calculator.GetЭтап(1), mappingView.ДатаПубликации);
		}

		protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
		{
			// Stage 1 is the same stage that FillModel writes, so its date also becomes
			// НачалоПодачиЗаявок.
			FillView(mappingView.НачалоПодачиЗаявок, calculator.GetЭтап(1));
			FillView(mappingView.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(13));
			FillView(mappingView.ДатаПроведениеАукциона, calculator.GetЭтап(14));
			FillView(mappingView.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(15));
		}
	}
}
