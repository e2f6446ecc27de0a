/*
 * Maps an electronic tender's dates between a view and its calculator. The constructor passes the
 * calculator a delegate that reads the view's publication date and forwards isКонкурсЧ19Ст48Func
 * unchanged. FillModel writes the publication date into the publication stage. FillView fills
 * seven view fields: the first two from the named publication stage and the rest from stages 6 to
 * 10 by number.
 */
namespace Costs.Presentation.Presenters
{
    using System;

    using Costs.Domain.Caculators.КонкурентныеПроцедуры;
    using Costs.Presentation.UIMappings;
    using Costs.Presentation.Presenters.КонкурентныеПроцедуры;

    /// <summary>
    /// Tender provider; the stage-to-field mapping uses numeric stage indexes rather than stage
    /// names.
    /// </summary>
    public class ЭлектронныйКонкурсV2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЭлектронныйКонкурсV2>
    {
        /// <summary>
        /// isКонкурсЧ19Ст48Func is handed on as a delegate, so the calculator decides when it is
        /// evaluated.
        /// </summary>
        public ЭлектронныйКонкурсV2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view, Func<bool> isКонкурсЧ19Ст48Func) :
            base(new ЭлектронныйКонкурсV2(() => view.ДатаПубликации.Value, isКонкурсЧ19Ст48Func), view)
        {

        }

        protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            FillModel(calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения), mappingView.ДатаПубликации);
        }

        protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            // Both of the first two fields read the same publication stage, so they always show
            // one date.
            FillView(mappingView.НачалоПодачиЗаявок, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаПубликации, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            // Stages 6 to 10 map in order to the view fields; changing the calculator's stage
            // numbering shifts every date below.
            FillView(mappingView.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(6));
            // Stage 7 fills ДатаРассмотренияЗаявок, a field the Ч19Ст48 provider does not fill;
            // there, stage 7 goes to ДатаПодачиОкончательныхПредложений instead.
            FillView(mappingView.ДатаРассмотренияЗаявок, calculator.GetЭтап(7));
            FillView(mappingView.ДатаПодачиОкончательныхПредложений, calculator.GetЭтап(8));
            FillView(mappingView.ДатаРассмотренияВторыхЧастей, calculator.GetЭтап(9));
            FillView(mappingView.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(10));
        }
    }
}
