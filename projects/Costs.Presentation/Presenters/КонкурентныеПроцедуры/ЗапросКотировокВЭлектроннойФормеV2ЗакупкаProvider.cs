/*
 * Binds a ЗапросКотировокВЭлектроннойФормеV2 calculator to the mapping view, addressing stages by
 * НазванияЭтапов. FillModel writes ДатаПубликации into the ПубликацияИзвещения stage and
 * recalculates. FillView copies the dates of that stage, ОкончаниеСрокаПодачиЗаявок and
 * РазмещениеИтоговогоПротоколаВЕИС into the view's start, publication, deadline and results
 * fields.
 */
using Costs.Domain.Caculators.КонкурентныеПроцедуры;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.КонкурентныеПроцедуры
{
	public class ЗапросКотировокВЭлектроннойФормеV2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЗапросКотировокВЭлектроннойФормеV2>
	{
		public ЗапросКотировокВЭлектроннойФормеV2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view)
			: base(new ЗапросКотировокВЭлектроннойФормеV2(() => view.ДатаПубликации.Value), view)
		{
		}

		protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView view)
		{
            FillModel(calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения), view.ДатаПубликации);
        }

        protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView view)
        {
            FillView(view.НачалоПодачиЗаявок, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            // Writes back into the very field that FillModel reads, echoing the stored stage date.
            FillView(view.ДатаПубликации, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(view.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(НазванияЭтапов.ОкончаниеСрокаПодачиЗаявок));
            FillView(view.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(НазванияЭтапов.РазмещениеИтоговогоПротоколаВЕИС));
        }
    }
}
