/*
 * Maps an auction procedure's dates between a view and the construction auction calculator. The
 * publication date enters through a delegate given to the calculator's constructor and through
 * FillModel, which writes it into the publication stage. FillView then fills five view fields from
 * four named stages, with publication feeding two of them.
 */
namespace Costs.Presentation.Presenters
{
    using Costs.Domain.Caculators.КонкурентныеПроцедуры;
    using Costs.Presentation.UIMappings;
    using Costs.Presentation.Presenters.КонкурентныеПроцедуры;

    /// <summary>
    /// Auction provider on the construction calculator; the field mapping matches the other auction
    /// providers.
    /// </summary>
    public class ЭлектронныйАукционПоСтроительствуV2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЭлектронныйАукционПоСтроительствуV2>
    {
        /// <summary>
        /// The delegate is evaluated on each call, so later edits to the view's publication date
        /// reach the calculator without rebuilding it.
        /// </summary>
        public ЭлектронныйАукционПоСтроительствуV2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view) :
            base(new ЭлектронныйАукционПоСтроительствуV2(() => view.ДатаПубликации.Value), view)
        {

        }

        /// <summary>
        /// Only the publication stage is filled from the view; every other date shown by FillView
        /// is taken from the calculator.
        /// </summary>
        protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            FillModel(calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения), mappingView.ДатаПубликации);
        }

        protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            // Bid submission starts on the publication date, so both fields come from one stage.
            FillView(mappingView.НачалоПодачиЗаявок, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаПубликации, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(НазванияЭтапов.ОкончаниеСрокаПодачиЗаявок));
            FillView(mappingView.ДатаПроведениеАукциона, calculator.GetЭтап(НазванияЭтапов.ПроведениеАукциона));
            // ДатаПодведенияИтоговАукциона is taken from the stage named
            // ОкончаниеРассмотренияЗаявокИПредложенийРазмещениеИтоговогоПротокола.
            FillView(mappingView.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(НазванияЭтапов.ОкончаниеРассмотренияЗаявокИПредложенийРазмещениеИтоговогоПротокола));
        }
    }
}
