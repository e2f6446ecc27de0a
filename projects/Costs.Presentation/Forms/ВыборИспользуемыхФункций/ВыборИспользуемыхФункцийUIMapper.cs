/*
 * Links each ModuleSettings property to the control of the same name on the mapping view. The
 * presenter uses these links in three ways: FillDataSource shows settings in the controls,
 * CreateObjectFromDataSource builds a new ModuleSettings from them, and FillObject writes them
 * into an existing instance for the change check.
 */
namespace Costs.Presentation.Forms.ВыборИспользуемыхФункций
{
    using Costs.Domain;
    using Costs.Domain.Лимиты;
    using Costs.Infrastructure.Настройки;
    using Mirivex.Domain.Standard_1_2;
    using Mirivex.Presentation.Mapping;

    public class ВыборИспользуемыхФункцийUIMapper : UIMapper<ModuleSettings>
    {
        /// <summary>
        /// All bindings are registered once, when the mapper is constructed.
        /// </summary>
        public ВыборИспользуемыхФункцийUIMapper(IВыборИспользуемыхФункцийMappingView view)
        {
            Bind(x => x.ПоставкаЛекарствВУпаковках, view.ПоставкаЛекарствВУпаковках);
            Bind(x => x.Подразделения, view.Подразделения);
            Bind(x => x.КатегорииРасходов, view.КатегорииРасходов);
            Bind(x => x.ОтветственноеЛицо, view.ОтветственноеЛицо);
            Bind(x => x.СистемаОграниченияДоступа, view.СистемаОграниченияДоступа);
            Bind(x => x.Заказчики, view.Заказчики);
            // The presenter listens to this control's ValueChanged to enable or disable the 44 and
            // 223 autoload groups below.
            Bind(x => x.ИспользуемыйЗакон, view.ИспользуемыйЗакон);
            Bind(x => x.АвтоматическиГенерироватьРегНомер, view.АвтоматическиГенерироватьРегНомер);
            Bind(x => x.ШаблонГенерации, view.ШаблонГенерации);
            Bind(x => x.СледующийНомерГенерации, view.СледующийНомерГенерации);
            Bind(x => x.СпособРаспределенияЛимитов, view.СпособРаспределенияЛимитов);
            Bind(x => x.УдалятьПохожиеДокументыОбИсполнении, view.УдалятьПохожиеДокументыОбИсполнении);
            Bind(x => x.ИмпортироватьДанныеЛК223, view.ИмпортироватьДанныеЛК223);
            Bind(x => x.ИмпортироватьДанныеЛК223ИзЛогов, view.ИмпортироватьДанныеЛК223ИзЛогов);
            Bind(x => x.ЛогироватьДанныеЛК223, view.ЛогироватьДанныеЛК223);
            Bind(x => x.ИспользуетсяСертификатМинцифры, view.ИспользуетсяСертификатМинцифры);
            Bind(x => x.МожноПоказыватьФормуЛояльности, view.МожноПоказыватьФормуЛояльности);
            // This switch and Автозагрузка223 also trigger the presenter's enable logic when they
            // change.
            Bind(x => x.Автозагрузка44, view.Автозагрузка44);
            Bind(x => x.АвтозагрузкаИзвещение44, view.АвтозагрузкаИзвещение44);
            Bind(x => x.АвтозагрузкаРезультатПроведения44, view.АвтозагрузкаРезультатПроведения44);
            Bind(x => x.АвтозагрузкаКонтракт44, view.АвтозагрузкаКонтракт44);
            Bind(x => x.АвтозагрузкаИсполнение44, view.АвтозагрузкаИсполнение44);
            Bind(x => x.Автозагрузка223, view.Автозагрузка223);
            Bind(x => x.АвтозагрузкаИзвещение223, view.АвтозагрузкаИзвещение223);
            Bind(x => x.АвтозагрузкаКонтракт223, view.АвтозагрузкаКонтракт223);
            Bind(x => x.EAP, view.EAP);
        }
    }
}
