/*
 * Connects contract domain objects to their editing views: each mapper below pairs object
 * properties with view fields or data sources through the inherited Bind call. The contract mapper
 * adds extra purchase bindings through the base constructor callback, declares its own bindings in
 * an AddBindings override, and takes execution info from a separate data source. The payment plan
 * and quality guarantee mappers bind in their constructors and pass null as the callback. The
 * supplier-in-contract mapper wraps a plain supplier mapper on the same view and handles only the
 * branch field itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.Controls;
using Costs.Decree;
using Costs.Domain.ПГ;

namespace Costs.Presentation.UIMappings
{
    public class КонтрактUIMapper : UIMapper<Контракт>
    {
        /// <summary>
        /// Besides the contract view, takes the data source for execution info and the purchase
        /// view, whose AddMoreЗакупкаКонтрактBindings receives the mapper instance through the base
        /// constructor's callback.
        /// </summary>
        public КонтрактUIMapper(IКонтрактMappingView view,
            IDataSource<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDs, IЗакупкаMappingView закупкаMappingView) : 
            base(m =>
                {
                        закупкаMappingView.AddMoreЗакупкаКонтрактBindings(m);
                })
        {
            this.view = view;
            this.информацияОбИсполненииDs = информацияОбИсполненииDs;
        }

        /// <summary>
        /// Uses both fields set in the constructor, so it relies on them being assigned before it
        /// runs.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.ТипКазначейскогоСопровождения, view.ТипКазначейскогоСопровождения);
            Bind(x => x.БанковскоеСопровождение, view.БанковскоеСопровождение);
            Bind(z => z.EisXmlId, view.EisXmlId);
            Bind(z => z.Поставщики, view.Поставщики);
            // The explicitly given starting amount is shown in the view field for the amount
            // before supplementary agreements.
            Bind(x => x.ЯвноУказаннаяНачальнаяСуммаДоговора,view.ЯвноУказаннаяСуммаДоДопСоглашений);
            Bind(x => x.НевозможноОпределитьКоличество, view.НевозможноОпределитьКоличество);
            Bind(x=>x.НомерДоговора, view.НомерДоговора);
            Bind(x => x.МестаПоставкиИКодыКладр, view.МестаПоставкиИКодыКладр);
            Bind(x => x.ВнутреннийНомер, view.ВнутреннийНомер);
            Bind(x => x.Примечания, view.Примечания);
            Bind(x => x.ОснованиеЗаключения, view.ОснованиеЗаключения);
            Bind(x => x.ДатаПубликации, view.ДатаПубликации);
            Bind(x => x.ДатаЗаключения, view.ДатаЗаключения);
            Bind(x => x.Спецификации, view.Спецификации);
            // The only binding in this mapper whose target is the injected data source rather than
            // a view member.
            Bind(x => x.ИнформацияОбИсполнении, информацияОбИсполненииDs);
            // The property bound here is ExplicitSpecifiedПланОплаты, not a computed plan.
            Bind(x => x.ExplicitSpecifiedПланОплаты, view.ПланОплаты);
            Bind(x => x.УниверсальныеПлатежныеРеквизитыВКонтракте, view.УниверсальныеПлатежныеРеквизитыВКонтракте);
            Bind(x => x.ЗакрытНаСайтеГосЗакупок, view.ЗакрытНаСайтеГосЗакупок);
            Bind(x => x.СуммыБудутУменьшеныНаРазмерНалогов, view.СуммыБудутУменьшеныНаРазмерНалогов);
            Bind(x => x.УдержаниеНеустоек, view.УдержаниеНеустоек);
            Bind(x => x.ОдностороннийОтказ, view.ОдностороннийОтказ);
            Bind(x => x.ЗакупкаМедизделий, view.ЗакупкаМедизделий);
            Bind(x => x.БезБумажногоДоговора, view.БезБумажногоДоговора);
            Bind(x => x.ВНацПроект, view.ВНацПроект);
            Bind(x => x.ДопСоглашения, view.ДопСоглашения);
            Bind(z => z.ЦенаКонтракта, view.ЦенаКонтракта);
            Bind(x => x.ФормулаЦеныКонтракта, view.ФормулаЦеныКонтракта);
            Bind(x => x.ТипЦеныКонтракта, view.ТипЦеныКонтракта);
            Bind(z => z.ЭтапыИсполнения, view.ЭтапыИсполненияВКонтракте);
            Bind(x => x.СтатусПоставщика, view.СтатусПоставщика);
            Bind(x => x.БюджетныеСредства, view.БюджетныеСредства);
            Bind(x=>x.ПроцентРаботПоСубподряду, view.ПроцентРаботПоСубподряду);
            Bind(x => x.РеквизитыОтчета, view.РеквизитыОтчета);
            Bind(x => x.GUID, view.GUID);
            Bind(x => x.ВидОбеспеченияКонтракта, view.ВидОбеспеченияКонтракта);
            Bind(x => x.РеестровыйНомерБанковскойГарантии, view.РеестровыйНомерБанковскойГарантии);
            Bind(x=>x.СуммаОбеспеченияБанковскойГарантии, view.СуммаОбеспеченияБанковскойГарантииКонтракта);
            Bind(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ, view.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ);
            // The only binding in this file that passes a third argument, a converter set up with
            // ReadOnly().
            Bind(x => x.ЕстьСубподрядчикиСМСП223ФЗ, view.ЕстьСубподрядчикиСМСП223ФЗ, conv => conv.ReadOnly());
            Bind(x => x.СуммаДоговоровССубподрядчикамиСМСП223ФЗ, view.СуммаДоговоровССубподрядчикамиСМСП223ФЗ);
            Bind(x => x.СуммаОбеспеченияКонтракта, view.СуммаОбеспеченияКонтракта);
            Bind(z => z.РазмерАванса, view.РазмерАванса);
            Bind(z => z.ЕдиницаИзмеренияРазмераАванса, view.ЕдиницаИзмеренияРазмераАвансаКонтракт);

            Bind(z => z.ГарантииКачестваТРУ, view.ГарантииКачестваТРУ);
            Bind(z => z.ПредметКонтракта, view.ПредметКонтракта);
            Bind(z => z.НомерОборонногоКонтракта, view.НомерОборонногоКонтракта);
            // The direct-contract identifier is shown in the view's general ИКЗ field.
            Bind(z => z.ИКЗДляПрямогоДоговора, view.ИКЗ);
            Bind(z => z.UrlEis223, view.UrlEis223);
            Bind(z => z.КонтрактCache, view.КонтрактCache);
        }

        /// <summary>
        /// Not readonly, unlike the data source field, though only the constructor assigns it here.
        /// </summary>
        private IКонтрактMappingView view;
        private readonly IDataSource<ICollection<ИнформацияОбИсполнении>> информацияОбИсполненииDs;
    }

    public class ПланОплатыКонтрактаUIMapper : UIMapper<ПланОплатыКонтракта>
    {
        /// <summary>
        /// Passes null as the base callback, so no extra bindings come from another view.
        /// </summary>
        public ПланОплатыКонтрактаUIMapper(IПланОплатыКонтрактаMappingView view) : base(null)
        {
            Bind(x => x.Год, view.Год);
            Bind(x => x.КБК, view.КБК);
            Bind(x => x.Статья, view.Статья);
            Bind(x => x.ИсточникФинансирования, view.ИсточникФинансирования);
            Bind(x => x.КодПоступления, view.КодПоступления);
            Bind(x => x.Подразделение, view.Подразделение);
            Bind(x => x.Месяц, view.Месяц);
            Bind(x => x.Примечание, view.Примечание);
            Bind(x => x.ГодИзБюджета, view.ГодИзБюджета);
            Bind(x=>x.СуммаВРубляхНацПроект, view.СуммаВРубляхНацПроект);
            Bind(x => x.ЭтапKey, view.ЭтапKey);
            Bind(x => x.СуммаВРублях, view.СуммаВРублях);
            Bind(x => x.НДС, view.НДС);
        }
    }
    public class ГарантииКачестваТРУUIMapper : UIMapper<ГарантииКачестваТРУ>
    {
        public ГарантииКачестваТРУUIMapper(IГарантииКачестваТРУMappingView view) : base(null)
        {
            Bind(x => x.СрокС, view.СрокС);
            Bind(x => x.СрокДо, view.СрокДо);
            Bind(x => x.СрокТекстом, view.СрокТекстом);
            Bind(x => x.ТребованияКГарантийномуОбслуживаниюТовара, view.ТребованияКГарантийномуОбслуживаниюТовара);
            Bind(x => x.ТребованияКГарантииПроизводителяТовара, view.ТребованияКГарантииПроизводителяТовара);
            Bind(x => x.ТребуетсяОбеспечениеИсполненияОбязательств, view.ТребуетсяОбеспечениеИсполненияОбязательств);
            Bind(x => x.ВидОбеспечения, view.ВидОбеспеченияГарантии);
            Bind(x => x.РеестровыйНомерБГ, view.РеестровыйНомерБГДляОбеспеченияГарантии);
            Bind(x => x.СуммаОбеспечения, view.СуммаОбеспеченияБанковскойГарантииТРУ);
        }
    }
    public class ПоставщикВКонтрактеUIMapper : UIMapper<ПоставщикВКонтракте>
    {
        /// <summary>
        /// Built on the same view that is passed to this mapper, so supplier fields and the branch
        /// field share one view.
        /// </summary>
        private ПоставщикUIMapper поставщикMapper;
        private readonly IПоставщикВКонтрактеMappingView _view;

        public ПоставщикВКонтрактеUIMapper(IПоставщикВКонтрактеMappingView view) : base(null)
        {
            // The supplier fields are handled by this inner mapper; this class binds only Филиал.
            поставщикMapper = new ПоставщикUIMapper(view);
            Bind(x => x.Филиал, view.Филиал);
            _view = view;
        }

        /// <summary>
        /// Builds the inner Поставщик first, wraps it, then copies Филиал from the view's current
        /// value.
        /// </summary>
        public ПоставщикВКонтракте CreateObjectFromDataSource()
        {
            return new ПоставщикВКонтракте(поставщикMapper.CreateObjectFromDataSource<Поставщик>()) {Филиал = _view.Филиал.Value};
        }

        /// <summary>
        /// The inner mapper fills the supplier fields first; only then is obj cast, so any object
        /// that is not a ПоставщикВКонтракте throws InvalidCastException after that fill has run.
        /// </summary>
        public override void FillDataSource(object obj)
        {
            поставщикMapper.FillDataSource(obj);
            _view.Филиал.Value = ((ПоставщикВКонтракте) obj).Филиал;
        }

        /// <summary>
        /// Validity comes only from the inner supplier mapper, so the branch field does not affect
        /// the result.
        /// </summary>
        public override bool IsDataSourceValid => поставщикMapper.IsDataSourceValid;

        /// <summary>
        /// Shows only the inner supplier mapper's validation result.
        /// </summary>
        public override void ShowUserValidationResult()
        {
            поставщикMapper.ShowUserValidationResult();
        }
    }
}
