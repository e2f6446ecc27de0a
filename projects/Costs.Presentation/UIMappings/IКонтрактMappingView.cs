/*
 * Lists the values a contract view exposes, each as an IDataSource typed to the value it carries.
 * These include flags, dates, sums and strings, nullable enums and references, and ICollection
 * sources for nested rows such as Спецификации, ПланОплаты, ДопСоглашения,
 * ЭтапыИсполненияВКонтракте and Поставщики. Code holding only this interface can reach every one
 * of these values without knowing the concrete view. Adding a property here obliges every
 * implementing class to supply a matching source.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IКонтрактMappingView
    {
        /// <summary>
        /// Nullable, so the source can report that no ТипКазначейскогоСопровождения is chosen,
        /// unlike the bool sources below, which always hold true or false.
        /// </summary>
        IDataSource<Domain.Закупки.ТипКазначейскогоСопровождения?> ТипКазначейскогоСопровождения { get; }
        IDataSource<bool> БанковскоеСопровождение { get; }
        IDataSource<ICollection<Costs.Domain.Закупки.МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр { get; }
        /// <summary>
        /// Nullable decimal, so an unset amount stays distinct from zero; ЦенаКонтракта further
        /// down is a plain decimal and always carries a number.
        /// </summary>
        IDataSource<decimal?> ЯвноУказаннаяСуммаДоДопСоглашений { get; }
        IDataSource<bool> НевозможноОпределитьКоличество { get; }
        IDataSource<long?> EisXmlId { get; }
        IDataSource<string> НомерДоговора { get; }
        IDataSource<string> ВнутреннийНомер { get; }
        /// <summary>
        /// ДатаПубликации may be null, while ДатаЗаключения on the next line is a non-nullable
        /// DateTime and always holds a date.
        /// </summary>
        IDataSource<DateTime?> ДатаПубликации { get; }
        IDataSource<DateTime> ДатаЗаключения { get; }
        IDataSource<string> Примечания { get; }
        IDataSource<DateTime?> УведомлятьСДаты { get; }
        IDataSource<string> Уведомление { get; }
        IDataSource<string> ОснованиеЗаключения { get; }
        IDataSource<bool> ЗакрытНаСайтеГосЗакупок { get; }
        IDataSource<bool> СуммыБудутУменьшеныНаРазмерНалогов { get; }
        IDataSource<bool> УдержаниеНеустоек { get; }
        IDataSource<bool> ОдностороннийОтказ { get; }
        IDataSource<bool> ЗакупкаМедизделий { get; }
        IDataSource<bool> БезБумажногоДоговора { get; }
        IDataSource<bool> ВНацПроект { get; }
        /// <summary>
        /// Each collection source carries the whole set of nested rows as one ICollection value,
        /// not one source per row.
        /// </summary>
        IDataSource<ICollection<Costs.Domain.Контракты.СпецификацияКонтракта>> Спецификации { get; }
        IDataSource<ICollection<Costs.Domain.ПланыОплат.ПланОплатыКонтракта>> ПланОплаты { get; }
        IDataSource<ICollection<Costs.Domain.Контракты.УниверсальныеПлатежныеРеквизитыВКонтракте>> УниверсальныеПлатежныеРеквизитыВКонтракте { get; }
        IDataSource<ICollection<ДопСоглашение>> ДопСоглашения { get; }
        IDataSource<decimal> ЦенаКонтракта { get; }
        IDataSource<string> ФормулаЦеныКонтракта { get; }
        IDataSource<ТипЦеныКонтракта?> ТипЦеныКонтракта { get; }
        IDataSource<ICollection<ЭтапИсполненияВКонтракте>> ЭтапыИсполненияВКонтракте { get; }
        IDataSource<БюджетныеСредстваКонтракта> БюджетныеСредства { get; }
        IDataSource<Costs.Domain.Справочники.СтатусПоставщика?> СтатусПоставщика { get; }
        IDataSource<decimal?> ПроцентРаботПоСубподряду { get; }
        IDataSource<string> РеквизитыОтчета { get; }
        IDataSource<string> GUID { get; }
        IDataSource<ВидОбеспеченияКонтракта?> ВидОбеспеченияКонтракта { get; }
        IDataSource<string> РеестровыйНомерБанковскойГарантии { get; }
        IDataSource<decimal?> СуммаОбеспеченияКонтракта { get; }
        IDataSource<decimal?> РазмерАванса { get; }
        IDataSource<Domain.ПГ.ЕдиницаИзмеренияРазмераАванса> ЕдиницаИзмеренияРазмераАвансаКонтракт { get; }
        IDataSource<ГарантииКачестваТРУ> ГарантииКачестваТРУ { get; }
        IDataSource<string> ПредметКонтракта { get; }
        IDataSource<string> НомерОборонногоКонтракта { get; }
        IDataSource<string> ИКЗ { get; }
        IDataSource<decimal?> СуммаОбеспеченияБанковскойГарантииКонтракта { get; }
        IDataSource<Domain.Закупки.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ { get; }
        IDataSource<bool> ЕстьСубподрядчикиСМСП223ФЗ { get; }
        /// <summary>
        /// Typed as string, so this value reaches consumers as text and any numeric handling is
        /// left to them.
        /// </summary>
        IDataSource<string> СуммаДоговоровССубподрядчикамиСМСП223ФЗ { get; }
        IDataSource<ICollection<ПоставщикВКонтракте>> Поставщики { get; }
        IDataSource<string> UrlEis223 { get; }
        IDataSource<КонтрактCache> КонтрактCache { get; }

    }
}
