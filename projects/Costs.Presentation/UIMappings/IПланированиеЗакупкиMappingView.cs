/*
 * Exposes the values of a ПланированиеЗакупки as typed data sources, from КритерииОценки and
 * Спецификации through ПланыОплаты and МестаПоставкиИКодыКладр to ПреференцииИТребования and the
 * ЭлектронноТорговаяПлощадка. It also declares two methods that take a UIMapper, one for
 * ПланированиеЗакупки and one for Требования223. These let an implementing view add bindings
 * beyond the sources listed here. A nested IИнформацияОПроцедуреЗакупкиView is exposed as well.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.НпаПоСтатье14;
using Mirivex.UICommon;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.ПланыОплат;

namespace Costs.Presentation.UIMappings
{
    public interface IПланированиеЗакупкиMappingView
    {
        IDataSource<ICollection<СтоимостнойКритерийОценкиКонкурс>> СтоимостныеКритерииОценки { get; }

        IDataSource<ICollection<НестоимостнойКритерийОценкиКонкурс>> НестоимостныеКритерииОценки { get; }

        /// <summary>
        /// A nullable bool has three states: true, false, or unset.
        /// NewВозможностьОдностороннегоОтказа at the end has the same three states.
        /// </summary>
        IDataSource<bool?> ПредусмотреноОказаниеКонсультационныхУслуг { get; }

        IDataSource<string> Примечание { get; }

        IDataSource<long?> EisXmlId { get; }

        IDataSource<Domain.Закупки.СовместныеТорги> СовместныеТорги { get; }

        IDataSource<ОссобенностиЗакупкиСтатья15?> Статья15 { get; }

        IDataSource<Domain.ОрганизаторТоргов> ОрганизаторТоргов { get; }

        IDataSource<string> ОКВЭД { get; }

        IDataSource<DateTime?> ДатаПубликации { get; }

        IDataSource<bool> РазмещаетсяВЕдинойИнформационнойСистеме { get; }

        IDataSource<ICollection<Domain.Закупки.СпецификацияЗакупки>> Спецификации { get; }

        IDataSource<ICollection<Domain.ПланыОплат.ПланОплатыЗакупки>> ПланыОплаты { get; }

        IDataSource<ICollection<Domain.Закупки.МестоПоставкиИКодКладр>> МестаПоставкиИКодыКладр { get; }

        /// <summary>
        /// СрокиПоставки as text and СрокиПоставкиВДнях as a nullable int are separate sources, not
        /// derived from each other here.
        /// </summary>
        IDataSource<string> СрокиПоставки { get; }

        IDataSource<int?> СрокиПоставкиВДнях { get;  }

        IDataSource<DateTime?> СрокИсполненияКонтракта { get; }

        IDataSource<string> КодОКСОНИ { get; }

        IDataSource<ПреференцииИТребования> ПреференцииИТребования { get; }

        IDataSource<ICollection<НпаПоСтатье14ДляИзвещения>> НпаПоСтатье14 { get; }

        IDataSource<bool> НевозможноОпределитьКоличество { get; }

        IDataSource<decimal> ОриентировочнаяНМЦК { get; }

        IDataSource<bool> УказатьФормулуЦены { get; }

        IDataSource<bool> ОбщественноеОбсуждениеОбязательно { get; }

        /// <summary>
        /// The caller passes the mapper in, and the view adds its extra ПланированиеЗакупки
        /// bindings to it; the Требования223 method below works the same way on a separate mapper.
        /// </summary>
        void AddMoreПланированиеЗакупкиBindings(
            UIMapper<Domain.Закупки.ПланированиеЗакупки> mapper);

        void AddMoreПланированиеЗакупкиТребования223Bindings(
            UIMapper<Domain.Закупки.Требования223> mapperТребования223);

        IDataSource<КонкурснаяДокументация> КонкурснаяДокументация { get; }

        /// <summary>
        /// Unlike the surrounding members, this is a nested view interface, not an IDataSource.
        /// </summary>
        IИнформацияОПроцедуреЗакупкиView ИнформацияОПроцедуреЗакупки { get; }

        IDataSource<ЭлектронноТорговаяПлощадка> ЭлектронноТорговаяПлощадка { get; }

        IDataSource<decimal?> ЦенаКонтрактаЭТПИзвещения { get; }
        IDataSource<ПланированиеЗакупкиCache> ПланированиеCache { get; }
        IDataSource<bool?> NewВозможностьОдностороннегоОтказа { get; }
    }
}
