/*
 * Exposes the fields of a Поставщик as typed data sources. These cover names and addresses,
 * registration codes, the ГосударствоПоставщика and Регион references, the fields suffixed
 * ВСтранеРегистрации, a ТипОрганизацииПоставщика, a group of bool flags, and tax and statistical
 * codes. Identifiers, codes and addresses are plain strings, so this interface enforces none of
 * their formats.
 */
using System;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПоставщикMappingView
    {
        IDataSource<string> Наименование { get; }
        IDataSource<string> КраткоеНаименование { get; }
        IDataSource<КонтактнаяИнформация> КонтактнаяИнформация { get; }
        IDataSource<string> Руководитель { get; }
        IDataSource<string> ЮридическийАдрес { get; }
        IDataSource<string> ФактическийАдрес { get; }
        IDataSource<string> ПочтовыйИндекс { get; }
        IDataSource<string> ОГРН { get; }
        IDataSource<string> ИНН { get; }
        
        IDataSource<string> ОргПравоваяФормаКод { get; }

        /// <summary>
        /// Страна carries a ГосударствоПоставщика reference, while КодСтраны below is a separate
        /// string, so this interface does not tie the two together.
        /// </summary>
        IDataSource<Costs.Domain.Справочники.ГосударствоПоставщика> Страна { get; }
        IDataSource<Costs.Domain.ReadonlyСправочники.Регион> Регион { get; }
        IDataSource<string> КодСтраны { get; }
        IDataSource<string> КодНалогоплательщикаВСтранеРегистрации { get; }
        IDataSource<string> АдресВСтранеРегистрации { get; }
        IDataSource<string> EmailВСтранеРегистрации { get; }
        IDataSource<string> ТелефонВСтранеРегистрации { get; }
        IDataSource<ТипОрганизацииПоставщика> ТипОрганизации { get; }
        IDataSource<bool> ИП { get; }
        IDataSource<bool> Самозанятый { get; }
        IDataSource<bool> Филиал { get; }
        IDataSource<bool> УчреждениеУИС { get; }
        IDataSource<bool> ОрганизацияИнвалидов { get; }
        IDataSource<bool> СубъектМалогоПредпринимательства { get; }
        IDataSource<bool> СубъектСреднегоПредпринимательства { get; }
        IDataSource<bool> СОНО { get; }

        /// <summary>
        /// Микропредприятие is the only nullable bool here, so unlike the flags above it can be
        /// left unset.
        /// </summary>
        IDataSource<bool?> Микропредприятие { get; }

        IDataSource<string> КПП { get; }
        IDataSource<string> КппКрупнейшегоНалогоплательщика { get; }
        IDataSource<DateTime?> ДатаПостановкиНаУчет { get; }

        IDataSource<string> ОКТМО { get; }
        IDataSource<string> ОКПО { get; }
        IDataSource<string> ОКФС { get; }
    }
}
