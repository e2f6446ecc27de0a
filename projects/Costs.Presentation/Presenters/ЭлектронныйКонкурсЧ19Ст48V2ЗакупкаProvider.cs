namespace Costs.Presentation.Presenters
{
    using System;

    using Costs.Domain.Caculators.КонкурентныеПроцедуры;
    using Costs.Presentation.UIMappings;
    using Costs.Presentation.Presenters.КонкурентныеПроцедуры;

    /// <summary>
    /// Variant of the tender provider that has no separate application review date.
    /// </summary>
    public class ЭлектронныйКонкурсЧ19Ст48V2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЭлектронныйКонкурсЧ19Ст48V2>
    {
        public ЭлектронныйКонкурсЧ19Ст48V2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view, Func<bool> isКонкурсЧ19Ст48Func) :
            base(new ЭлектронныйКонкурсЧ19Ст48V2(() => view.ДатаПубликации.Value, isКонкурсЧ19Ст48Func), view)
        {

        }

        protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            FillModel(calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения), mappingView.ДатаПубликации);
        }

        protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            FillView(mappingView.НачалоПодачиЗаявок, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаПубликации, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(6));
            // Here stage 7 is final offers and stage 8 is second parts, one index earlier than in
            // the plain tender, and stage 9 is not shown.
            FillView(mappingView.ДатаПодачиОкончательныхПредложений, calculator.GetЭтап(7));
            FillView(mappingView.ДатаРассмотренияВторыхЧастей, calculator.GetЭтап(8));
            // The final result date still comes from stage 10, as in the plain tender.
            FillView(mappingView.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(10));
        }
    }
}
