/*
 * Maps an auction procedure's dates between a view and the calculator for auctions from 300. The
 * constructor gives the calculator a delegate that reads the view's publication date. FillModel
 * copies that date into the publication stage, and FillView writes five view fields from four
 * stages looked up by name. The mapping matches the other two auction providers line for line;
 * only the calculator type differs.
 */
namespace Costs.Presentation.Presenters
{
    using Costs.Domain.Caculators.КонкурентныеПроцедуры;
    using Costs.Presentation.UIMappings;
    using Costs.Presentation.Presenters.КонкурентныеПроцедуры;

    /// <summary>
    /// Same mapping as the auction provider below 300, but built on the calculator for auctions
    /// from 300.
    /// </summary>
    public class ЭлектронныйАукционОт300МлнV2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЭлектронныйАукционОт300МлнV2>
    {
        /// <summary>
        /// The lambda reads view.ДатаПубликации each time the calculator invokes it, so the
        /// calculator sees the view's current value.
        /// </summary>
        public ЭлектронныйАукционОт300МлнV2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view) :
            base(new ЭлектронныйАукционОт300МлнV2(() => view.ДатаПубликации.Value), view)
        {
        
        }

        /// <summary>
        /// The publication stage is the only input written from the view.
        /// </summary>
        protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            FillModel(calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения), mappingView.ДатаПубликации);
        }

        protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            // Start of submission and publication share the same stage date.
            FillView(mappingView.НачалоПодачиЗаявок, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаПубликации, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(НазванияЭтапов.ОкончаниеСрокаПодачиЗаявок));
            FillView(mappingView.ДатаПроведениеАукциона, calculator.GetЭтап(НазванияЭтапов.ПроведениеАукциона));
            // The results field reads the review-end and final-protocol stage, not the auction
            // stage used just above.
            FillView(mappingView.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(НазванияЭтапов.ОкончаниеРассмотренияЗаявокИПредложенийРазмещениеИтоговогоПротокола));
        }
    }
}
