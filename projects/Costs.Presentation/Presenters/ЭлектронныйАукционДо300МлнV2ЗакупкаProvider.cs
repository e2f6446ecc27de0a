namespace Costs.Presentation.Presenters
{
    using Costs.Domain.Caculators.КонкурентныеПроцедуры;
    using Costs.Presentation.UIMappings;
    using Costs.Presentation.Presenters.КонкурентныеПроцедуры;

    /// <summary>
    /// Provider for the electronic auction calculator; the publication date is the only value read
    /// back from the view, everything else is derived by the calculator.
    /// </summary>
    public class ЭлектронныйАукционДо300МлнV2ЗакупкаProvider : КонкурентныеПроцедурыCalculatorЗакупкаProvider<ЭлектронныйАукционДо300МлнV2>
    {
        public ЭлектронныйАукционДо300МлнV2ЗакупкаProvider(IКонкурентныеПроцедурыЗакупкаMappingView view) :
            base(new ЭлектронныйАукционДо300МлнV2(() => view.ДатаПубликации.Value), view)
        {

        }

        protected override void FillModel(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            // Only the publication date flows from the view into the calculator; the other dates
            // are outputs.
            FillModel(calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения), mappingView.ДатаПубликации);
        }

        protected override void FillView(IКонкурентныеПроцедурыЗакупкаMappingView mappingView)
        {
            // Start of bid submission is shown as the publication stage date, so both fields
            // always match.
            FillView(mappingView.НачалоПодачиЗаявок, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаПубликации, calculator.GetЭтап(НазванияЭтапов.ПубликацияИзвещения));
            FillView(mappingView.ДатаВремяОкончанияПодачиЗаявокLocal, calculator.GetЭтап(НазванияЭтапов.ОкончаниеСрокаПодачиЗаявок));
            FillView(mappingView.ДатаПроведениеАукциона, calculator.GetЭтап(НазванияЭтапов.ПроведениеАукциона));
            FillView(mappingView.ДатаПодведенияИтоговАукциона, calculator.GetЭтап(НазванияЭтапов.ОкончаниеРассмотренияЗаявокИПредложенийРазмещениеИтоговогоПротокола));
        }
    }
}
