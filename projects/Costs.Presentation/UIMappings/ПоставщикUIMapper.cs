/*
 * Binds a supplier's identity, registration-country details, organization-type flags, addresses,
 * tax codes and statistical classifier codes to the supplier view. Each property has its own Bind
 * call, so adding a supplier field means adding both a view member and a line here.
 */
using Costs.Domain;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Маппинг интерфейса:
    /// Поставщик
    /// </summary>
    public class ПоставщикUIMapper : UIMapper<Поставщик>
    {
        public ПоставщикUIMapper(IПоставщикMappingView view)
        {
            // Region, names and contact information come first, followed by the
            // foreign-registration fields, which are each bound to their own view member.
            Bind(x => x.Регион, view.Регион);
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.КраткоеНаименование, view.КраткоеНаименование);
            Bind(x => x.КонтактнаяИнформация, view.КонтактнаяИнформация);
            Bind(x => x.Страна, view.Страна);
            Bind(x => x.КодСтраны, view.КодСтраны);
            Bind(x => x.КодНалогоплательщикаВСтранеРегистрации, view.КодНалогоплательщикаВСтранеРегистрации);
            Bind(x => x.АдресВСтранеРегистрации, view.АдресВСтранеРегистрации);
            Bind(x => x.EmailВСтранеРегистрации, view.EmailВСтранеРегистрации);
            Bind(x => x.ТелефонВСтранеРегистрации, view.ТелефонВСтранеРегистрации);
            // The organization type and the small-business, self-employed and similar flags are
            // all bound independently. The mapper does not check that they are consistent with one
            // another.
            Bind(x => x.ТипОрганизации, view.ТипОрганизации);
            Bind(x => x.ИП, view.ИП);
            Bind(x => x.Самозанятый, view.Самозанятый);
            Bind(x => x.УчреждениеУИС, view.УчреждениеУИС);
            Bind(x => x.ОрганизацияИнвалидов, view.ОрганизацияИнвалидов);
            Bind(x => x.СубъектМалогоПредпринимательства, view.СубъектМалогоПредпринимательства);
            Bind(x => x.СубъектСреднегоПредпринимательства, view.СубъектСреднегоПредпринимательства);
            Bind(x => x.СОНО, view.СОНО);
            Bind(x => x.Микропредприятие, view.Микропредприятие);
            Bind(x => x.ОргПравоваяФормаКод, view.ОргПравоваяФормаКод);
            // Here the property and view member names differ: Юр_адрес maps to ЮридическийАдрес
            // and АдресМестаНахождения maps to ФактическийАдрес. Renaming either side must keep
            // these pairs.
            Bind(x => x.Юр_адрес, view.ЮридическийАдрес);
            Bind(x => x.АдресМестаНахождения, view.ФактическийАдрес);
            Bind(x => x.ПочтовыйИндекс, view.ПочтовыйИндекс);
            Bind(x => x.ОГРН, view.ОГРН);
            Bind(x => x.ИНН, view.ИНН);
            Bind(x => x.Руководитель, view.Руководитель);
            // The ordinary КПП and the largest-taxpayer КПП are separate properties with separate
            // bindings.
            Bind(x => x.КПП, view.КПП);
            Bind(x => x.КппКрупнейшегоНалогоплательщика, view.КппКрупнейшегоНалогоплательщика);
            Bind(x => x.ДатаПостановкиНаУчет, view.ДатаПостановкиНаУчет);
            // The ОКТМО, ОКПО and ОКФС classifier codes close the list.
            Bind(x => x.ОКТМО, view.ОКТМО);
            Bind(x => x.ОКПО, view.ОКПО);
            Bind(x => x.ОКФС, view.ОКФС);
        }
    }
}
